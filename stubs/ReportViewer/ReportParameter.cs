// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: a named report parameter and its value.
using System.Collections.Generic;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>A parameter of a report, by name, with its value.</summary>
    public class ReportParameter
    {
        /// <param name="visible">Whether the real viewer's toolbar shows the parameter; the stand-in has no toolbar, so it is not kept.</param>
        public ReportParameter(string name, string value, bool visible)
        {
            Name = name;
            Values = new List<string> { value };
        }

        public string Name { get; private set; }

        public IList<string> Values { get; private set; }
    }
}
