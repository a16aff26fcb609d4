/*
 * Carries one tow record as a flat set of public properties, filled in one step by a constructor
 * that takes every value by position. Ids for storage place, make, model and color sit beside text
 * names for the location, section, row and space. Dates and coordinates stay as strings, and
 * nothing is parsed, checked or computed: each property holds exactly what was passed in or later
 * set.
 */
namespace DLMSWebAPI.Models
{
    using System;
    
    public class Tow_Detail
    {
        /// <summary>
        /// These ids, like LicenseStateId and VehicleTypeId below, are nullable, yet the
        /// constructor fills them from plain ints, so an instance built through it starts with all
        /// of them set; only a later setter can make one null.
        /// </summary>
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Storage_Id { get; set; }
        public Nullable<int> Section_Id { get; set; }
        public Nullable<int> Row_Id { get; set; }
        public Nullable<int> Space_Id { get; set; }
        public Nullable<int> Make_Id { get; set; }
        public Nullable<int> Model_Id { get; set; }
        public Nullable<int> Color_Id { get; set; }
        public string Status { get; set; }
        public string TowedFrom { get; set; }
        public string TAG { get; set; }
        public string TCN { get; set; }
        public string VIN { get; set; }
        /// <summary>
        /// Dates are raw strings; any format is accepted, and nothing here checks or converts them.
        /// </summary>
        public string Tow_Date { get; set; }
        public string Year { get; set; }
        public string LocationName { get; set; }
        public string SectionName { get; set; }
        public string RowName { get; set; }
        public string SpaceName { get; set; }
        public Nullable<int> LicenseStateId { get; set; }
        public Nullable<int> VehicleTypeId { get; set; }
        public string ReceivedDateTime { get; set; }
        /// <summary>
        /// Plain ints and bools, not nullable, so a missing value can only read as 0 or false.
        /// </summary>
        public int WreckerId { get; set; }
        public string VehicleTowedDate { get; set; }
        public int License_Year { get; set; }
        public int License_Month { get; set; }
        public int Tow_Crane_Type_Id { get; set; }
        public string TowedFromLatitude { get; set; }
        public string TowedFromLongitude { get; set; }
        public int TowReasonId { get; set; }
        public bool IsExtraDistFee { get; set; }
        public bool IsExtraLabtFee { get; set; }
        public string Unit { get; set; }
        public string Officer_Name { get; set; }
        public string OfficerBadge { get; set; }
        /// <summary>
        /// WreckerTypeId, TowedTo and ExtraHour are the only properties the constructor receives as
        /// Nullable&lt;int&gt;, so only these can start out null.
        /// </summary>
        public Nullable<int> WreckerTypeId { get; set; }
        public Nullable<int> TowedTo { get; set; }
        public string TowedToOtherLoc { get; set; }
        public string AVAS { get; set; }
        public Nullable<int> ExtraHour { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
        /// <summary>
        /// Arguments bind by position, so callers must keep this long order exactly; neighbouring
        /// parameters of the same type, such as the id ints or the name strings, can be swapped
        /// with no compile error. The parameter spelled sectiondid feeds Section_Id.
        /// </summary>
        public Tow_Detail(int towid, int storageid, int sectiondid, int rowid, int spaceid, int makeid, int modelid, int colorid, string status, string towedfrom, string tag, string tcn, string vin, string towdate, string year, string locName, string SecName, string rowName, string spaceName, int licenseState, int VehTypeId, string receiveddate, int wreckerid, string VehTowedDate, int LicYear, int licMonth, int CraneTypeId, string Lat, string Long, int ReasonId, bool ExtraDist, bool ExtraLab, string unit, string officer_name, string officerbadge, Nullable<int> wreckertypeid, Nullable<int> towedto, string towedtootherloc,string avas,Nullable<int> extrahour,
            string event_id, string crash_id, string case_id)
        {
            Towing_Id = towid;
            Storage_Id = storageid;
            Section_Id = sectiondid;
            Row_Id = rowid;
            Space_Id = spaceid;
            Make_Id = makeid;
            Model_Id = modelid;
            Color_Id = colorid;
            Status = status;
            TowedFrom = towedfrom;
            TAG = tag;
            TCN = tcn;
            VIN = vin;
            Tow_Date = towdate;
            Year = year;
            LocationName = locName;
            SpaceName = spaceName;
            SectionName = SecName;
            RowName = rowName;
            LicenseStateId = licenseState;
            VehicleTypeId = VehTypeId;
            ReceivedDateTime = receiveddate;
            WreckerId = wreckerid;
            VehicleTowedDate = VehTowedDate;
            License_Year = LicYear;
            License_Month = licMonth;
            Tow_Crane_Type_Id = CraneTypeId;
            TowedFromLatitude = Lat;
            TowedFromLongitude = Long;
            TowReasonId = ReasonId;
            IsExtraDistFee = ExtraDist;
            IsExtraLabtFee = ExtraLab;
            Unit = unit;
            Officer_Name = officer_name;
            OfficerBadge = officerbadge;
            WreckerTypeId = wreckertypeid;
            TowedTo = towedto;
            TowedToOtherLoc = towedtootherloc;
            AVAS = avas;
            ExtraHour = extrahour;
            // These three ids are strings rather than ints and are stored exactly as given.
            event_Id = event_id;
            crash_Id = crash_id;
            case_Id = case_id;
        }
    }
}
