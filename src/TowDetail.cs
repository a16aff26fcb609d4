/*
 * Holds one tow record as plain mutable state. Each private field is read and written only through
 * its matching public property, and no accessor validates, converts or defaults anything. The
 * make, model, color, section, row, space, wrecker type, destination and extra-hour ids are
 * nullable, so an unset value stays null. The other ints read 0 until they are assigned. Dates,
 * coordinates, the vehicle year and several ids are kept as strings, so their format is whatever
 * the caller supplies.
 */
using System;

namespace DLMSWebAPI
{
    public class TowDetail
    {
        int towing_Id;
        string tCN;
        string status;
        /// <summary>
        /// Nullable&lt;int&gt; on the field and int? on the property are the same type, so the
        /// getter returns the stored value unchanged, null included.
        /// </summary>
        Nullable<int> make_Id;
        Nullable<int> model_Id;
        Nullable<int> color_Id;
        string vIN;
        /// <summary>
        /// Tow_Date, VehicleReceivedDate and VehicleTowedDate are stored as text. Nothing here
        /// parses or compares them, so a malformed date string is accepted as is.
        /// </summary>
        string tow_Date;
        /// <summary>
        /// Storage_Id is a plain int while the section, row and space ids below it are nullable. A
        /// record whose storage was never set reads 0 here, but null for those three.
        /// </summary>
        int storage_Id;
        Nullable<int> section_Id;
        Nullable<int> row_Id;
        Nullable<int> space_Id;
        string towed_From;
        string tAG;
        /// <summary>
        /// Year is text while License_Year and License_Month are ints, so comparing the vehicle
        /// year with the license year needs a conversion first.
        /// </summary>
        string year;
        string towed_Street_Name;
        string other_Storage;
        string locationName;
        string sectionName;
        string rowName;
        string spaceName;
        int license_state;
        int vehicle_Type_Id;
        string vehicleReceivedDate;
        string wreckerId;
        string vehicleTowedDate;
        int license_Year;
        int license_Month;
        int tow_Crane_Type_Id;
        /// <summary>
        /// Latitude and longitude are strings, so any numeric parsing or range check has to happen
        /// wherever the values are used.
        /// </summary>
        string towedFromLatitude;
        string towedFromLongitude;
        int towing_Reason_Id;
        /// <summary>
        /// Both fee flags read false until they are set.
        /// </summary>
        bool is_ExtraLabFee;
        bool is_ExtraDistFee;
        string unit;
        string officer_Name;
        string officerBadge;
        Nullable<int> wreckerTypeId;
        Nullable<int> towedTo;
        string towedToOtherLoc;
        string aVAS;
        Nullable<int> extraHour;
        string eventId;
        string crashId;
        string caseId;
        public int Towing_Id { get => towing_Id; set => towing_Id = value; }
        public string TCN { get => tCN; set => tCN = value; }
        public string Status { get => status; set => status = value; }
        public int? Make_Id { get => make_Id; set => make_Id = value; }
        public int? Model_Id { get => model_Id; set => model_Id = value; }
        public int? Color_Id { get => color_Id; set => color_Id = value; }
        public string VIN { get => vIN; set => vIN = value; }
        public string Tow_Date { get => tow_Date; set => tow_Date = value; }
        public int Storage_Id { get => storage_Id; set => storage_Id = value; }
        public int? Section_Id { get => section_Id; set => section_Id = value; }
        public int? Row_Id { get => row_Id; set => row_Id = value; }
        public int? Space_Id { get => space_Id; set => space_Id = value; }
        public string Towed_From { get => towed_From; set => towed_From = value; }
        public string TAG { get => tAG; set => tAG = value; }
        public string Year { get => year; set => year = value; }
        public string Towed_Street_Name { get => towed_Street_Name; set => towed_Street_Name = value; }
        public string Other_Storage { get => other_Storage; set => other_Storage = value; }
        public string LocationName { get => locationName; set => locationName = value; }
        public string SectionName { get => sectionName; set => sectionName = value; }
        public string RowName { get => rowName; set => rowName = value; }
        public string SpaceName { get => spaceName; set => spaceName = value; }
        public int License_state { get => license_state; set => license_state = value; }
        public int Vehicle_Type_Id { get => vehicle_Type_Id; set => vehicle_Type_Id = value; }
        public string VehicleReceivedDate { get => vehicleReceivedDate; set => vehicleReceivedDate = value; }
        public string WreckerId { get => wreckerId; set => wreckerId = value; }
        public string VehicleTowedDate { get => vehicleTowedDate; set => vehicleTowedDate = value; }
        public int License_Year { get => license_Year; set => license_Year = value; }
        public int License_Month { get => license_Month; set => license_Month = value; }
        public int Tow_Crane_Type_Id { get => tow_Crane_Type_Id; set => tow_Crane_Type_Id = value; }
        public string TowedFromLatitude { get => towedFromLatitude; set => towedFromLatitude = value; }
        public string TowedFromLongitude { get => towedFromLongitude; set => towedFromLongitude = value; }
        public int Towing_Reason_Id { get => towing_Reason_Id; set => towing_Reason_Id = value; }
        public bool Is_ExtraLabFee { get => is_ExtraLabFee; set => is_ExtraLabFee = value; }
        public bool Is_ExtraDistFee { get => is_ExtraDistFee; set => is_ExtraDistFee = value; }
        public string Unit { get => unit; set => unit = value; }
        public string Officer_Name { get => officer_Name; set => officer_Name = value; }
        public string OfficerBadge { get => officerBadge; set => officerBadge = value; }
        public int? WreckerTypeId { get => wreckerTypeId; set => wreckerTypeId = value; }
        public int? TowedTo { get => towedTo; set => towedTo = value; }
        public string TowedToOtherLoc { get => towedToOtherLoc; set => towedToOtherLoc = value; }
        public string AVAS { get => aVAS; set => aVAS = value; }
        public int? ExtraHour { get => extraHour; set => extraHour = value; }
        /// <summary>
        /// These three properties are named event_Id, crash_Id and case_Id, while their fields are
        /// eventId, crashId and caseId. Any serializer or mapper that works on public properties
        /// binds to the property names, so renaming a property changes the name it exposes.
        /// </summary>
        public string event_Id { get => eventId; set => eventId = value; }
        public string crash_Id { get => crashId; set => crashId = value; }
        public string case_Id { get => caseId; set => caseId = value; }
    }
}
