/*
 * Plain data holders with only public get/set auto-properties and no logic, validation or links
 * between classes. Value-typed properties are mostly Nullable, so an absent value stays null
 * instead of becoming 0 or false. Anything filling these objects must match the property names and
 * types exactly as spelled here, including the irregular casing and the numbered duplicates.
 */
using System;


namespace DLMSWebAPI
{
    /// <summary>
    /// Carries the same six properties as the first six of GetCurrentLocation_Result. There is no
    /// inheritance between the two classes, so a change to one does not reach the other.
    /// </summary>
    public class DriverRoute_Result
    {
        public string Name { get; set; }
        public Nullable<int> DriverId { get; set; }
        /// <summary>
        /// Lower-case unlike Longitude; renaming either one changes the property name any
        /// name-based mapping or serializer sees.
        /// </summary>
        public Nullable<double> latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<System.DateTime> OnLocationDate { get; set; }
        public string Phone { get; set; }
    }

    /// <summary>
    /// Numbered names such as Description1 to Description4, Tow_Type_Id1 and the Delivery_*1 pair
    /// are separate properties, each holding its own value.
    /// </summary>
    public class FI_SP_Select_Dispatch1_Result
    {
        public Nullable<int> Wrecker_Id { get; set; }
        public string Wrecker_Name { get; set; }
        public string Operater_Name { get; set; }
        public Nullable<int> Tow_Reason_Id { get; set; }
        public Nullable<int> Crane_Operater_Id { get; set; }
        public string Description { get; set; }
        public Nullable<int> Special_Event_Id { get; set; }
        public string Description1 { get; set; }
        public string Tag_No { get; set; }
        public Nullable<int> License_State { get; set; }
        public string State_Name { get; set; }
        public string Vin_Num { get; set; }
        public Nullable<int> Year { get; set; }
        public Nullable<int> Make { get; set; }
        public string Description2 { get; set; }
        public Nullable<int> Model { get; set; }
        public string Description3 { get; set; }
        public Nullable<int> Color { get; set; }
        public string Description4 { get; set; }
        public Nullable<bool> Damage_Notified { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        public Nullable<int> Storage_Lot_Id { get; set; }
        public string Location_Name { get; set; }
        /// <summary>
        /// Unlike the other date-time properties, this one is a string, so callers must parse it
        /// themselves to compare or sort it.
        /// </summary>
        public string Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Dispatch_Depart_Date_Time { get; set; }
        public Nullable<bool> Delete_Flag { get; set; }
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time { get; set; }
        public Nullable<System.DateTime> Delivery_Arrival_Date_Time1 { get; set; }
        public Nullable<System.DateTime> Delivery_Depart_Date_Time1 { get; set; }
        /// <summary>
        /// The only non-nullable property in this class, so an unset instance reads 0 here rather
        /// than null.
        /// </summary>
        public int Dispatch_Id { get; set; }
        public string Violation_Info { get; set; }
        public string Comments { get; set; }
        public Nullable<int> Tow_Type_Id { get; set; }
        public Nullable<int> Towing_Id { get; set; }
        public Nullable<int> Dispatch_Type_Id { get; set; }
        public Nullable<int> Tow_Type_Id1 { get; set; }
        public string Tow_Type { get; set; }
        public string Telephone { get; set; }
        public Nullable<int> State_Id { get; set; }
        public string TCN { get; set; }
        public string UserName { get; set; }
        public string TicketNumber { get; set; }
        public Nullable<int> UnitStatusId { get; set; }
        public Nullable<int> WreckerUnitId { get; set; }
        public string WreckerUnitName { get; set; }
    }

    /// <summary>
    /// Nothing ties the twelve monthly counts to the total. A caller summing JanCount to DecCount
    /// must treat null months as zero and cannot assume the sum equals TotalAuctionedYearCount.
    /// </summary>
    public class GetAuctionedSummaryMonthWise_Result
    {
        public Nullable<int> TotalAuctionedYearCount { get; set; }
        public Nullable<int> JanCount { get; set; }
        public Nullable<int> FebCount { get; set; }
        public Nullable<int> MarCount { get; set; }
        public Nullable<int> AprCount { get; set; }
        public Nullable<int> MayCount { get; set; }
        public Nullable<int> JunCount { get; set; }
        public Nullable<int> JulCount { get; set; }
        public Nullable<int> AugCount { get; set; }
        public Nullable<int> SepCount { get; set; }
        public Nullable<int> OctCount { get; set; }
        public Nullable<int> NovCount { get; set; }
        public Nullable<int> DecCount { get; set; }
    }

    /// <summary>
    /// Year slots pair with counts by position: CurrentYear with CurrentYearCount, down to
    /// PreviousFourYear with PreviousFourCount, whose name drops the word Year.
    /// </summary>
    public class GetAuctionedSummaryRecentYear_Result
    {
        public Nullable<int> TotalAuctionedYearCount { get; set; }
        public Nullable<int> CurrentYear { get; set; }
        public Nullable<int> PreviousYear { get; set; }
        public Nullable<int> PreviousSecondYear { get; set; }
        public Nullable<int> PreviousThirdYear { get; set; }
        public Nullable<int> PreviousFourYear { get; set; }
        public Nullable<int> CurrentYearCount { get; set; }
        public Nullable<int> PreviousYearCount { get; set; }
        public Nullable<int> PreviousSecondYearCount { get; set; }
        public Nullable<int> PreviousThirdYearCount { get; set; }
        public Nullable<int> PreviousFourCount { get; set; }
    }

    /// <summary>
    /// Holds one reason's count beside an overall total. Computing a share, such as 5 of 20 giving
    /// 25 percent, needs a guard for a null or zero total.
    /// </summary>
    public class GetAuctionedSummaryTowReasonWise_Result
    {
        public Nullable<int> TowReasonCount { get; set; }
        public string TowReason { get; set; }
        public Nullable<int> TotalAuctionedCount { get; set; }
    }

    /// <summary>
    /// These amounts are double, a binary floating-point type, so sums can pick up small rounding
    /// errors. For example, 0.1 + 0.2 does not equal 0.3 exactly.
    /// </summary>
    public class GetAuctionFeesSummary1_Result
    {
        public Nullable<double> TotalAuctionAmount { get; set; }
        public Nullable<double> TotalAuctionYear { get; set; }
        public Nullable<double> TotalAuctionMonth { get; set; }
        public Nullable<double> TotalAuctionDay { get; set; }
    }

    public class GetCondition_Result
    {
        /// <summary>
        /// Non-nullable, so an unset instance reads 0.
        /// </summary>
        public int Id { get; set; }
        public string Name { get; set; }
    }

    public class GetConfigDetails_Result
    {
        public string Name { get; set; }
        /// <summary>
        /// Always a string, whatever kind of setting it holds, so callers convert it themselves.
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// Nullable flags have three states. A test written as == true treats null the same as
        /// false.
        /// </summary>
        public Nullable<bool> isMobileActive { get; set; }
        public Nullable<bool> isWebActive { get; set; }
    }

    public class GetCurrentLocation_Result
    {
        public string Name { get; set; }
        public Nullable<int> DriverId { get; set; }
        public Nullable<double> latitude { get; set; }
        public Nullable<double> Longitude { get; set; }
        public Nullable<System.DateTime> OnLocationDate { get; set; }
        public string Phone { get; set; }
        /// <summary>
        /// A string rather than a bool, so callers must compare it against text values.
        /// </summary>
        public string IsOccupied { get; set; }
        public string WreckerName { get; set; }
        public Nullable<int> WreckerId { get; set; }
    }
}
