namespace DLMSWebAPI.Models
{
    public class Auction_Dates
    {
        public int AuctionId { get; set; }
        public string AuctionDate { get; set; }

        public Auction_Dates(int auctionId, string auctionDate)
        {
            AuctionId = auctionId;
            AuctionDate = auctionDate;
        }
    }
}
