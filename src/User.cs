/*
 * Carries one user record: login name and password strings, personal and contact details, ids for
 * role, jurisdiction, city, wrecker, storage, customer and supervisor, audit fields, an active
 * flag and a few reference numbers. Each member is a get/set property over its own private field
 * with no validation or cross-checking, so the object holds exactly what callers assign. Only
 * User_Id is a non-nullable number; the other ids are nullable ints and all dates are strings.
 */
using System;
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI
{
    /// <summary>
    /// This class holds User Data
    /// </summary>
    public class User
    {
        /// <summary>
        /// Role_Id is nullable, so a user object can exist with no role set; code reading it must
        /// handle null.
        /// </summary>
        Nullable<int> Role_Id1;
        /// <summary>
        /// User_Id is a plain int and reads 0 until assigned.
        /// </summary>
        int User_Id1;
        string User_Name1;
        /// <summary>
        /// Password, Old_Password, Reset_Password and ResetPassword are four independent strings;
        /// setting one never changes another.
        /// </summary>
        string Password1;
        string First_Name1;
        string Last_Name1;
        string Middle_Name1;
        Nullable<int> Jurisdiction_Id1;
        string Address11;
        string Address21;
        Nullable<int> City_Id1;
        string Zip1;
        string Email1;
        string Fax1;
        string Phone1;
        /// <summary>
        /// Wrecker_Id, Storage_Id, Customer_Id and Supervisor_Id are each nullable and independent;
        /// nothing here requires any of them or limits a user to one.
        /// </summary>
        Nullable<int> Wrecker_Id1;
        Nullable<int> Storage_Id1;
        Nullable<int> Customer_Id1;
        Nullable<int> Supervisor_Id1;
        Nullable<int> Created_By1;
        /// <summary>
        /// Created_Date and Modified_Date are strings with no enforced format.
        /// </summary>
        string Created_Date1;
        Nullable<int> Modified_By1;
        string Modified_Date1;
        string Old_Password1;
        /// <summary>
        /// Active is a nullable bool with three states (null, true, false), unlike the plain bool
        /// IsActive on storage locations, so a check such as Active == true treats null as not
        /// active.
        /// </summary>
        Nullable<bool> Active1;
        string Reset_Password1;
        string ResetPassword1;
        string TDLR1;
        string BadgeNum1;
        Nullable<int> PODivisionId1;

        public Nullable<int> Role_Id
        {
            get { return Role_Id1; }
            set { Role_Id1 = value; }
        }

        public int User_Id
        {
            get { return User_Id1; }
            set { User_Id1 = value; }
        }

        public string User_Name
        {
            get { return User_Name1; }
            set { User_Name1 = value; }
        }

        public string Password
        {
            get { return Password1; }
            set { Password1 = value; }
        }

        public string First_Name
        {
            get { return First_Name1; }
            set { First_Name1 = value; }
        }

        public string Last_Name
        {
            get { return Last_Name1; }
            set { Last_Name1 = value; }
        }

        public string Middle_Name
        {
            get { return Middle_Name1; }
            set { Middle_Name1 = value; }
        }

        /// <summary>
        /// Jurisdiction_Id is nullable here just as on storage locations; no check ties a user's
        /// jurisdiction to a location's.
        /// </summary>
        public Nullable<int> Jurisdiction_Id
        {
            get { return Jurisdiction_Id1; }
            set { Jurisdiction_Id1 = value; }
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

        public string Zip
        {
            get { return Zip1; }
            set { Zip1 = value; }
        }

        public string Email
        {
            get { return Email1; }
            set { Email1 = value; }
        }

        public string Fax
        {
            get { return Fax1; }
            set { Fax1 = value; }
        }

        public string Phone
        {
            get { return Phone1; }
            set { Phone1 = value; }
        }

        public Nullable<int> Wrecker_Id
        {
            get { return Wrecker_Id1; }
            set { Wrecker_Id1 = value; }
        }

        public Nullable<int> Storage_Id
        {
            get { return Storage_Id1; }
            set { Storage_Id1 = value; }
        }

        public Nullable<int> Customer_Id
        {
            get { return Customer_Id1; }
            set { Customer_Id1 = value; }
        }

        public Nullable<int> Supervisor_Id
        {
            get { return Supervisor_Id1; }
            set { Supervisor_Id1 = value; }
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

        public string Old_Password
        {
            get { return Old_Password1; }
            set { Old_Password1 = value; }
        }

        public Nullable<bool> Active
        {
            get { return Active1; }
            set { Active1 = value; }
        }

        public string Reset_Password
        {
            get { return Reset_Password1; }
            set { Reset_Password1 = value; }
        }

        public string ResetPassword
        {
            get { return ResetPassword1; }
            set { ResetPassword1 = value; }
        }
        /// <summary>
        /// TDLR and BadgeNum are strings stored exactly as given.
        /// </summary>
        public string TDLR
        {
            get { return TDLR1; }
            set { TDLR1 = value; }
        }

        public string BadgeNum
        {
            get { return BadgeNum1; }
            set { BadgeNum1 = value; }
        }
        /// <summary>
        /// PODivisionId is a nullable int like the other ids and reads null until set.
        /// </summary>
        public Nullable<int> PODivisionId
        {
            get { return PODivisionId1; }
            set { PODivisionId1 = value; }
        }
    }
}
