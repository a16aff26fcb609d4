/*
 * Holds one towing charge line: rate, quantity, amount, tax and waiver details.
 */
namespace DLMSWebAPI
{
    using System;
    
    
    public partial class SelectTowingRates_Result
    {
        public string Description { get; set; }
        public Nullable<decimal> Rate { get; set; }
        /// <summary>
        /// Quantity is a string and Tax a double, unlike the decimal money fields, so calculations
        /// need conversion first.
        /// </summary>
        public string Quantity { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<double> Tax { get; set; }
        public Nullable<decimal> Waive_Amount { get; set; }
        public string Waive_Reason { get; set; }
        public string Other_WaiveReason { get; set; }
    }
}
