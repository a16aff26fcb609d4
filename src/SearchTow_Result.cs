/*
 * Holds one row of a tow search result as settable properties with no logic, keeping dates and
 * yes/no flags as strings rather than typed values.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class SearchTow_Result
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
        public string Is_Blocked { get; set; }
        public string Tow_Reason { get; set; }
        public string Towed_From { get; set; }
        public string Is_Stolen { get; set; }
        /// <summary>
        /// TotalCount is nullable, so readers must handle a missing value before treating it as a
        /// count.
        /// </summary>
        public Nullable<int> TotalCount { get; set; }
    }
}
