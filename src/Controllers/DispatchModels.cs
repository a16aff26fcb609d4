using System;
using System.Net.Http;
using System.Web.Http;
using System.Data.SqlClient;
using log4net;
using System.Net.Mail;
using System.Xml.Serialization;
using System.Web;
using System.Security.Cryptography;
using System.Net.Http.Formatting;
using System.Web.Security;
using System.Data.Entity;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Return Dispatch Response to the Tow Company.
    /// </summary>
    public class DispatchRejectResponse

    {

        /// <summary>
        /// Result Status of Dispatch.
        /// </summary>
        public string Status { get; set; }
        /// <summary>
        /// Result Status Info.
        /// </summary>
        public string result { get; set; }
        /// <summary>
        /// Tow Company Name.
        /// </summary>
        public string TowCompany { get; set; }
        /// <summary>
        /// Agency Name.
        /// </summary>
        public string Agency { get; set; }
        /// <summary>
        /// Tow Company GUID.
        /// </summary>
        public string TCGuid { get; set; }
        /// <summary>
        /// Agency GUID.
        /// </summary>
        public string SLGuid { get; set; }
        /// <summary>
        /// Record Id of the Agency's tow Dispatch
        /// </summary>
        public string RecordId { get; set; }
        /// <summary>
        /// Towed From Location of the tow.
        /// </summary>
        public string TowedFrom { get; set; }
        /// <summary>
        /// Tow Company Phone Number.
        /// </summary>
        public string Phone { get; set; }
    }

    /// <summary>
    /// Dispatch status object for retrieving dispatch status.
    /// </summary>
    public class TowDispatchStatusObj
    {
        /// <summary>
        /// These fields keep their defaults until set: RecordId and StatusId read 0, Date reads
        /// DateTime.MinValue and AgencyGuid reads null. An unset value therefore looks the same as
        /// a real 0.
        /// </summary>
        int _RecordId;
        int _StatusId;
        DateTime _Date;
        string _AgencyGuid;

        /// <summary>
        /// RecordId here is an int, while DispatchRejectResponse.RecordId and
        /// VehicleInfoDispatchModel.RecordNum are strings. Moving a value between them needs a
        /// conversion, and a record id that is not a whole number within int range cannot be held
        /// here.
        /// </summary>
        public int RecordId
        {
            get { return _RecordId; }
            // The setter stores the value as given with no range check, so zero and negative ids
            // are accepted.
            set { _RecordId = value; }
        }

        /// <summary>
        /// Status Id of the Dispatch. Please take a look at DispatchStatusLookup for the status id definitions. If you are pulling the information related to the record, this is a numeric value, it might show N/A in the tow company's screen. This indicates there is no information related to the dispatch.
        /// </summary>
        public int StatusId
        {
            get { return _StatusId; }
            // Any int is stored; nothing here checks that the value is one of the defined status
            // ids.
            set { _StatusId = value; }
        }

        /// <summary>
        /// Date/Time of the status.
        /// </summary>
        public DateTime Date
        {
            get { return _Date; }
            // The value keeps whatever DateTimeKind the caller gave. No conversion to UTC or local
            // time happens here, so producers and readers must agree on the time zone.
            set { _Date = value; }
        }

        /// <summary>
        /// Agency's GUID related to Dispatch Record ID
        /// </summary>
        public string AgencyGuid
        {
            get { return _AgencyGuid; }
            // Held as a plain string rather than System.Guid, so its format, letter case and
            // braces are neither checked nor normalized.
            set { _AgencyGuid = value; }
        }

    }

    /// <summary>
    /// Vehicle Information for the Dispatch.
    /// </summary>
    public class VehicleInfoDispatchModel
    {

        /// <summary>
        /// Agency's Dispatch Record Number/ID.
        /// </summary>
        public string RecordNum { get; set; }

        /// <summary>
        /// License Plate of the Towed Vehicle.
        /// </summary>
        public string LicensePlate { get; set; }

        /// <summary>
        /// VIN of the Towed Vehicle.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// State of Plate.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Name of the Make.
        /// </summary>
        public string Make { get; set; }

        /// <summary>
        /// Name of the Make in case make does not exist in DLMS Library.
        /// </summary>
        public string OtherMake { get; set; }

        /// <summary>
        /// Name of the Model.
        /// </summary>
        public string Model { get; set; }

        /// <summary>
        /// Name of the Model in case Model does not exist in DLMS Library.
        /// </summary>
        public string OtherModel { get; set; }

        /// <summary>
        /// Model Year of the vehicle.
        /// </summary>
        public Nullable<int> Year { get; set; }

        /// <summary>
        /// Top Color of the vehicle.
        /// </summary>
        public string TopColor { get; set; }

        /// <summary>
        /// Second Color of the vehicle.
        /// </summary>
        public string SecondColor { get; set; }

        /// <summary>
        /// Name or the Interagency ID of the Tow Company this dispatch is related to.
        /// </summary>
        public string TowCompany { get; set; }

    }

    /// <summary>
    /// New Tow Details
    /// </summary>
    public class NewTow
    {
        /// <summary>
        /// title:TowCompanyRecordId
        /// type:string
        /// nullable:true
        /// </summary>
        public string TowCompanyRecordId { get; set; }

        /// <summary>
        /// title:DispatchStatusId
        /// type:integer
        /// nullable:false    
        /// </summary>
        public int DispatchStatusId { get; set; }

        /// <summary>
        /// title:TowCompanyName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string TowCompanyName { get; set; }

        /// <summary>
        /// title:TowReasonName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowReasonName { get; set; }

        /// <summary>
        /// title:TowLocationTypeName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowLocationTypeName { get; set; }

        /// <summary>
        /// title:WreckerTypeName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string WreckerTypeName { get; set; }

        /// <summary>
        /// title:TowedFromLocation
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedFromLocation { get; set; }

        /// <summary>
        /// title:TowedToName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string TowedToName { get; set; }

        /// <summary>
        /// title:ImpoundLotName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string ImpoundLotName { get; set; }

        /// <summary>
        /// title:TowedToOtherLoc
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedToOtherLoc { get; set; }

        /// <summary>
        /// title:UserName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// title:UserFirstName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string UserFirstName { get; set; }

        /// <summary>
        /// title:UserLastName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string UserLastName { get; set; }

        /// <summary>
        /// title:UnitNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string UnitNum { get; set; }

        /// <summary>
        /// title:EventNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string EventNum { get; set; }

        /// <summary>
        /// title:CrashNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string CrashNum { get; set; }

        /// <summary>
        /// title:CaseNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string CaseNum { get; set; }

        /// <summary>
        /// title:OfficerName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string OfficerName { get; set; }

        /// <summary>
        /// title:OfficerBadge
        /// type:string
        /// nullable:true    
        /// </summary>
        public string OfficerBadge { get; set; }

        /// <summary>
        /// title:LicensePlate
        /// type:string
        /// nullable:false    
        /// </summary>
        public string LicensePlate { get; set; }

        /// <summary>
        /// title:VIN
        /// type:string
        /// nullable:false    
        /// </summary>
        public string VIN { get; set; }

        /// <summary>
        /// title:MakeName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string MakeName { get; set; }

        /// <summary>
        /// title:ModelName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string ModelName { get; set; }

        /// <summary>
        /// title:UnknownMake
        /// type:string
        /// nullable:true    
        /// </summary>
        public string UnknownMake { get; set; }

        /// <summary>
        /// title:UnknownModel
        /// type:string
        /// nullable:true    
        /// </summary>
        public string UnknownModel { get; set; }

        /// <summary>
        /// title:TopColorName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TopColorName { get; set; }

        /// <summary>
        /// title:SecondColorName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string SecondColorName { get; set; }

        /// <summary>
        /// title:TowedFromLat
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedFromLat { get; set; }

        /// <summary>
        /// title:TowedFromLong
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedFromLong { get; set; }

        /// <summary>
        /// title:DispatchArrivalDateTime
        /// type:string
        /// nullable:true    
        /// </summary>
        public Nullable<System.DateTime> DispatchArrivalDateTime { get; set; }

        /// <summary>
        /// title:DispatchDepartDateTime
        /// type:string
        /// nullable:true    
        /// </summary>
        public Nullable<System.DateTime> DispatchDepartDateTime { get; set; }

        /// <summary>
        /// title:AcceptDate
        /// type:string
        /// nullable:true    
        /// </summary>
        public Nullable<System.DateTime> AcceptDate { get; set; }

        /// <summary>
        /// title:CreatedDate
        /// type:string
        /// nullable:false    
        /// </summary>
        public Nullable<System.DateTime> CreatedDate { get; set; }

        /// <summary>
        /// title:DeleteFlag
        /// type:integer
        /// nullable:true    
        /// </summary>
        public Nullable<int> DeleteFlag { get; set; }

        /// <summary>
        /// title:Year
        /// type:integer
        /// nullable:true    
        /// </summary>
        public Nullable<int> Year { get; set; }

        /// <summary>
        /// title:LicenseStateName
        /// type:string
        /// nullable:true    
        /// </summary>
        public string LicenseStateName { get; set; }

        /// <summary>
        /// title:StateLicNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string StateLicNum { get; set; }

        /// <summary>
        /// title:VSFNum
        /// type:string
        /// nullable:true    
        /// </summary>
        public string VSFNum { get; set; }

        /// <summary>
        /// title:InitiatedBy
        /// type:string
        /// nullable:true    
        /// </summary>
        public string InitiatedBy { get; set; }

        /// <summary>
        /// title:AgencyName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string AgencyName { get; set; }

        /// <summary>
        /// title:TowedToLat
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedToLat { get; set; }

        /// <summary>
        /// title:TowedToLong
        /// type:string
        /// nullable:true    
        /// </summary>
        public string TowedToLong { get; set; }

        /// <summary>
        /// title:RequesterName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string RequesterName { get; set; }

        /// <summary>
        /// title:RequesterEmail
        /// type:string
        /// nullable:false    
        /// </summary>
        public string RequesterEmail { get; set; }

        /// <summary>
        /// title:RequesterPh
        /// type:string
        /// nullable:false    
        /// </summary>
        public string RequesterPh { get; set; }

        /// <summary>
        /// title:ZoneName
        /// type:string
        /// nullable:false    
        /// </summary>
        public string ZoneName { get; set; }

        /// <summary>
        /// title:ExternalId
        /// type:string
        /// nullable:true    
        /// </summary>
        public string ExternalId { get; set; }
    }

    /// <summary>
    /// Dispatch New Tow Response.
    /// </summary>
    public class SaveNewTowResponse
    {

        /// <summary>
        /// Record Id of the Dispatch.
        /// </summary>
        public string DispatchRecordId { get; set; }

        /// <summary>
        /// System Generated Id for the Tow.
        /// </summary>
        public int TowingId { get; set; }

        /// <summary>
        /// Result Message.
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// Agency GUID of the Dispatch.
        /// </summary>
        public string AgencyGuid { get; set; }

        /// <summary>
        /// Save New Tow Request Response.
        /// </summary>
        /// <param name="dispatchRecordId">Dispatch Record Id</param>
        /// <param name="towingId">Towing Id</param>
        /// <param name="result">Result Message</param>
        /// <param name="agencyGuid">Agency GUID</param>
        public SaveNewTowResponse(string dispatchRecordId, int towingId, string result, string agencyGuid)
        {
            // This is the only constructor, so the type has no parameterless one. XmlSerializer
            // rejects such a type for writing as well as reading, and any formatter that must
            // create the object itself cannot build it. Values are stored exactly as passed, so a
            // null result or agency GUID stays null.
            DispatchRecordId = dispatchRecordId; TowingId = towingId; Result = result; AgencyGuid = agencyGuid;
        }
    }

    /// <summary>
    /// Same shape as SaveNewTowResponse, but with no AgencyGuid and with the record id under
    /// RecordId. Property names become the field names in the serialized body, so renaming one
    /// changes what clients receive.
    /// </summary>
    public class WTSaveNewTowResponse
    {

        /// <summary>
        /// Record Id of the Dispatch.
        /// </summary>
        public string RecordId { get; set; }

        /// <summary>
        /// System Generated Id for the Tow.
        /// </summary>
        public int TowingId { get; set; }

        /// <summary>
        /// Result Message.
        /// </summary>
        public string Result { get; set; }

        /// <summary>
        /// Save New Tow Request Response.
        /// </summary>
        /// <param name="dispatchRecordId">Dispatch Record Id</param>
        /// <param name="towingId">Towing Id</param>
        /// <param name="result">Result Message</param>
        public WTSaveNewTowResponse(string dispatchRecordId, int towingId, string result)
        {
            // This is the only constructor, so the same parameterless-constructor limit applies.
            // The dispatchRecordId argument is stored under RecordId, so the outgoing field is
            // named RecordId, not DispatchRecordId.
            RecordId = dispatchRecordId; TowingId = towingId; Result = result;
        }
    }
}
