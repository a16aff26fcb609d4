/*
 * Pairs five year-valued properties with five matching count properties, plus an overall total,
 * all nullable ints with no logic or validation.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetReleasedSummaryRecentYear_Result
    {
        public Nullable<int> TotalReleasedRecentYearsCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        /// <summary>
        /// Each count goes with the year property of the same prefix, e.g. PreviousYearCount with
        /// PreviousYear; the last is named PreviousFourCount, not PreviousFourYearCount.
        /// </summary>
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }
}
