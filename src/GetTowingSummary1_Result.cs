namespace DLMSWebAPI
{
    using System;
    
    public partial class GetTowingSummary1_Result
    {
        public Nullable<int> TotalTowingCount { get; set; }
        public Nullable<int> TotalTowingYearCount { get; set; }
        public Nullable<int> TotalTowingMonthCount { get; set; }
        public Nullable<int> TotalTowingDayCount { get; set; }
    }
}
