/*
 * Carries one bidder record as a flat set of fields: identity, name, address, contact, licence and
 * passport data, login details, discount values, audit columns and status flags. Every member is a
 * private field paired with a public get/set property that reads and writes it directly, with no
 * validation or conversion. The System import supplies Nullable<int>, used for the creator,
 * modifier and bidder number fields so that an absent value reads as null rather than 0. Date,
 * flag and percentage values are kept as strings, so parsing any of them is left to the caller.
 */
using System;

namespace DLMSWebAPI
{
    public class Check_Bidder_Exists_Result
    {
        /// <summary>
        /// Bidder_ID is a plain int, so an unset record reads 0, while the string fields below
        /// start as null.
        /// </summary>
        private int _Bidder_ID;
        private string _First_Name;
        private string _Last_Name;
        private string _Middle_Name;
        private string _City;
        private string _State;
        private string _Zip;
        private string _Driver_License;
        private string _Phone_Number;
        /// <summary>
        /// Address and Address1 are separate fields; setting one leaves the other unchanged.
        /// </summary>
        private string _Address;
        private string _Address1;
        /// <summary>
        /// EmailAddress here and Email_Address further down have their own backing fields, so a
        /// value written to one is not visible through the other.
        /// </summary>
        private string _EmailAddress;
        private string _DL_State;
        /// <summary>
        /// Eligible_Discount and Discount_Percentage are both text; a value such as "10" must be
        /// parsed by the caller before any arithmetic, and nothing ties the percentage to the
        /// eligibility value.
        /// </summary>
        private string _Eligible_Discount;
        private string _Discount_Percentage;
        private string _UserName;
        /// <summary>
        /// UserName and Password are stored and returned exactly as assigned.
        /// </summary>
        private string _Password;
        /// <summary>
        /// Nullable&lt;int&gt; lets Created_By and Modified_By hold null when no user id is
        /// present, which a plain int could not tell apart from an id of 0.
        /// </summary>
        private Nullable<int> _Created_By;
        private string _Created_Date;
        private Nullable<int> _Modified_By;
        private string _Modified_Date;
        private string _Passport_Num;
        private string _Country;
        private string _Other_Id;
        private string _Agency;
        private string _Mobile_Phone_Num;
        /// <summary>
        /// Delete_Flag and Is_Blocked are strings, so callers compare their text rather than test a
        /// bool.
        /// </summary>
        private string _Delete_Flag;
        private string _Is_Blocked;
        private string _AIMS_Bidder_Id;
        private string _Email_Address;
        /// <summary>
        /// Bidder_No is nullable, unlike Bidder_ID, so a record can carry an id with no number.
        /// </summary>
        private Nullable<int> _Bidder_No;

        /// <summary>
        /// Each getter returns its field as is and each setter overwrites it, so the last
        /// assignment wins and no change is tracked.
        /// </summary>
        public int Bidder_ID
        {
            get { return this._Bidder_ID; }
            set { this._Bidder_ID = value; }
        }

        public string First_Name
        {
            get { return this._First_Name; }
            set { this._First_Name = value; }
        }

        public string Last_Name
        {
            get { return this._Last_Name; }
            set { this._Last_Name = value; }
        }

        public string Middle_Name
        {
            get { return this._Middle_Name; }
            set { this._Middle_Name = value; }
        }

        public string City
        {
            get { return this._City; }
            set { this._City = value; }
        }

        public string State
        {
            get { return this._State; }
            set { this._State = value; }
        }

        public string Zip
        {
            get { return this._Zip; }
            set { this._Zip = value; }
        }

        public string Driver_License
        {
            get { return this._Driver_License; }
            set { this._Driver_License = value; }
        }

        public string Phone_Number
        {
            get { return this._Phone_Number; }
            set { this._Phone_Number = value; }
        }

        public string Address
        {
            get { return this._Address; }
            set { this._Address = value; }
        }

        public string Address1
        {
            get { return this._Address1; }
            set { this._Address1 = value; }
        }

        public string EmailAddress
        {
            get { return this._EmailAddress; }
            set { this._EmailAddress = value; }
        }

        public string DL_State
        {
            get { return this._DL_State; }
            set { this._DL_State = value; }
        }

        public string Eligible_Discount
        {
            get { return this._Eligible_Discount; }
            set { this._Eligible_Discount = value; }
        }

        public string Discount_Percentage
        {
            get { return this._Discount_Percentage; }
            set { this._Discount_Percentage = value; }
        }

        public string UserName
        {
            get { return this._UserName; }
            set { this._UserName = value; }
        }

        public string Password
        {
            get { return this._Password; }
            set { this._Password = value; }
        }

        public Nullable<int> Created_By
        {
            get { return this._Created_By; }
            set { this._Created_By = value; }
        }

        public string Created_Date
        {
            get { return this._Created_Date; }
            set { this._Created_Date = value; }
        }

        public Nullable<int> Modified_By
        {
            get { return this._Modified_By; }
            set { this._Modified_By = value; }
        }

        public string Modified_Date
        {
            get { return this._Modified_Date; }
            set { this._Modified_Date = value; }
        }

        public string Passport_Num
        {
            get { return this._Passport_Num; }
            set { this._Passport_Num = value; }
        }

        public string Country
        {
            get { return this._Country; }
            set { this._Country = value; }
        }

        public string Other_Id
        {
            get { return this._Other_Id; }
            set { this._Other_Id = value; }
        }

        public string Agency
        {
            get { return this._Agency; }
            set { this._Agency = value; }
        }

        public string Mobile_Phone_Num
        {
            get { return this._Mobile_Phone_Num; }
            set { this._Mobile_Phone_Num = value; }
        }

        public string Delete_Flag
        {
            get { return this._Delete_Flag; }
            set { this._Delete_Flag = value; }
        }

        public string Is_Blocked
        {
            get { return this._Is_Blocked; }
            set { this._Is_Blocked = value; }
        }

        public string AIMS_Bidder_Id
        {
            get { return this._AIMS_Bidder_Id; }
            set { this._AIMS_Bidder_Id = value; }
        }

        public string Email_Address
        {
            get { return this._Email_Address; }
            set { this._Email_Address = value; }
        }

        public Nullable<int> Bidder_No
        {
            get { return this._Bidder_No; }
            set { this._Bidder_No = value; }
        }
    }
}
