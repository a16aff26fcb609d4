/*
 * Plain data classes with auto-properties and no behaviour: one flat record for a tow dispatch
 * that carries numeric ids next to their display names, and two small id/name pairs for storage
 * lots and lot sections. Nothing here validates, links or computes values, so keeping an id
 * consistent with its matching name is up to whatever fills these objects.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Web;

namespace DLMSWebAPI
{
    /// <summary>
    /// Flat record in which most ids and dates are nullable, so a missing value reads as null
    /// rather than zero.
    /// </summary>
    public class SP_Select_Dispatch_Result
    {
        public Nullable<int> Wrecker_Id { get; set; }
        public string Wrecker_Name { get; set; }
        public string Operater_Name { get; set; }
        public Nullable<int> Tow_Reason_Id { get; set; }
        public Nullable<int> Crane_Operater_Id { get; set; }
        public Nullable<int> Special_Event_Id { get; set; }
        public string Tag_No { get; set; }
        /// <summary>
        /// A nullable int, read alongside State_Name and State_Id further down; the class itself
        /// does not tie them together.
        /// </summary>
        public Nullable<int> License_State { get; set; }
        public string State_Name { get; set; }
        public string Vin_Num { get; set; }
        public Nullable<int> Year { get; set; }
        /// <summary>
        /// Year, Make, Model and Color hold ints, while the readable names sit separately in
        /// MakeName, ModelName and ColorName.
        /// </summary>
        public Nullable<int> Make { get; set; }
        public Nullable<int> Model { get; set; }
        public Nullable<int> Color { get; set; }
        public Nullable<bool> Damage_Notified { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        /// <summary>
        /// Not nullable, so an unset lot reads as 0 and cannot be told apart from a real id of 0.
        /// </summary>
        public int Storage_Lot_Id { get; set; }
        public string Location_Name { get; set; }
        /// <summary>
        /// Held as a string, unlike the nullable DateTime properties around it, so any parsing or
        /// formatting is left to callers.
        /// </summary>
        public string Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Dispatch_Depart_Date_Time { get; set; }
        public Nullable<bool> Delete_Flag { get; set; }
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time { get; set; }
        public int Dispatch_Id { get; set; }
        public string Violation_Info { get; set; }
        public string Comments { get; set; }
        public Nullable<int> Tow_Type_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Dispatch_Type_Id { get; set; }
        public string Tow_Type { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> State_Id { get; set; }

        public string TCN { get; set; }
        public string UserName { get; set; }
        public string TicketNumber { get; set; }
        public Nullable<int> UnitStatusId { get; set; }
        public Nullable<int> WreckerUnitId { get; set; }
        public string WreckerUnitName { get; set; }
        public string TowReason { get; set; }
        public string SpecialEvent { get; set; }
        public string MakeName { get; set; }
        public string ModelName { get; set; }
        public string ColorName { get; set; }
        /// <summary>
        /// Nullable, unlike Dispatch_Id, so a record may carry no value here.
        /// </summary>
        public Nullable<int> Primary_Dispatch_Id { get; set; }
        public Nullable<int> TowReasonCatId { get; set; }
        public string TowReasonCat { get; set; }
        public Nullable<int> TowFromCivicNum { get; set; }
        public Nullable<int> TowToCivicNum { get; set; }
        public string Other_Event { get; set; }
        public Nullable<int> Unit_Id { get; set; }
        public Nullable<int> Crane_Type_Id { get; set; }
        public string TowRotationType { get; set; }
        public Nullable<int> Created_By { get; set; }
        /// <summary>
        /// ZoneId, TowedLocationTypeId, BeatId and IsFirstOnFreeway are non-nullable and default to
        /// 0 or false when unset.
        /// </summary>
        public int ZoneId { get; set; }
        public Nullable<System.DateTime> AcceptDateTime { get; set; }
        public Nullable<int> StatusId { get; set; }
        public int TowedLocationTypeId { get; set; }
        public int BeatId { get; set; }
        public bool IsFirstOnFreeway { get; set; }
        /// <summary>
        /// Coordinates are kept as strings; no numeric format or range is enforced.
        /// </summary>
        public string TowedFrm_Lat { get; set; }
        public string TowedFrm_Long { get; set; }
        public Nullable<System.DateTime> RequestDateTime { get; set; }
        public string Unit { get; set; }
        public Nullable<int> WreckerTypeId { get; set; }
        public Nullable<int> TowedTo { get; set; }
        public string TowedToOtherLoc { get; set; }
        public string Officer_Name { get; set; }
        public string OfficerBadge { get; set; }
        public Nullable<System.DateTime> Created_Date { get; set; }
        public Nullable<bool> is_stolen { get; set; }
        public string Event_Id { get; set; }
        public string Crash_Id { get; set; }
        public string Case_Id { get; set; }
    }

    /// <summary>
    /// Id/name pair whose Location_Name matches the property of the same name on the dispatch
    /// record.
    /// </summary>
    public class StorageLot
    {
        public int Storage_Id { get; set; }
        public string Location_Name { get; set; }
    }

    /// <summary>
    /// Id/name pair for a section, with no reference to a lot.
    /// </summary>
    public class StorageSection
    {
        public int Section_Id { get; set; }

        public string Section_Name { get; set; }
    }
}
