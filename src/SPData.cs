/*
 * Defines four mutable data holders made only of get/set properties over private fields. Release
 * groups a list of ReleaseFee lines with release and owner details, and ReleasePaymentDetail
 * groups a list of PaymentDetail entries with similar release details plus a signature byte array.
 * Every class has only a parameterless constructor, so objects are built by setting properties.
 * Any property left unset keeps its default: null for strings, lists, arrays and nullable types,
 * and 0 for ints. No class computes or checks anything, so totals, ids and list contents stay
 * exactly as the caller set them.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using DLMSWebAPI.Models;
using System.Data.Sql;
using System.Data.Common;
using System.Web.Http.Results;

namespace DLMSWebAPI
{
    public class Release
    {

        /// <summary>
        /// The fee list starts out null because the constructor does not create it. Code that adds
        /// fees must first assign a new List&lt;ReleaseFee&gt;, and readers must allow for null as
        /// well as an empty list.
        /// </summary>
        public List<ReleaseFee> ReleaseFeeStruct
        {
            get { return _releasefee; }
            set { _releasefee = value; }
        }
        public int Towing_Id
        {
            get { return _towing_Id; }
            set { _towing_Id= value; }
        }

        /// <summary>
        /// Vehicle_Type_Id and Id_State are nullable, so null can mean no value was chosen, unlike
        /// Towing_Id, which reads 0 when unset.
        /// </summary>
        public int? Vehicle_Type_Id
        {
            get { return _vehicle_Type_Id; }
            set { _vehicle_Type_Id = value; }
        }
        public string Released_By
        {
            get { return _released_By; }
            set { _released_By = value; }
        }
        /// <summary>
        /// The release date and time are separate strings with no parsing here, so their format is
        /// whatever the caller supplies, and nothing checks that they combine into a valid moment.
        /// </summary>
        public string Vehicle_Released_Date
        {
            get { return _vehicle_Released_Date; }
            set { _vehicle_Released_Date = value; }
        }
        public string Vehicle_Released_Time
        {
            get { return _vehicle_Released_Time; }
            set { _vehicle_Released_Time = value; }
        }
        public string Released_To
        {
            get { return _released_To; }
            set { _released_To = value; }
        }
        public string Owner_First_Name
        {
            get { return _owner_First_Name; }
            set { _owner_First_Name = value; }
        }
        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }
        public string Id_num
        {
            get { return _id_num; }
            set { _id_num = value; }
        }
        public int? Id_State
        {
            get { return _id_State; }
            set { _id_State = value; }
        }
        public string City_Name
        {
            get { return _city_Name; }
            set { _city_Name = value; }
        }
        public string Zip
        {
            get { return _zip; }
            set { _zip = value; }
        }
        public string Release_Phone_Num
        {
            get { return _release_Phone_Num; }
            set { _release_Phone_Num = value; }
        }
        /// <summary>
        /// State is free text while Id_State holds a nullable int, and nothing here keeps the two
        /// in step.
        /// </summary>
        public string State
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// PayeeType and PayeeName are strings here, whereas PaymentDetail keeps PayeeType as an
        /// int, so moving a value between the two needs an explicit conversion.
        /// </summary>
        public string PayeeType
        {
            get { return _payeetype; }
            set { _payeetype = value; }
        }
        public string PayeeName
        {
            get { return _payeename; }
            set { _payeename = value; }
        }

       

        public Release()
        {
           
        }
        private List<ReleaseFee> _releasefee;
        private int _towing_Id;
        private int? _vehicle_Type_Id;
        private string _released_By;
        private string _vehicle_Released_Date;
        private string _vehicle_Released_Time;
        private string _released_To;
        private string _owner_First_Name;
        private string _address1;
        private string _id_num;
        private int? _id_State;
        private string _city_Name;
        private string _zip;
        private string _release_Phone_Num;
        private string _state;
        private string _payeetype;
        private string _payeename;
      



    }

    /// <summary>
    /// Mirrors most of the properties of Rates, adds Waive_Category and Modified_Date, and has no
    /// Admin_Fees. It is filled property by property rather than through a positional constructor.
    /// </summary>
    public class ReleaseFee
    {
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }
        public int Towing_Id
        {
            get { return _towing_Id; }
            set { _towing_Id = value; }
        }
        public decimal? Rate
        {
            get { return _rate; }
            set { _rate= value; }
        }
        public string Quantity
        {
            get { return _quantity; }
            set { _quantity = value; }
        }
        /// <summary>
        /// Amount, Tax and Total are double? while Rate, Waive_Amount and Exact_Amount are
        /// decimal?. C# has no implicit conversion between double and decimal, so arithmetic across
        /// them, or copying the decimal? values of Rates into these, needs an explicit cast. Double
        /// can also carry binary rounding: 0.1 + 0.2 gives 0.30000000000000004.
        /// </summary>
        public double? Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        public double? Tax
        {
            get { return _tax; }
            set { _tax = value; }
        }
        public double? Total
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

        /// <summary>
        /// Waive_Category is a nullable int, so null can be told apart from a stored value of 0.
        /// </summary>
        public int? Waive_Category
        {
            get { return _waive_Category; }
            set { _waive_Category = value; }
        }
        public string Waive_Reason
        {
            get { return _waive_Reason; }
            set { _waive_Reason = value; }
        }

        /// <summary>
        /// Modified_By and Modified_Date are strings here, whereas Rates keeps Modified_By as an
        /// int, so copying between the two types needs a conversion.
        /// </summary>
        public string Modified_By
        {
            get { return _modified_By; }
            set { _modified_By= value; }
        }

        public string Modified_Date
        {
            get { return _modified_Date; }
            set { _modified_Date = value; }
        }

        public int Charge_Id
        {
            get { return _charge_Id; }
            set { _charge_Id = value; }
        }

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
        public ReleaseFee()
        {
        }

        private string _description;
        private int _towing_Id;
        private decimal? _rate;
        private string _quantity;
        private double? _amount;
        private double? _tax;
        private double? _total;
        private int _actual_Id;
        private decimal? _waive_Amount;
        private decimal? _exact_Amount;
        private int? _waive_Category;
        private string _waive_Reason;
        private string _modified_By;
        private string _modified_Date;
        private int  _charge_Id;
        private bool? _isdeleted;
        private string _other_waiveReason;
    }


    /// <summary>
    /// One payment entry. Its ids are non-nullable ints that read 0 when unset, and PaymentAmount
    /// is its only nullable value type, so a missing amount is null rather than 0.
    /// </summary>
    public class PaymentDetail
    {

        public int PaymentId
        {
            get { return _paymentId; }
            set { _paymentId = value; }
        }
        public int TowingId
        {
            get { return _towingId; }
            set { _towingId = value; }
        }

        public int PayeeType
        {
            get { return _payeeType; }
            set { _payeeType = value; }
        }
        public int PayeeId
        {
            get { return _payeeId; }
            set { _payeeId= value; }
        }
        /// <summary>
        /// OtherPayee is text kept beside the numeric PayeeId, and nothing here requires either of
        /// them to be set.
        /// </summary>
        public string OtherPayee
        {
            get { return _otherPayee; }
            set { _otherPayee = value; }
        }
        public int PaymentTypeId
        {
            get { return _paymentTypeId; }
            set { _paymentTypeId = value; }
        }
        /// <summary>
        /// PaymentAmount is double?, like the ReleaseFee totals, so comparing it with decimal?
        /// values such as Rate needs an explicit cast.
        /// </summary>
        public double? PaymentAmount
        {
            get { return _paymentAmount; }
            set { _paymentAmount = value; }
        }
        public int CreatedBy
        {
            get { return _createdBy; }
            set { _createdBy = value; }
        }


        public PaymentDetail()
        {
        }

        private int _paymentId;
        private int _towingId;
        private int _payeeType;
        private int _payeeId;
        private string _otherPayee;
        private int _paymentTypeId;
        private double? _paymentAmount;
        private int _createdBy;

    }

    /// <summary>
    /// Holds release details together with a list of payments. It overlaps Release but uses an int
    /// State and an OwnerId, adds DLNumber, ReleaseSignature and ActionTaken, and has no fee list.
    /// </summary>
    public class ReleasePaymentDetail
    {


        /// <summary>
        /// PaymentStruct starts null because the constructor does not create it, so assign a list
        /// before adding payments and allow for null when reading.
        /// </summary>
        public List<PaymentDetail> PaymentStruct
        {
            get { return _paymentStruct; }
            set { _paymentStruct = value; }
        }
        public int TowingId
        {
            get { return _towingId; }
            set { _towingId = value; }
        }
        public string ReleasedBy
        {
            get { return _releasedBy; }
            set { _releasedBy = value; }
        }
        public string ReleasedDate
        {
            get { return _releasedDate; }
            set { _releasedDate = value; }
        }
        public string ReleasedTime
        {
            get { return _releasedTime; }
            set { _releasedTime = value; }
        }
        public string ReleasedTo
        {
            get { return _releasedTo; }
            set { _releasedTo = value; }
        }
        public string OwnerFirstName
        {
            get { return _ownerFirstName; }
            set { _ownerFirstName = value; }
        }
        /// <summary>
        /// OwnerId is a non-nullable int, so an owner that was never set reads 0.
        /// </summary>
        public int OwnerId
        {
            get { return _ownerId; }
            set { _ownerId = value; }
        }
        public string Address1
        {
            get { return _address1; }
            set { _address1 = value; }
        }
        public string DLNumber
        {
            get { return _dlNumber; }
            set { _dlNumber = value; }
        }
        public string CityName
        {
            get { return _cityName; }
            set { _cityName = value; }
        }
        public string Zip
        {
            get { return _zip; }
            set { _zip = value; }
        }
        public string ReleasePhoneNum
        {
            get { return _releasePhoneNum; }
            set { _releasePhoneNum = value; }
        }
        public int State
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// ReleaseSignature holds raw bytes with no format check and is null until set. The getter
        /// hands out the same array it stores, so changes made through the returned array show up
        /// in this object.
        /// </summary>
        public byte[] ReleaseSignature
        {
            get { return _releaseSignature; }
            set { _releaseSignature = value; }
        }
        /// <summary>
        /// ActionTaken is free text, and nothing here restricts it to a set of values.
        /// </summary>
        public string ActionTaken
        {
            get { return _actionTaken; }
            set { _actionTaken = value; }
        }
        public ReleasePaymentDetail()
        {
        }

        private List<PaymentDetail> _paymentStruct;
        private int _towingId;
        private string _releasedBy;
        private string _releasedDate;
        private string _releasedTime;
        private string _releasedTo;
        private string _ownerFirstName;
        private int _ownerId;
        private string _address1;
        private string _dlNumber;
        private string _cityName;
        private string _zip;
        private string _releasePhoneNum;
        private int _state;
        private byte[] _releaseSignature;
        private string _actionTaken;
    }
}
