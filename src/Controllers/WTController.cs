/*
 * Plain property bags with no behavior: WTModel holds one tow record's fields (vehicle, tow
 * locations, customer, license data and dates), OutputModel holds three identifiers, and
 * TowResponse repeats those identifiers next to a result string. Nothing here validates or
 * converts values, so any checks happen wherever these objects are filled or read.
 */
using System.Data.SqlClient;
using System.Web;
using System.Web.Http;
using Dapper;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Every property is settable and unchecked; string fields stay null and numeric or bool fields
    /// take their defaults when not assigned.
    /// </summary>
    public class WTModel
    {
        public string WTGuid { get; set; }
        public string TowCompanyGuid { get; set; }
        public string WTRecordId { get; set; }
        /// <summary>
        /// Reads as 0 if never set, which cannot be told apart from an explicit 0.
        /// </summary>
        public int StatusId { get; set; }
        public string TowReasonName { get; set; }
        public string WreckerTypeName { get; set; }
        public string LicensePlate { get; set; }
        public string Vin { get; set; }
        public string Year { get; set; }
        public string LicenseState { get; set; }
        public string MakeName { get; set; }
        public string OtherMake { get; set; }
        public string ModelName { get; set; }
        public string OtherModel { get; set; }
        public string ColorName { get; set; }
        public string SecondColorName { get; set; }
        public string TowedFrom { get; set; }
        /// <summary>
        /// Coordinates are decimals, so an unset pair reads as 0, 0 rather than as missing.
        /// </summary>
        public decimal TowedFromLat { get; set; }
        public decimal TowedFromLong { get; set; }
        public string TowedToName { get; set; }
        public string TowedToOtherLoc { get; set; }
        public decimal TowedToLat { get; set; }
        public decimal TowedToLong { get; set; }
        public string StorageLotGuid { get; set; }
        public string CustomerTypeName { get; set; }
        public string CustomerName { get; set; }
        public string CustomerPhone { get; set; }
        public string CustomerEmail { get; set; }
        public string Driver { get; set; }
        public bool NoPlate { get; set; }
        public bool NoVin { get; set; }
        public string StyleName { get; set; }
        public string AuthorizedBy { get; set; }
        public string TCStateLicNum { get; set; }
        /// <summary>
        /// Expiry and other date fields are plain strings, so no date format is enforced here.
        /// </summary>
        public string TCStateLicExpiryDate { get; set; }
        public string SLStateLicNum { get; set; }
        public string SLStateExpiryDate { get; set; }
        public string DriverStateLicNum { get; set; }
        public string DriverStateLicExpiryDate { get; set; }
        public string VehicleType { get; set; }
        public string TowedDate { get; set; }
        public string ReceivedDate { get; set; }
    }

    public class OutputModel
    {
        public string  TowRecordIdOut { get; set; }
        public int TowIdOut { get; set; }
        public string  TowGUIDOut { get; set; }
    }

    /// <summary>
    /// Shares OutputModel's three identifier properties, with the same names and types, and adds
    /// result.
    /// </summary>
    public class TowResponse
    {
        /// <summary>
        /// The lowercase name is kept as written; it is the only member not found in OutputModel.
        /// </summary>
        public string result { get; set; }
        public string TowRecordIdOut { get; set; }
        public int TowIdOut { get; set; }
        public string TowGUIDOut { get; set; }
    }

}
