/*
 * Represents one tow returned by a search: vehicle identity, status, dates, space, storage
 * location, wrecker, origin and reason, and three related ids. The single constructor sets all of
 * them, and setters stay public.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Search_Tows
    {
        public int Towing_Id { get; set; }

        public string TAG { get; set; }

        public string Make { get; set; }
        public string Model { get; set; }
        public string Color { get; set; }
        public string Status { get; set; }        
        public string Tow_Date { get; set; }      
        public string VIN { get; set; }

        public string TCN { get; set; }
        public string Space_Id { get; set; }
        public string Created_Date { get; set; }
        public string WreckerName { get; set; }
        public string Storage_Location { get; set; }
        public string Towed_From { get; set; }
        public string Tow_Reason { get; set; }
        
        /// <summary>
        /// These three ids are strings and, unlike the other properties, have names that start in
        /// lowercase.
        /// </summary>
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }



        /// <summary>
        /// Parameter order differs from property order: status and towdate follow towingId, and tag
        /// comes before tcn, so positional callers must follow this list. Every date is stored as a
        /// string, with no parsing or checks.
        /// </summary>
        public Search_Tows(int towingId, string status, string towdate, string tag, string tcn, string vin, string make, string model, string color, string space_id, string created_date, string wreckername, string storage_location, string towed_from, string tow_reason, string event_id, string crash_id, string case_id)
        {
            Towing_Id = towingId;
            Status = status;
            Tow_Date = towdate;
            TCN = tcn;
            TAG = tag;
            VIN = vin;
            Make = make;
            Model = model;
            Color = color;
            Space_Id = space_id;
            Created_Date = created_date;
            WreckerName = wreckername;
            Storage_Location = storage_location;
            Towed_From = towed_from;
            Tow_Reason = tow_reason;
            event_Id = event_id;
            crash_Id = crash_id;
            case_Id = case_id;
        }
    }
}
