// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: the credentials for a report server, which the project implements itself.
using System.Net;
using System.Security.Principal;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>How to log on to the report server. The stand-in keeps it but, having no server, never uses it.</summary>
    public interface IReportServerCredentials
    {
        WindowsIdentity ImpersonationUser { get; }

        ICredentials NetworkCredentials { get; }

        bool GetFormsCredentials(out Cookie authCookie, out string userName, out string password, out string authority);
    }
}
