namespace DLMSWebAPI.Models
{
    public class AuctionDetail
    {
        public int? Towing_Id { get; set; }
        public int? Bidder_Id { get; set; }
        public int Id { get; set; }
        public int? Schedule_Id { get; set; }
        public decimal? Bid_Amount { get; set; }
        public decimal? Sale_Price { get; set; }
        public decimal? Percentage_Fee { get; set; }
        public string Sale_Num { get; set; }
        public string Bidder_Name { get; set; }
        public string TCN { get; set; }
        public string Auction_Date { get; set; }
        public string RT_DL_No { get; set; }
        public int? RT_State_Id { get; set; }
        public int? Storage_Status { get; set; }
        public string StateCode { get; set; }
        public bool IsSalvage { get; set; }
    }
}
