/*
 * Turns a string into a usable file name.
 */
using System.IO;

namespace DLMSWebAPI.Infrastructure.Util
{
    public class OSUtil
    {
      
        public static string GetValidFileName(string filePath)
        {
            var invalidChars = Path.GetInvalidFileNameChars();
            // Runs of invalid characters collapse into one underscore because empty pieces are
            // dropped, and trailing dots are trimmed; for example, "a/b.txt." becomes "a_b.txt".
            return string.Join("_", filePath.Split(invalidChars, System.StringSplitOptions.RemoveEmptyEntries)).TrimEnd('.');
        }
    }
}
