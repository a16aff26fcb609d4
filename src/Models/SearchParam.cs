/*
 * Carries four string search fields, TAG, VIN, TCN and TowDate, with the date kept as text. The
 * constructor stores whatever it is given, null included.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class SearchParam
    {
        public string TAG { get; set; }
        public string VIN { get; set; }
        public string TCN { get; set; }
        public string TowDate { get; set; }
                

        public SearchParam(string tag, string vin, string tcn, string tow_date)
        {
            TAG = tag;
            VIN = vin;
            TCN = tcn;
            TowDate = tow_date;
        }
    }
}
