/*
 * Carries one storage location record: identity, contact and mailing details, licence numbers,
 * audit fields, a fee, a category and an active flag. Every member is a get/set property over a
 * private field, with no validation or conversion between them. Ids are int or nullable int, while
 * dates, the fee and codes are kept as strings, so any parsing falls to the code that reads them.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI
{
    /// <summary>
    /// This class holds Load_StorageLocations Data
    /// </summary>
    public class Tow_Load_StorageLocations_Result
    {
        /// <summary>
        /// Storage_Id is a plain int, so an unset record reads 0, whereas the nullable id fields
        /// below read null until assigned.
        /// </summary>
        int Storage_Id1;
        Nullable<int> License_Type_Id1;
        string Code1;
        string Location_Name1;
        string Owner_Name1;
        string Address11;
        string Address21;
        /// <summary>
        /// City_Id and State_Id are numeric references, not names; State_Id has the same int type
        /// as TowStates.State_Id, but nothing here links them.
        /// </summary>
        Nullable<int> City_Id1;
        Nullable<int> State_Id1;
        string Zip1;
        string Phone1;
        string Fax1;
        string Email1;
        Nullable<int> Jurisdiction_Id1;
        Nullable<int> Invoice_Seq1;
        /// <summary>
        /// ASL_Expiry_Date and the other date fields are strings with no enforced format, so
        /// comparing or sorting them as dates needs parsing first.
        /// </summary>
        string ASL_Expiry_Date1;
        string Repo_Lot1;
        string TDL_Num1;
        string ASL_Num1;
        string Miscellaneous_Comments1;
        string District1;
        string Beat1;
        string Kmap1;
        string Zone1;
        string State_Lic_Num1;
        string State_Lic_Begin_Date1;
        string Mail_Address1;
        /// <summary>
        /// Mail_City and Mail_State are nullable ints while Mail_Address and Mail_Zip are strings,
        /// mirroring the City_Id/State_Id and Address/Zip split of the main address.
        /// </summary>
        Nullable<int> Mail_City1;
        Nullable<int> Mail_State1;
        string Mail_Zip1;
        /// <summary>
        /// Created_By and Modified_By are nullable int ids paired with string dates; this class
        /// never fills them itself.
        /// </summary>
        Nullable<int> Created_By1;
        string Created_Date1;
        Nullable<int> Modified_By1;
        string Modified_Date1;
        /// <summary>
        /// Towing_Fee is a string, so a value such as 75.00 stays text and any arithmetic on it
        /// requires conversion by the caller.
        /// </summary>
        string Towing_Fee1;
        string Category1;
       /// <summary>
       /// IsActive is a plain bool, so a record built without setting it reads false, the same as
       /// an explicitly inactive one.
       /// </summary>
       bool IsActive1;

        public int Storage_Id
        {
            get { return Storage_Id1; }
            set { Storage_Id1 = value; }
        }

        public Nullable<int> License_Type_Id
        {
            get { return License_Type_Id1; }
            set { License_Type_Id1 = value; }
        }

        /// <summary>
        /// Code is a separate string from Storage_Id; no uniqueness or format is checked here.
        /// </summary>
        public string Code
        {
            get { return Code1; }
            set { Code1 = value; }
        }

        public string Location_Name
        {
            get { return Location_Name1; }
            set { Location_Name1 = value; }
        }

        public string Owner_Name
        {
            get { return Owner_Name1; }
            set { Owner_Name1 = value; }
        }

        public string Address1
        {
            get { return Address11; }
            set { Address11 = value; }
        }

        public string Address2
        {
            get { return Address21; }
            set { Address21 = value; }
        }

        public Nullable<int> City_Id
        {
            get { return City_Id1; }
            set { City_Id1 = value; }
        }

        public Nullable<int> State_Id
        {
            get { return State_Id1; }
            set { State_Id1 = value; }
        }

        public string Zip
        {
            get { return Zip1; }
            set { Zip1 = value; }
        }

        public string Phone
        {
            get { return Phone1; }
            set { Phone1 = value; }
        }

        public string Fax
        {
            get { return Fax1; }
            set { Fax1 = value; }
        }

        public string Email
        {
            get { return Email1; }
            set { Email1 = value; }
        }

        public Nullable<int> Jurisdiction_Id
        {
            get { return Jurisdiction_Id1; }
            set { Jurisdiction_Id1 = value; }
        }

        /// <summary>
        /// Invoice_Seq is only stored; nothing here increments it, and it may be null.
        /// </summary>
        public Nullable<int> Invoice_Seq
        {
            get { return Invoice_Seq1; }
            set { Invoice_Seq1 = value; }
        }

        public string ASL_Expiry_Date
        {
            get { return ASL_Expiry_Date1; }
            set { ASL_Expiry_Date1 = value; }
        }

        public string Repo_Lot
        {
            get { return Repo_Lot1; }
            set { Repo_Lot1 = value; }
        }

        public string TDL_Num
        {
            get { return TDL_Num1; }
            set { TDL_Num1 = value; }
        }

        public string ASL_Num
        {
            get { return ASL_Num1; }
            set { ASL_Num1 = value; }
        }

        public string Miscellaneous_Comments
        {
            get { return Miscellaneous_Comments1; }
            set { Miscellaneous_Comments1 = value; }
        }

        public string District
        {
            get { return District1; }
            set { District1 = value; }
        }

        public string Beat
        {
            get { return Beat1; }
            set { Beat1 = value; }
        }

        public string Kmap
        {
            get { return Kmap1; }
            set { Kmap1 = value; }
        }

        public string Zone
        {
            get { return Zone1; }
            set { Zone1 = value; }
        }

        public string State_Lic_Num
        {
            get { return State_Lic_Num1; }
            set { State_Lic_Num1 = value; }
        }

        /// <summary>
        /// Same string treatment as the other dates: whatever text is assigned is returned
        /// unchanged.
        /// </summary>
        public string State_Lic_Begin_Date
        {
            get { return State_Lic_Begin_Date1; }
            set { State_Lic_Begin_Date1 = value; }
        }

        public string Mail_Address
        {
            get { return Mail_Address1; }
            set { Mail_Address1 = value; }
        }

        public Nullable<int> Mail_City
        {
            get { return Mail_City1; }
            set { Mail_City1 = value; }
        }

        public Nullable<int> Mail_State
        {
            get { return Mail_State1; }
            set { Mail_State1 = value; }
        }

        public string Mail_Zip
        {
            get { return Mail_Zip1; }
            set { Mail_Zip1 = value; }
        }

        public Nullable<int> Created_By
        {
            get { return Created_By1; }
            set { Created_By1 = value; }
        }

        public string Created_Date
        {
            get { return Created_Date1; }
            set { Created_Date1 = value; }
        }

        public Nullable<int> Modified_By
        {
            get { return Modified_By1; }
            set { Modified_By1 = value; }
        }

        public string Modified_Date
        {
            get { return Modified_Date1; }
            set { Modified_Date1 = value; }
        }

        public string Towing_Fee
        {
            get { return Towing_Fee1; }
            set { Towing_Fee1 = value; }
        }

        /// <summary>
        /// Category is free text; no list of allowed values is checked.
        /// </summary>
        public string Category
        {
            get { return Category1; }
            set { Category1 = value; }
        }

        public bool IsActive
        {
            get { return IsActive1; }
            set { IsActive1 = value; }
        }
    }
}
