/*
 * Carries one auction detail record combining vehicle, schedule, bidder, title and fee fields as
 * settable properties with no logic of its own.
 */
namespace DLMSWebAPI
{
    using System;
    
    public partial class Select_Auction_Details_DC_New_Result
    {
        public string VEHICLE_VINNUM { get; set; }
        public Nullable<int> TOWING_ID { get; set; }
        /// <summary>
        /// SCHEDULE_ID, RT_STATE_ID and conditionId are non-nullable ints, so they read as 0 when a
        /// value was never set.
        /// </summary>
        public int SCHEDULE_ID { get; set; }
        public Nullable<int> BUYER_ID { get; set; }
        public Nullable<int> BIDDER_ID { get; set; }
        /// <summary>
        /// Money values are nullable decimals, so any fee calculation must decide how a null bid,
        /// fee or discount is treated.
        /// </summary>
        public Nullable<decimal> BID_AMOUNT { get; set; }
        public Nullable<decimal> PERCENTAGE_FEE { get; set; }
        public Nullable<decimal> FEE_DISCOUNT { get; set; }
        public Nullable<int> CREATED_BY { get; set; }
        public Nullable<int> MODIFIED_BY { get; set; }
        /// <summary>
        /// AUCTION_DATE is a typed nullable date, while advertisement_date further down is kept as
        /// a plain string.
        /// </summary>
        public Nullable<System.DateTime> AUCTION_DATE { get; set; }
        public string TCN { get; set; }
        public string SALE_NUM { get; set; }
        public string YEAR_OF_MAKE { get; set; }
        public string MAKE_DESC { get; set; }
        public string MOD_DESC { get; set; }
        public string BIDDER_NAME { get; set; }
        public string TITLE_TO { get; set; }
        public string ALTTITLE { get; set; }
        public string RT_PHONE_NO { get; set; }
        public string ZIP { get; set; }
        public string RT_ADDRESS { get; set; }
        public string RT_CITY { get; set; }
        public int RT_STATE_ID { get; set; }
        public Nullable<int> AUCTION_DETAILS_ID { get; set; }
        public string BIDDER_NUM { get; set; }
        public Nullable<int> STORAGE_STATUS_ID { get; set; }
        /// <summary>
        /// IsEAuction is nullable, so null is distinct from false.
        /// </summary>
        public Nullable<bool> IsEAuction { get; set; }
        public string ConditionName { get; set; }
        public int conditionId { get; set; }
        public string Bidder_Address { get; set; }
        public string advertisement_date { get; set; }
    }
}
