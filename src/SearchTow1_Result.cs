/*
 * Holds one tow record as settable properties, mostly strings, with a single nullable integer
 * count at the end.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class SearchTow1_Result
    {
        public int Towing_Id { get; set; }
        public string ICN { get; set; }
        public string Status { get; set; }
        public string License_Plate { get; set; }
        public string Vin { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string Received_Date { get; set; }
        /// <summary>
        /// Is_Blocked and Is_Stolen are strings rather than bools, so which values they may hold is
        /// not constrained here.
        /// </summary>
        public string Is_Blocked { get; set; }
        public string Tow_Reason { get; set; }
        public string Towed_From { get; set; }
        public string Is_Stolen { get; set; }
        /// <summary>
        /// TotalCount may be null, so callers must check it before use.
        /// </summary>
        public Nullable<int> TotalCount { get; set; }
    }
}
