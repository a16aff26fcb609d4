/*
 * Carries one record of towing, vehicle and storage details as plain properties with no logic.
 * Only Towing_Id is a non-nullable int; the two status and record ids are nullable ints, and every
 * other field, including the dates and the Is_Blocked and Hold_Released flags, is a string.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetTowedCitizen_Result
    {
        public int Towing_Id { get; set; }
        public string Phone { get; set; }
        public string Line2 { get; set; }
        public Nullable<int> StorageStatusId { get; set; }
        public Nullable<int> RecordTypeId { get; set; }
        public string LicStateName { get; set; }
        public string Vin { get; set; }
        public string LicensePlate { get; set; }
        public string TowedDate { get; set; }
        public string ReceivedDate { get; set; }
        public string ReleasedDate { get; set; }
        public string StorageLocation { get; set; }
        public string StorageStatus { get; set; }
        public string StorageLotAddress { get; set; }
        public string towed_Street_name { get; set; }
        public string Is_Blocked { get; set; }
        public string Hold_Released { get; set; }
        /// <summary>
        /// MaskedVin is set separately from Vin; nothing in this class derives one from the other.
        /// </summary>
        public string MaskedVin { get; set; }
    }
}
