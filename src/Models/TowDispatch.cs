/*
 * Describes one tow dispatch as a flat set of auto-properties with no logic: vehicle, locations,
 * company and units, officer, times and status. With no constructor, unset ints read 0 and unset
 * strings and nullables read null.
 */
namespace DLMSWebAPI.Models
{
    using System;
    
    public class TowDispatch
    {
        public int DispatchId { get; set; }
        public string OperaterName { get; set; }
        public int Tow_Reason_Id { get; set; }
        public int Special_Event_Id { get; set; }
        public string Tag { get; set; }
        public string Vin { get; set; }
        public int Year { get; set; }
        public int Make { get; set; }
        public int Model { get; set; }
        public int Color { get; set; }
        public string Tow_From { get; set; }
        public string Tow_To { get; set; }
        public int Storage_Lot { get; set; }
        /// <summary>
        /// The dispatch times are nullable DateTime, so a missing arrival or departure stays null
        /// instead of defaulting to DateTime.MinValue.
        /// </summary>
        public Nullable<System.DateTime> Dispatch_Arrival_Date_Time { get; set; }
        public Nullable<System.DateTime> Dispatch_Depart_Date_Time { get; set; }
        public int UserId { get; set; }
        public int Dispatch_Type { get; set; }
        public int UnitNo { get; set; }
        public int CraneType { get; set; }
        public string ViolationInfo { get; set; }
        public string Comments { get; set; }
        public int State { get; set; }
        public string Towed_To_Location { get; set; }
        public string Tcn { get; set; }
        public int Operater_Id { get; set; }
        public string TicketNum { get; set; }
        public int UnitId { get; set; }
        public int WreckerId { get; set; }
        public int WreckerUnitId { get; set; }
        /// <summary>
        /// Coordinates are kept as strings, so nothing here checks that they are numeric or within
        /// range.
        /// </summary>
        public string TowedFromLat { get; set; }
        public string TowedFromLong { get; set; }
        public string TowedToLat { get; set; }
        public string TowedToLong { get; set; }
        public int RotationalType { get; set; }
        public string TowCompanyName { get; set; }
        public string TowReason { get; set; }
        public int TowingId { get; set; }
        public Nullable<System.DateTime> Dispatch_Accept_Date_Time { get; set; }
        public Nullable<System.DateTime> requestDateTime { get; set; }
        public string unit { get; set; }
        public string officerName { get; set; }
        public string officerBadge { get; set; }
        /// <summary>
        /// Unlike the plain int ids above, these two are nullable, so an absent wrecker type or
        /// destination id is null rather than 0.
        /// </summary>
        public Nullable<int> wreckerypeId { get; set; }
        public Nullable<int> towToId { get; set; }
        public string towToOther { get; set; }
        /// <summary>
        /// Created_Date is text while the dispatch times are DateTime values, so moving a value
        /// between them needs parsing or formatting.
        /// </summary>
        public string Created_Date { get; set; }
        public string UserName { get; set; }
        public Nullable<int> StatusId { get; set; }
        public string event_Id { get; set; }
        public string crash_Id { get; set; }
        public string case_Id { get; set; }
    }
}
