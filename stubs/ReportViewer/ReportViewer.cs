// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: the viewer only holds the server report to be rendered.
namespace Microsoft.Reporting.WebForms
{
    /// <summary>Where a report is processed. The stand-in renders alike in both modes.</summary>
    public enum ProcessingMode
    {
        Local,
        Remote
    }

    /// <summary>Holds the report that the caller sets up and renders.</summary>
    public class ReportViewer
    {
        public ReportViewer()
        {
            ProcessingMode = ProcessingMode.Local;
            ServerReport = new ServerReport();
        }

        public ProcessingMode ProcessingMode { get; set; }

        public ServerReport ServerReport { get; private set; }
    }
}
