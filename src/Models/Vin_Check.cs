/*
 * Bundles a make id and model id with year, message, TCN, VIN and LicPlate text. The single
 * constructor sets all of these at once, after which they are read or replaced through plain
 * properties with no validation.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class Vin_Check
    {
        public int MakeId
        {
            get { return _make_id; }
            set { _make_id = value; }
        }
        public int ModelId
        {
            get { return _model_id; }
            set { _model_id = value; }
        }
        /// <summary>
        /// Year is stored as text rather than a number, so any comparison or range check needs a
        /// parse first. An empty or non-numeric value is accepted as is.
        /// </summary>
        public string Year
        {
            get { return _year; }
            set { _year = value; }
        }
        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public string TCN
        {
            get { return _tcn; }
            set { _tcn = value; }
        }
        public string VIN
        {
            get { return _vin; }
            set { _vin = value; }
        }
        public string LicPlate
        {
            get { return _licplate; }
            set { _licplate = value; }
        }

        /// <summary>
        /// The seven parameters follow the property order, with five strings in a row from year to
        /// licplate, so passing two of them swapped is not caught by the compiler.
        /// </summary>
        public Vin_Check(
            int make_id,
            int model_id,
            string year,
            string message,
             string tcn,
            string vin,
            string licplate
            )
        {
            MakeId = make_id;
            ModelId = model_id;
            Year = year;
            Message = message;
            TCN = tcn;
            VIN = vin;
            LicPlate = licplate;
            }
        private int _make_id;
        private int _model_id;
        private string _year;
        private string _message;
        private string _tcn;

        private string _vin;
        private string _licplate;
    }
}
