namespace DLMSWebAPI.Models
{
    public class RevertAuctionDates
    {
        public string Auction_Date { get; set; }
        public int Auction_Id { get; set; }

        public RevertAuctionDates(string auctionDate, int auctionId)
        {
            Auction_Date = auctionDate;
            Auction_Id = auctionId;
        }
    }
}
