// Stand-in for Microsoft.Reporting.WebForms (ReportViewer), which can't be had here: writes lines of text as a minimal one-page PDF.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Microsoft.Reporting.WebForms
{
    /// <summary>Writes a one-page US Letter PDF with the lines in 12 pt Helvetica; lines past the bottom of the page are left out.</summary>
    internal static class PdfPage
    {
        private const int PageWidth = 612;
        private const int PageHeight = 792;
        private const int Margin = 72;
        private const int FontSize = 12;
        private const int Leading = 16;

        public static byte[] Write(IList<string> lines)
        {
            string content = ContentStream(lines);
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 " + PageWidth + " " + PageHeight + "]"
                    + " /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };

            // Everything written is ASCII, so a character count is a byte offset.
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }

            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append('\n');
            pdf.Append("0000000000 65535 f \n");
            foreach (int offset in offsets)
                pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\n");
            pdf.Append("startxref\n").Append(xref).Append("\n%%EOF\n");

            return Encoding.ASCII.GetBytes(pdf.ToString());
        }

        private static string ContentStream(IList<string> lines)
        {
            int maxLines = (PageHeight - 2 * Margin) / Leading;
            var content = new StringBuilder();
            content.Append("BT\n/F1 ").Append(FontSize).Append(" Tf\n").Append(Leading).Append(" TL\n");
            content.Append(Margin).Append(' ').Append(PageHeight - Margin - FontSize).Append(" Td\n");
            for (int i = 0; i < lines.Count && i < maxLines; i++)
            {
                if (i > 0)
                    content.Append("T*\n");
                content.Append('(').Append(Escape(lines[i])).Append(") Tj\n");
            }
            content.Append("ET");
            return content.ToString();
        }

        /// <summary>Escapes a line as the inside of a PDF string: Latin-1 letters as octal codes, other non-ASCII as '?'.</summary>
        private static string Escape(string line)
        {
            var escaped = new StringBuilder();
            foreach (char c in line)
            {
                if (c == '\\' || c == '(' || c == ')')
                    escaped.Append('\\').Append(c);
                else if (c >= ' ' && c <= '~')
                    escaped.Append(c);
                else if (c >= '\u00A0' && c <= '\u00FF')
                    escaped.Append('\\').Append(Convert.ToString(c, 8));
                else
                    escaped.Append('?');
            }
            return escaped.ToString();
        }
    }
}
