/*
 * Holds a yearly total and twelve month-named counts as plain settable properties with no logic or
 * checks. Every count is a nullable int, so a missing value stays null rather than becoming zero,
 * and nothing makes the months add up to the total.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetReceivedSummaryMonthWise_Result
    {
        public Nullable<int> TotalReceivedYearCount { get; set; }
        /// <summary>
        /// JanCount through DecCount are independent of each other; reading .Value on one that is
        /// null throws InvalidOperationException.
        /// </summary>
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }
}
