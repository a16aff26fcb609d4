/*
 * Carries one request notification record as settable properties; DispatchId is a required
 * integer, while the other identifiers may be null.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class SelectRequestNotification_Result
    {
        public string TCN { get; set; }
        public string RequestDateTime { get; set; }
        public Nullable<int> StatusId { get; set; }
        public int DispatchId { get; set; }
        public Nullable<int> TowingId { get; set; }
        public Nullable<int> RequestId { get; set; }
        /// <summary>
        /// ShowNotification can be null as well as true or false, so each caller picks its own
        /// default.
        /// </summary>
        public Nullable<bool> ShowNotification { get; set; }
        public string TowCompany { get; set; }
        public string Status { get; set; }
        public string TowedFrom { get; set; }
        public string OfficerName { get; set; }
        public string SNote { get; set; }
    }
}
