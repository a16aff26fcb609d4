/*
 * Pairs an auction id with its date, which is held as text.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace DLMSWebAPI
{
    public class Mob_Select_Auction_Dates_Result
    {
        public string Auction_Date { get; set; }

        public int Auction_Id { get; set; }
    }
}
