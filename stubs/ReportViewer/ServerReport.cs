// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: a server report that renders its path and parameter values as a plain PDF or PNG instead of asking a Reporting Services server.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>A report named by its path on a report server, with the parameter values to render it with.</summary>
    public class ServerReport
    {
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();

        public IReportServerCredentials ReportServerCredentials { get; set; }

        public Uri ReportServerUrl { get; set; }

        public string ReportPath { get; set; }

        /// <summary>Sets the given parameters; a parameter set again by name replaces the earlier value.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            if (parameters == null)
                throw new ArgumentNullException("parameters");

            foreach (ReportParameter parameter in parameters)
            {
                if (parameter == null)
                    throw new ArgumentNullException("parameters", "A parameter is null.");

                _parameters.RemoveAll(p => string.Equals(p.Name, parameter.Name, StringComparison.OrdinalIgnoreCase));
                _parameters.Add(parameter);
            }
        }

        /// <summary>Nothing is cached between renders, so there is nothing to refresh.</summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// Renders the report as "PDF" (a one-page PDF) or "IMAGE" (a PNG, whatever OutputFormat the device info asks for).
        /// The content is the report path and one "name: value" line for each parameter.
        /// </summary>
        public byte[] Render(string format, string deviceInfo, out string mimeType, out string encoding,
            out string fileNameExtension, out string[] streams, out Warning[] warnings)
        {
            if (string.IsNullOrEmpty(ReportPath))
                throw new InvalidOperationException("The report path has not been set.");

            List<string> lines = ContentLines();
            byte[] bytes;

            if (string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                bytes = PdfPage.Write(lines);
                mimeType = "application/pdf";
                fileNameExtension = "pdf";
            }
            else if (string.Equals(format, "IMAGE", StringComparison.OrdinalIgnoreCase))
            {
                bytes = PngPage.Write(lines);
                mimeType = "image/png";
                fileNameExtension = "png";
            }
            else
            {
                throw new NotSupportedException("The stand-in ReportViewer renders only PDF and IMAGE, not '" + format + "'.");
            }

            encoding = null;
            streams = new string[0];
            warnings = new Warning[0];
            return bytes;
        }

        private List<string> ContentLines()
        {
            var lines = new List<string> { ReportPath };
            foreach (ReportParameter parameter in _parameters)
                lines.Add(parameter.Name + ": " + string.Join(", ", parameter.Values.Select(v => v ?? "")));
            return lines;
        }
    }
}
