// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: a rendering warning; the stand-in never gives one.
namespace Microsoft.Reporting.WebForms
{
    /// <summary>A warning given by rendering. The stand-in's Render always returns none.</summary>
    public class Warning
    {
    }
}
