/*
 * Holds a TowReason string beside two nullable counts, with no validation or link between them.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetReceivedSummaryTowReasonWise_Result
    {
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        public Nullable<int> TotalReceived { get; set; }
    }
}
