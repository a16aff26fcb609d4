namespace DLMSWebAPI.Models
{
    public class SaveAuctionBidder
    {
        public int? schedule_Id { get; set; }
        public int? towing_Id { get; set; }
        public string first_Name { get; set; }
        public string last_Name { get; set; }
        public string middle_Name { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zip { get; set; }
        public string driver_License { get; set; }
        public string phone_Number { get; set; }
        public string address { get; set; }
        public string address1 { get; set; }
        public string emailAddress { get; set; }
        public int? created_By { get; set; }
        public decimal? bid_Amount { get; set; }
        public int? bidder_Id { get; set; }
    }
}
