namespace DLMSWebAPI.Models
{
    public class AuctionAdvDate
    {
        public int? scheduleId { get; set; }
        public string advDate { get; set; }
        public string storageId { get; set; }
        public int? towingId { get; set; }
    }
}
