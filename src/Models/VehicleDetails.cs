/*
 * Describes a vehicle's tow and storage data through settable properties only; with no
 * constructor, unset ints read 0, bools false, and strings and nullable ids null.
 */
namespace DLMSWebAPI.Models
{
    using System;
    
    public class VehicleDetails
    {
        /// <summary>
        /// A plain int here, unlike Tow_Detail's nullable Towing_Id.
        /// </summary>
        public int TowingId { get; set; }
        public Nullable<int> StorageId { get; set; }
        public Nullable<int> SpaceId { get; set; }
        /// <summary>
        /// StorageStatusId and UserId below have no counterpart in Tow_Detail, which carries a
        /// Status string instead.
        /// </summary>
        public int StorageStatusId { get; set; }
        public Nullable<int> ColorId { get; set; }
        public Nullable<int> MakeId { get; set; }
        public Nullable<int> ModelId { get; set; }
        public string Year { get; set; }
        public string TowedFrom { get; set; }
        public string Tag { get; set; }
        public string Tcn { get; set; }
        public string Vin { get; set; }

       
        public int UserId { get; set; }
        /// <summary>
        /// Plain ints here but nullable in Tow_Detail, so a missing value here reads as 0 rather
        /// than null.
        /// </summary>
        public int LicenseStateId { get; set; }
        public int VehicleTypeId { get; set; }
        public int WreckerId { get; set; }

        public int TowTruckType { get; set; }
        public int RegMonth { get; set; }
        public int RegYear { get; set; }
        public string TowFromLat { get; set; }
        public string TowFromLong { get; set; }
        public int TowReasonId { get; set; }
        public bool IsExtraDistFee { get; set; }
        public bool IsExtraLabtFee { get; set; }
        public string officer_Name { get; set; }
        public string officerBadge { get; set; }
        public string unit { get; set; }
        public Nullable<int> wreckerTypeId { get; set; }
        public Nullable<int> towedTo { get; set; }
        public string towedToOtherLoc { get; set; }
        /// <summary>
        /// A string here, whereas Tow_Detail keeps ExtraHour as Nullable&lt;int&gt;, so the two
        /// types hold this value in different forms.
        /// </summary>
        public string extraHour { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }

        public string case_Id { get; set; }
    }
}
