/*
 * Carries one fee line: rate, amount, tax, total, waive and exact amounts as nullable decimals,
 * plus ids, reasons and a deletion flag. Because the money values are nullable, null can stand for
 * a value that was not supplied, while 0 remains a real amount. Every property is a plain get/set
 * over a private field with no checks or calculations, so nothing ties Total to Amount and Tax,
 * and whoever fills the object must keep them consistent. The one constructor takes all values
 * positionally and copies them in through the setters.
 */
using System.Data.Sql;
using System.Data.SqlClient;
using System.Web;



namespace DLMSWebAPI.Models
{
    public class Rates
    {
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        /// <summary>
        /// Towing_Id, Actual_Id, Modified_By and Charge_Id are non-nullable ints, so an id that the
        /// caller has no value for must still be passed as a number such as 0.
        /// </summary>
        public int Towing_Id
        {
            get { return _towing_Id; }
            set { _towing_Id = value; }
        }
        public decimal? Rate
        {
            get { return _rate; }
            set { _rate = value; }
        }
        /// <summary>
        /// Quantity is text, unlike the numeric Rate beside it, so any multiplication of Rate by
        /// Quantity needs the caller to parse Quantity first.
        /// </summary>
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        public decimal? Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public decimal? Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        public decimal? Total
        {
            get { return _total; }
            set { _total = value; }
        }
        public int Actual_Id
        {
            get { return _actual_Id; }
            set { _actual_Id = value; }
        }

        public decimal? Waive_Amount
        {
            get { return _waive_Amount; }
            set { _waive_Amount = value; }
        }

        public decimal? Exact_Amount
        {
            get { return _exact_Amount; }
            set { _exact_Amount = value; }
        }
        public decimal? Admin_Fees
        {
            get { return _admin_Fees; }
            set { _admin_Fees = value; }

        }
        public string Waive_Reason
        {
            get { return _waive_Reason; }
            set { _waive_Reason = value; }
        }

        public int Modified_By
        {
            get { return _modified_By; }
            set { _modified_By = value; }
        }
        public int Charge_Id
        {
            get { return _charge_Id; }
            set { _charge_Id = value; }
        }

        /// <summary>
        /// Is_Deleted is a three-state flag: true, false, or null when no value was given.
        /// </summary>
        public bool? Is_Deleted
        {
            get { return _isdeleted; }
            set { _isdeleted = value; }
        }
        public string Other_WaiveReason
        {
            get { return _other_waiveReason; }
            set { _other_waiveReason = value; }
        }

        /// <summary>
        /// The arguments are positional and many share a type; for example, amount, tax and total
        /// are all decimal?. Swapping two of them compiles without error and silently stores wrong
        /// values, so match the parameter order exactly.
        /// </summary>
        public Rates(
        string description,
        int towing_Id,
        decimal? rate,
        string quantity,
        decimal? amount,
        decimal? tax,
        decimal? total,
        int actual_Id,
        decimal? waive_Amount,
        decimal? exact_Amount,
        string waive_Reason,
        int modified_By,
        string modified_Date,
        int charge_Id,
        bool? is_Deleted,
        string other_WaiveReason

        )
        {

            Description = description;
            Towing_Id = towing_Id;
            Rate = rate;
            Quantity = quantity;
            Amount = amount;
            Tax = tax;
            Total = total;
            Actual_Id =actual_Id;
            Waive_Amount= waive_Amount;
            Exact_Amount= exact_Amount;
            Waive_Reason= waive_Reason;
            Modified_By= modified_By;
            Charge_Id= charge_Id;
            Is_Deleted= is_Deleted;
            Other_WaiveReason= other_WaiveReason;
        }
        private string _description;
        private int _towing_Id;
        private decimal? _rate;
        private string _quantity;
        private decimal? _amount;
        private decimal? _tax;
        private decimal? _total;
        private int _actual_Id;
        private decimal? _waive_Amount;
        private decimal? _exact_Amount;
        private decimal? _admin_Fees;
        private string _waive_Reason;
        private int _modified_By;
        private int _charge_Id;
        private bool? _isdeleted;
        private string _other_waiveReason;



    }
}
