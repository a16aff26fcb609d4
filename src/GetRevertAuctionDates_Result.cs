/*
 * Carries an int Auction_Id, a nullable closed flag, and a date held both as a string and as a
 * nullable DateTime, set independently.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class GetRevertAuctionDates_Result
    {
        public string Auction_Date { get; set; }
        public int Auction_Id { get; set; }
        public Nullable<bool> Is_Closed { get; set; }
        public Nullable<System.DateTime> Auction_Date1 { get; set; }
    }
}
