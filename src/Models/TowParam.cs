/*
 * Wraps a single Towing_Id, set through its only constructor.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class TowParam
    {
        public int Towing_Id { get; set; }

        public TowParam(int towid)
        {
            Towing_Id = towid;
        }
    }
}
