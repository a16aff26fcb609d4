/*
 * Plain data row for one charge line on a towing record: rate, quantity, amount, tax and total,
 * plus waiver details and modified-by and modified-date text.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Rates_DC_Result
    {
        public string Description { get; set; }

        public int Towing_Id { get; set; }

        /// <summary>
        /// Rate, Waive_Amount and Exact_Amount are decimal while Amount, Tax and Total are double,
        /// so arithmetic mixing them needs an explicit cast.
        /// </summary>
        public Nullable<decimal> Rate { get; set; }

        public string Quantity { get; set; }

        public Nullable<double> Amount { get; set; }

        public Nullable<double> Tax { get; set; }

        public Nullable<double> Total { get; set; }

        public int Actual_Id { get; set; }

        public Nullable<decimal> Waive_Amount { get; set; }

        public Nullable<decimal> Exact_Amount { get; set; }

        public Nullable<int> Waive_Category { get; set; }

        public string Waive_Reason { get; set; }

        public string Modified_By { get; set; }

        public string Modified_Date { get; set; }

        public int Charge_Id { get; set; }

        public Nullable<bool> Is_Deleted { get; set; }

        public string Other_WaiveReason { get; set; }
    }
}
