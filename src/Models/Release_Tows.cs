/*
 * Holds one released tow's summary: tag, TCN, VIN, make, color, who released it, when, and its
 * status. The single constructor sets every field.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Release_Tows
    {
        public int Towing_Id { get; set; }
        public string TAG { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        public string ReleaseBy { get; set; }
       
        public string ReleaseDate { get; set; }

        public string Make { get; set; }
        public string Color { get; set; }
        public string Status { get; set; }

        /// <summary>
        /// Arguments run tag, make, color, then tcn and vin, which differs from the property order,
        /// so positional callers must follow this sequence. ReleaseDate is passed and kept as a
        /// plain string.
        /// </summary>
        public Release_Tows(int towingId, string tag, string make, string color, string tcn, string vin, string releaseby, string releasedate, string status)
        {
            Towing_Id = towingId;
            TAG = tag;
            Make = make;
            Color = color;
            TCN = tcn;
            VIN = vin;
            ReleaseBy = releaseby;           
            ReleaseDate = releasedate;
            Status = status;
        }
    }
}
