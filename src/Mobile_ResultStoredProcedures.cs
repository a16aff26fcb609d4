/*
 * Defines plain data-holder classes, each made of private backing fields exposed through public
 * get/set properties, with no validation, computation or logic linking one member to another. The
 * classes don't reference each other: a caller creates an instance, assigns properties and reads
 * back exactly what it stored. Members declared as Nullable can hold null, while plain int, long
 * and bool members read as 0 or false when never set, so an unset value looks the same as a real
 * zero or false. Dates, times and years are kept as strings, so no parsing or format checking
 * happens in these types.
 */
using System;

namespace DLMSWebAPI
{

    #region Mob_Select_Towing_Auction_Details_Result
    /// <summary>
    /// Holds one auction record per instance; every property is an independent field pair, so
    /// assigning Sale_Price, Bid_Amount or Percentage_Fee never recalculates any of the others.
    /// </summary>
    public class Mob_Select_Towing_Auction_Details_Result
    {
        private Nullable<int> _bidderId;
        private Nullable<int> _towingId;
        /// <summary>
        /// Unlike the other ids in this class, this is a plain int, so an instance whose Id was
        /// never assigned reports 0 rather than null.
        /// </summary>
        private int _id;
        private Nullable<int> _scheduleId;
        private Nullable<decimal> _bidAmount;
        private Nullable<decimal> _salePrice;
        private Nullable<decimal> _percentageFee;
        private string _saleNum;
        private string _bidderName;
        private string _tcn;
        /// <summary>
        /// Kept as text: whatever format the caller assigns is returned unchanged, and nothing here
        /// checks that it is a valid date.
        /// </summary>
        private string _auctionDate;
        private string _rtDlNo;
        private Nullable<int> _rtStateId;
        private Nullable<int> _storageStatus;
        private string _stateCode;
        /// <summary>
        /// A plain bool, so a record where this value was never supplied reads as false instead of
        /// unknown.
        /// </summary>
        private bool _isSalvage;

        public Nullable<int> Bidder_Id { get => _bidderId; set => _bidderId = value; }
        public Nullable<int> Towing_Id { get => _towingId; set => _towingId = value; }
        public int Id { get => _id; set => _id = value; }
        public Nullable<int> Schedule_Id { get => _scheduleId; set => _scheduleId = value; }
        public Nullable<decimal> Bid_Amount { get => _bidAmount; set => _bidAmount = value; }
        public Nullable<decimal> Sale_Price { get => _salePrice; set => _salePrice = value; }
        public Nullable<decimal> Percentage_Fee { get => _percentageFee; set => _percentageFee = value; }
        public string Sale_Num { get => _saleNum; set => _saleNum = value; }
        public string Bidder_Name { get => _bidderName; set => _bidderName = value; }
        public string TCN { get => _tcn; set => _tcn = value; }
        public string Auction_Date { get => _auctionDate; set => _auctionDate = value; }
        public string RT_DL_No { get => _rtDlNo; set => _rtDlNo = value; }
        public Nullable<int> RT_State_Id { get => _rtStateId; set => _rtStateId = value; }
        public Nullable<int> Storage_Status { get => _storageStatus; set => _storageStatus = value; }
        public string State_Code { get => _stateCode; set => _stateCode = value; }
        public bool IsSalvage { get => _isSalvage; set => _isSalvage = value; }
    }
    #endregion

    #region Mob_Select_Towing_Release_Details_Result
    /// <summary>
    /// Holds one release record per instance; only Towing_Id is a non-nullable value type, so every
    /// other member can be null when not assigned.
    /// </summary>
    public class Mob_Select_Towing_Release_Details_Result
    {
        private int _towingId;
        private Nullable<int> _vehicleTypeId;
        /// <summary>
        /// Release date and time are stored in two separate strings; nothing here joins them or
        /// checks that they belong together.
        /// </summary>
        private string _vehicleReleasedDate;
        private string _vehicleReleasedTime;
        private string _ownerFirstName;
        private string _releasedTo;
        private string _idNum;
        private Nullable<int> _idState;
        private string _address1;
        private string _zip;
        private string _releasedBy;
        private string _cityName;
        private string _releasePhoneNum;
        private string _stateCode;
        private Nullable<int> _ownerId;
        /// <summary>
        /// The setter keeps the array reference it is given and the getter returns that same array,
        /// so changing its bytes through one reference shows through the other.
        /// </summary>
        private byte[] _towImage;
        private string _payeeType;
        private string _payeeName;
        private string _receiptNo;

        public int Towing_Id { get => _towingId; set => _towingId = value; }
        public Nullable<int> Vehicle_Type_Id { get => _vehicleTypeId; set => _vehicleTypeId = value; }
        public string Vehicle_Released_Date { get => _vehicleReleasedDate; set => _vehicleReleasedDate = value; }
        public string Vehicle_Released_Time { get => _vehicleReleasedTime; set => _vehicleReleasedTime = value; }
        public string Owner_First_Name { get => _ownerFirstName; set => _ownerFirstName = value; }
        public string Released_To { get => _releasedTo; set => _releasedTo = value; }
        public string Id_num { get => _idNum; set => _idNum = value; }
        public Nullable<int> Id_State { get => _idState; set => _idState = value; }
        public string Address1 { get => _address1; set => _address1 = value; }
        public string Zip { get => _zip; set => _zip = value; }
        public string Released_By { get => _releasedBy; set => _releasedBy = value; }
        public string City_Name { get => _cityName; set => _cityName = value; }
        public string Release_Phone_Num { get => _releasePhoneNum; set => _releasePhoneNum = value; }
        /// <summary>
        /// Spelled with a lower-case s, unlike State_Code in the auction class; C# names are
        /// case-sensitive, so code touching both classes must use each spelling as declared.
        /// </summary>
        public string state_Code { get => _stateCode; set => _stateCode = value; }
        public Nullable<int> Owner_Id { get => _ownerId; set => _ownerId = value; }
        public byte[] TowImage { get => _towImage; set => _towImage = value; }
        public string PayeeType { get => _payeeType; set => _payeeType = value; }
        public string PayeeName { get => _payeeName; set => _payeeName = value; }
        public string ReceiptNo { get => _receiptNo; set => _receiptNo = value; }
    }
    #endregion

    #region Mob_SP_Current_Storage_Loc_Result
    /// <summary>
    /// Four text parts of a storage position, each null until assigned; nothing requires them to be
    /// set together.
    /// </summary>
    public class Mob_SP_Current_Storage_Loc_Result
    {
        private string _storageLot;
        private string _section;
        private string _row;
        private string _space;

        public string StorageLot { get => _storageLot; set => _storageLot = value; }
        public string Section { get => _section; set => _section = value; }
        public string Row { get => _row; set => _row = value; }
        public string Space { get => _space; set => _space = value; }
    }
    #endregion

    #region Mob_SP_Get_DispatchTow_Result
    /// <summary>
    /// Holds one dispatch record per instance, mixing numeric ids such as Make_Id and Model_Id with
    /// text such as MakeName and ModelName, each stored independently.
    /// </summary>
    public class Mob_SP_Get_DispatchTow_Result
    {
        private int _towingId;
        private string _tcn;
        private string _towDate;
        private string _tag;
        private string _vin;
        private Nullable<int> _makeId;
        private Nullable<int> _modelId;
        private Nullable<int> _colorId;
        private string _towedFrom;
        /// <summary>
        /// A plain int while the section, row and space ids are nullable, so an instance can report
        /// storage id 0 together with null position ids.
        /// </summary>
        private int _storageId;
        private Nullable<int> _sectionId;
        private Nullable<int> _rowId;
        private Nullable<int> _spaceId;
        private string _status;
        private string _year;
        private string _otherStorage;
        private string _unitNum;
        private string _comments;
        private Nullable<int> _towReasonId;
        private string _towTo;
        /// <summary>
        /// Backs unit_id; unitId below has its own field, _unitId, so the two properties hold
        /// separate values and writing one leaves the other unchanged.
        /// </summary>
        private Nullable<int> _unitIdValue;
        private string _cadUnit;
        private string _cadReason;
        /// <summary>
        /// Stored next to Make_Id without any link; assigning a new Make_Id does not update this
        /// name, and the same holds for ModelName and Model_Id.
        /// </summary>
        private string _makeName;
        private string _modelName;
        private string _unitStatusName;
        private Nullable<int> _unitId;

        public int Towing_Id { get => _towingId; set => _towingId = value; }
        public string TCN { get => _tcn; set => _tcn = value; }
        public string Tow_Date { get => _towDate; set => _towDate = value; }
        public string TAG { get => _tag; set => _tag = value; }
        public string VIN { get => _vin; set => _vin = value; }
        public Nullable<int> Make_Id { get => _makeId; set => _makeId = value; }
        public Nullable<int> Model_Id { get => _modelId; set => _modelId = value; }
        public Nullable<int> Color_Id { get => _colorId; set => _colorId = value; }
        public string Towed_From { get => _towedFrom; set => _towedFrom = value; }
        public int Storage_Id { get => _storageId; set => _storageId = value; }
        public Nullable<int> Section_Id { get => _sectionId; set => _sectionId = value; }
        public Nullable<int> Row_Id { get => _rowId; set => _rowId = value; }
        public Nullable<int> Space_Id { get => _spaceId; set => _spaceId = value; }
        public string Status { get => _status; set => _status = value; }
        public string Year { get => _year; set => _year = value; }
        public string Other_Storage { get => _otherStorage; set => _otherStorage = value; }
        public string Unit_Num { get => _unitNum; set => _unitNum = value; }
        /// <summary>
        /// Property names in this class mix casings (comments, cadunit, cadreason, unitId); code
        /// reading them must match each spelling exactly.
        /// </summary>
        public string comments { get => _comments; set => _comments = value; }
        public Nullable<int> Tow_Reason_Id { get => _towReasonId; set => _towReasonId = value; }
        public string Tow_To { get => _towTo; set => _towTo = value; }
        public Nullable<int> unit_id { get => _unitIdValue; set => _unitIdValue = value; }
        public string cadunit { get => _cadUnit; set => _cadUnit = value; }
        public string cadreason { get => _cadReason; set => _cadReason = value; }
        public string MakeName { get => _makeName; set => _makeName = value; }
        public string ModelName { get => _modelName; set => _modelName = value; }
        public string UnitStatusName { get => _unitStatusName; set => _unitStatusName = value; }
        public Nullable<int> unitId { get => _unitId; set => _unitId = value; }
    }
    #endregion

    #region Mob_SP_ReleasedVehicles_Result
    /// <summary>
    /// Holds one row of a released-vehicle listing; Make and Top_Color are text here rather than
    /// ids.
    /// </summary>
    public class Mob_SP_ReleasedVehicles_Result
    {
        private int _towingId;
        private string _status;
        private string _vin;
        private string _tag;
        private string _make;
        private string _topColor;
        private string _tcn;
        /// <summary>
        /// Nullable long, so it can carry large counters or be absent; this class does nothing with
        /// it beyond storing it.
        /// </summary>
        private Nullable<long> _rowNum;
        private string _releasedBy;
        private string _releasedDate;

        public int Towing_Id { get => _towingId; set => _towingId = value; }
        public string Status { get => _status; set => _status = value; }
        public string VIN { get => _vin; set => _vin = value; }
        public string TAG { get => _tag; set => _tag = value; }
        public string Make { get => _make; set => _make = value; }
        public string Top_Color { get => _topColor; set => _topColor = value; }
        public string TCN { get => _tcn; set => _tcn = value; }
        public Nullable<long> RowNum { get => _rowNum; set => _rowNum = value; }
        public string ReleasedBy { get => _releasedBy; set => _releasedBy = value; }
        public string Released_Date { get => _releasedDate; set => _releasedDate = value; }
    }
    #endregion

    #region Mob_SP_Select_Image_Result
    /// <summary>
    /// Holds one stored image together with its metadata; Image_Id is a long, unlike the int ids
    /// used elsewhere in these classes.
    /// </summary>
    public class Mob_SP_Select_Image_Result
    {
        private long _imageId;
        /// <summary>
        /// Holds the assigned array reference itself, so the caller and this instance share the
        /// same bytes.
        /// </summary>
        private byte[] _imageContent;
        /// <summary>
        /// Assigned separately from Image_Content; nothing here keeps it equal to that array's
        /// Length, and it may be null even when content is present.
        /// </summary>
        private Nullable<int> _imageSize;
        private string _imageType;
        private Nullable<int> _status;
        private Nullable<int> _towingId;
        /// <summary>
        /// A three-state flag: true, false or null when no value was assigned.
        /// </summary>
        private Nullable<bool> _viewAdd;

        public long Image_Id { get => _imageId; set => _imageId = value; }
        public byte[] Image_Content { get => _imageContent; set => _imageContent = value; }
        public Nullable<int> Image_Size { get => _imageSize; set => _imageSize = value; }
        public string Image_Type { get => _imageType; set => _imageType = value; }
        public Nullable<int> Status { get => _status; set => _status = value; }
        public Nullable<int> Towing_Id { get => _towingId; set => _towingId = value; }
        public Nullable<bool> View_Add { get => _viewAdd; set => _viewAdd = value; }
    }
    #endregion

    #region Mob_SP_Select_StorageLots_Result
    /// <summary>
    /// Pairs a storage id with its location name; the id is a non-nullable int, so an unassigned
    /// instance reports 0.
    /// </summary>
    public class Mob_SP_Select_StorageLots_Result
    {
        private int _storageId;
        private string _locationName;

        public int Storage_Id { get => _storageId; set => _storageId = value; }
        public string Location_Name { get => _locationName; set => _locationName = value; }
    }
    #endregion

    #region Mob_ValidateUser_Result
    /// <summary>
    /// Holds one user record; user_name and password keep lower-case property names while the rest
    /// are capitalised.
    /// </summary>
    public class Mob_ValidateUser_Result
    {
        private string _userName;
        /// <summary>
        /// Stored and returned exactly as assigned, like every other string in these classes, with
        /// no transformation.
        /// </summary>
        private string _password;
        private string _email;
        private int _userId;
        private string _firstName;
        private string _lastName;

        public string user_name { get => _userName; set => _userName = value; }
        public string password { get => _password; set => _password = value; }
        public string Email { get => _email; set => _email = value; }
        public int User_Id { get => _userId; set => _userId = value; }
        public string First_Name { get => _firstName; set => _firstName = value; }
        public string Last_Name { get => _lastName; set => _lastName = value; }
    }
    #endregion

    /// <summary>
    /// Declared outside the regions; Model_Id here is a plain int, while
    /// Mob_SP_Get_DispatchTow_Result declares Model_Id as Nullable&lt;int&gt;, so copying a value
    /// from there into this class needs a decision for null.
    /// </summary>
    public class Model
    {
        private int _modelId;
        private string _description;

        public int Model_Id { get => _modelId; set => _modelId = value; }
        public string Description { get => _description; set => _description = value; }
    }
}
