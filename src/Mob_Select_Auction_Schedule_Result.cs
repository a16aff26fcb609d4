/*
 * Plain data row for one vehicle in an auction schedule: towing and sale numbers, TCN, VIN, tag
 * and state, year, make, model and colour.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Auction_Schedule_Result
    {
        public int TOWING_ID { get; set; }

        public string SaleNum { get; set; }

        public string TCN { get; set; }

        public string Vin { get; set; }

        public string Tag { get; set; }

        public string State { get; set; }

        public string YEAR { get; set; }

        public string MAKE { get; set; }

        public string Model { get; set; }

        public string COLOR { get; set; }
    }
}
