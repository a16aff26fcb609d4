/*
 * Holds four nullable totals named for overall, year, month and day as plain properties; nothing
 * checks that the narrower counts fit within the wider ones.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetReleasedSummary1_Result
    {
        public Nullable<int> TotalReleasedCount { get; set; }
        public Nullable<int> TotalReleasedYearCount { get; set; }
        public Nullable<int> TotalReleasedMonthCount { get; set; }
        public Nullable<int> TotalReleasedDayCount { get; set; }
    }
}
