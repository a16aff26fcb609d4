/*
 * Reports an error as a line number and a message; with no constructor, an unset ErrorLine reads 0
 * and ErrorMessage reads null.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class MessageResponse
    {
        private int _errorLine;
        private string _errorMessage;
        public int ErrorLine { get => _errorLine; set => _errorLine = value; }
        public string ErrorMessage { get => _errorMessage; set => _errorMessage = value; }
    }
}
