namespace DLMSWebAPI
{
    public partial class AuctionDates
    {
        public int AuctionId { get; set; }
        public string AuctionDate { get; set; }
    }
}
