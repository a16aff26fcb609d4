namespace DLMSWebAPI.Models
{
    public class Auction_Schedule
    {
        public int TowingId { get; set; }
        public string SaleNum { get; set; }
        public string TCN { get; set; }
        public string Vin { get; set; }
        public string Tag { get; set; }
        public string State { get; set; }
        public string Year { get; set; }
        public string Make { get; set; }
        public string Model { get; set; }
        public string SpaceName { get; set; }
        public int ConditionId { get; set; }

        public Auction_Schedule(int towingId, string saleNum, string tcn, string vin, string tag, string state, string year,
            string make, string model, string spaceName, int conditionId)
        {
            TowingId = towingId;
            SaleNum = saleNum;
            TCN = tcn;
            Vin = vin;
            Tag = tag;
            State = state;
            Year = year;
            Make = make;
            Model = model;
            SpaceName = spaceName;
            ConditionId = conditionId;
        }
    }
}
