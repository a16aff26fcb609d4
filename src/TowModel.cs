namespace DLMSWebAPI
{
    /// <summary>
    /// A tow sent by another system to tow/SaveTowDetails; each value goes to SaveTow as it is.
    /// </summary>
    public class TowModel
    {
        public string LicensePlate { get; set; }
        public int? ReferenceId { get; set; }
        public int? SystemId { get; set; }
        public string StorageStatus { get; set; }
        public string LicState { get; set; }
        public string Vin { get; set; }
        public int? Year { get; set; }
        public string Make { get; set; }
        public string OtherMake { get; set; }
        public string Model { get; set; }
        public string OtherModel { get; set; }
        public string Style { get; set; }
        public string OtherStyle { get; set; }
        public string VehicleType { get; set; }
        public string OtherVehicleType { get; set; }
        public string StorageLot { get; set; }
        public string OtherStorageLot { get; set; }
        public string TowCompany { get; set; }
        public string RecordType { get; set; }
        public string TowedDate { get; set; }
        public string ReceivedDate { get; set; }
        public string ReleasedDate { get; set; }
        public int? TowingId { get; set; }
    }
}
