/*
 * Declares an empty class with no members.
 */
using System.Web;

namespace DLMSWebAPI.Infrastructure.Util
{
    public class InitSecurityDb
    {
    }
}
