namespace DLMSWebAPI.Models
{
    public class SelectAuctionDetails
    {
        public int? Towing_Id { get; set; }
        public int? Bidder_Id { get; set; }
        public int? Storage_Status_Id { get; set; }
        public string Advertisement_Date { get; set; }
        public string Bidder_Name { get; set; }
        public decimal? Bid_Amount { get; set; }
        public string TCN { get; set; }
        public string Vin { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }

        public SelectAuctionDetails(int? towingId, int? bidderId, int? storageStatusId, string advertisementDate, string bidderName,
            decimal? bidAmount, string tcn, string vin, string year, string make)
        {
            Towing_Id = towingId;
            Bidder_Id = bidderId;
            Storage_Status_Id = storageStatusId;
            Advertisement_Date = advertisementDate;
            Bidder_Name = bidderName;
            Bid_Amount = bidAmount;
            TCN = tcn;
            Vin = vin;
            Year = year;
            Make = make;
        }
    }
}
