namespace DLMSWebAPI
{
    using System;

    /// <summary>
    /// A fee line of a tow as Select_Rates1 returns it; Actual_Id is the line's id.
    /// </summary>
    public partial class Select_Rates1_Result
    {
        public string Description { get; set; }
        public int Towing_Id { get; set; }
        public Nullable<decimal> Rate { get; set; }
        public string Quantity { get; set; }
        public Nullable<double> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
        public Nullable<double> Total { get; set; }
        public int Actual_Id { get; set; }
        public Nullable<decimal> Waive_Amount { get; set; }
        public Nullable<decimal> Exact_Amount { get; set; }
        public Nullable<decimal> Admin_Fees { get; set; }
        public Nullable<int> Waive_Category { get; set; }
        public string Waive_Reason { get; set; }
        public string Modified_By { get; set; }
        public string Modified_Date { get; set; }
        public int Charge_Id { get; set; }
        public Nullable<bool> Is_Deleted { get; set; }
        public string Other_WaiveReason { get; set; }
    }
}
