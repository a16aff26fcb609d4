/*
 * Holds a vehicle check's inputs and outcome as one mutable object: integer make and model ids,
 * and year, message and identifier strings, each exposed through a get/set property over its own
 * private field.
 */
namespace DLMSWebAPI
{
    public class CHECKVIN
    {
        /// <summary>
        /// Integer ids start at 0 and string fields at null until set; no property validates, trims
        /// or converts its value, so a Year such as "2010" stays text.
        /// </summary>
        private int _Make_Id;
        private int _Model_Id;
        private string _Year;
        private string _Message;
        private string _TCN;
        private string _VIN;
        private string _LicPlateNum;

        public int Make_Id
        {
            get { return this._Make_Id; }
            set { this._Make_Id = value; }
        }

        public int Model_Id
        {
            get { return this._Model_Id; }
            set { this._Model_Id = value; }
        }

        public string Year
        {
            get { return this._Year; }
            set { this._Year = value; }
        }

        public string Message
        {
            get { return this._Message; }
            set { this._Message = value; }
        }

        public string TCN
        {
            get { return this._TCN; }
            set { this._TCN = value; }
        }

        public string VIN
        {
            get { return this._VIN; }
            set { this._VIN = value; }
        }

        public string LicPlateNum
        {
            get { return this._LicPlateNum; }
            set { this._LicPlateNum = value; }
        }
    }
}
