/*
 * Holds a Section string beside two nullable counts; the string may be null and nothing relates
 * the counts.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetReceivedSummarySectionWise_Result
    {
        public Nullable<int> TowSectionCount { get; set; }
        public string Section { get; set; }
        public Nullable<int> TotalReceivedCount { get; set; }
    }
}
