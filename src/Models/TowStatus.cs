/*
 * Holds the status of one tow by TCN, along with the owner's and the lien's name and address.
 * Every field, Stolen and Insurance included, is a string, so none is typed or checked here.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class TowStatus
    {
        public string TCN { get; set; }
        public string StatusCode { get; set; }
        public string OwnerName { get; set; }
        public string OwnerAddress { get; set; }
        public string OwnerCity { get; set; }
        public string OwnerState { get; set; }
        public string OwnerZip { get; set; }
        public string LienName { get; set; }
        public string LienAddress { get; set; }
        public string LienCity { get; set; }
        public string LienState { get; set; }
        public string LienZip { get; set; }
        public string Stolen { get; set; }
        public string Insurance { get; set; }
    }
}
