/*
 * Carries one auction entry for a vehicle, with bid and fee amounts, bidder and title details, the
 * RT_ address and phone fields, and condition, as settable properties with no logic or validation
 * between them.
 */
namespace DLMSWebAPI
{
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Metadata.Edm;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    
    public class MobSelectAuctionDetails_Result
    {

        public string VEHICLE_VINNUM { get; set; }

        public Nullable<int> TOWING_ID { get; set; }

        /// <summary>
        /// SCHEDULE_ID, RT_STATE_ID and conditionId are non-nullable ints, so they read as 0 when
        /// never set, while most other ids here are nullable and stay null.
        /// </summary>
        public int SCHEDULE_ID { get; set; }

        public Nullable<int> BUYER_ID { get; set; }

        public Nullable<int> BIDDER_ID { get; set; }

        /// <summary>
        /// Bid amount, percentage fee and fee discount are nullable decimals; no arithmetic or
        /// range check between them happens here, so a caller computing a total must handle null
        /// for each.
        /// </summary>
        public Nullable<decimal> BID_AMOUNT { get; set; }

        public Nullable<decimal> PERCENTAGE_FEE { get; set; }

        public Nullable<decimal> FEE_DISCOUNT { get; set; }

        public Nullable<int> CREATED_BY { get; set; }

        public Nullable<int> MODIFIED_BY { get; set; }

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
        /// IsEAuction is a nullable bool, so it has three states: true, false and unset.
        /// </summary>
        public Nullable<bool> IsEAuction { get; set; }

        public string ConditionName { get; set; }

        public int conditionId { get; set; }

        public string Bidder_Address { get; set; }

        public string advertisement_date { get; set; }

    }

}
