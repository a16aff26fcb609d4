// Stand-in for System.Web.Security.AntiXss.AntiXssEncoder, which .NET's System.Web has and Mono's lacks:
// compiled into the site itself (its own type wins over the reference assembly's, warning CS0436).
// Only the member the project calls: HtmlEncode.
using System.Text;

namespace System.Web.Security.AntiXss
{
    public static class AntiXssEncoder
    {
        /// <summary>
        /// Letters, digits, space and , . - _ stay as they are; &lt; &gt; &amp; and " become their
        /// named entities, every other character a numeric one (&amp;#N;).
        /// </summary>
        public static string HtmlEncode(string input, bool useNamedEntities)
        {
            if (input == null)
                return null;
            var encoded = new StringBuilder(input.Length);
            foreach (char c in input)
            {
                if (char.IsLetterOrDigit(c) && c < 128 || c == ' ' || c == ',' || c == '.' || c == '-' || c == '_')
                    encoded.Append(c);
                else if (c == '<')
                    encoded.Append("&lt;");
                else if (c == '>')
                    encoded.Append("&gt;");
                else if (c == '&')
                    encoded.Append("&amp;");
                else if (c == '"')
                    encoded.Append("&quot;");
                else
                    encoded.Append("&#").Append((int)c).Append(';');
            }
            return encoded.ToString();
        }
    }
}
