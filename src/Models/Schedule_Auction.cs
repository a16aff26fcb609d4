namespace DLMSWebAPI.Models
{
    public class Schedule_Auction
    {
        public int? AuctionId { get; set; }
        public int? TowingId { get; set; }
        public string AuctionDate { get; set; }
        public string SaleNum { get; set; }
        public int? UserId { get; set; }
        public int? ConditionId { get; set; }
    }
}
