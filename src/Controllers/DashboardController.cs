using System.Linq;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// API Controller for Operations related to Towing Details
    /// </summary>
    public class DashboardController : ApiController
    {

        /// <summary>
        /// For getting Dispatch Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchDetails")]
        [HttpGet]
        public GetDispatchSummary_Result GetDispatchDetails()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetDispatchSummary_Result ObjDisp = Lst.GetDispatchSummary().FirstOrDefault();

            return ObjDisp;
        }

        /// <summary>
        /// For getting Towing Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [Route("GetTowingDetails")]
        [HttpGet]
        public GetTowingSummary1_Result GetTowingDetails()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetTowingSummary1_Result ObjToing = Lst.GetTowingSummary1().FirstOrDefault();

            return ObjToing;
        }

        /// <summary>
        /// For getting Released Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("GetReleasedDetails")]
        public GetReleasedSummary1_Result GetReleasedDetails()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetReleasedSummary1_Result ObjRelease = Lst.GetReleasedSummary1().FirstOrDefault();

            return ObjRelease;
        }

        /// <summary>
        /// For getting Auction Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("GetAuctionFeesDetails")]
        public GetAuctionFeesSummary1_Result GetAuctionFeesDetails()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetAuctionFeesSummary1_Result ObjAtn = Lst.GetAuctionFeesSummary1().FirstOrDefault();

            return ObjAtn;
        }

        #region Details form Fact Tables

        #region Towing
        /// <summary>
        /// Fetch Towing Details
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchSummaryMonthWise")]
        [HttpGet]
        public GetDispatchSummaryMonthWise_Result GetDispatchSummaryMonthWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetDispatchSummaryMonthWise_Result ObjDisp = Lst.GetDispatchSummaryMonthWise().FirstOrDefault();

            return ObjDisp;
        }

        /// <summary>
        /// Fetch Towing Details
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchSummaryRecentYear")]
        [HttpGet]
        public GetDispatchSummaryRecentYear1_Result GetDispatchSummaryRecentYear()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetDispatchSummaryRecentYear1_Result ObjDisp = Lst.GetDispatchSummaryRecentYear1().FirstOrDefault();

            return ObjDisp;
        }

        /// <summary>
        /// Fetch Towing Details
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetDispatchSummaryTowReasonWise_Result> GetDispatchSummaryTowReasonWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            System.Collections.Generic.List<GetDispatchSummaryTowReasonWise_Result> ObjDisp = Lst.GetDispatchSummaryTowReasonWise().ToList();

            return ObjDisp;
        }
        #endregion

        #region Release

        /// <summary>
        /// Fetch Release Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReleasedSummaryMonthWise")]
        [HttpGet]
        public GetReleasedSummaryMonthWise_Result GetReleasedSummaryMonthWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetReleasedSummaryMonthWise_Result ObjRelease = Lst.GetReleasedSummaryMonthWise().FirstOrDefault();

            return ObjRelease;
        }

        /// <summary>
        /// Fetch Release Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReleasedSummaryRecentYear")]
        [HttpGet]
        public GetReleasedSummaryRecentYear_Result GetReleasedSummaryRecentYear()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetReleasedSummaryRecentYear_Result ObjRelease = Lst.GetReleasedSummaryRecentYear().FirstOrDefault();

            return ObjRelease;
        }

        /// <summary>
        /// Fetch Release Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReleasedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReleasedSummaryTowReasonWise_Result> GetReleasedSummaryTowReasonWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            System.Collections.Generic.List<GetReleasedSummaryTowReasonWise_Result> ObjRelease = Lst.GetReleasedSummaryTowReasonWise().ToList();

            return ObjRelease;
        }
        #endregion

        #region Auction
        /// <summary>
        /// Fetch Auction Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAuctionedSummaryMonthWise")]
        [HttpGet]
        public GetAuctionedSummaryMonthWise_Result GetAuctionedSummaryMonthWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetAuctionedSummaryMonthWise_Result ObjAuctioned = Lst.GetAuctionedSummaryMonthWise().FirstOrDefault();

            return ObjAuctioned;
        }

        /// <summary>
        ///  Fetch Auction Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAuctionedSummaryRecentYear")]
        [HttpGet]
        public GetAuctionedSummaryRecentYear_Result GetAuctionedSummaryRecentYear()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetAuctionedSummaryRecentYear_Result ObjAuctioned = Lst.GetAuctionedSummaryRecentYear().FirstOrDefault();

            return ObjAuctioned;
        }

        /// <summary>
        /// Fetch Auction Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAuctionedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetAuctionedSummaryTowReasonWise_Result> GetAuctionedSummaryTowReasonWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            var ObjAuctioned = Lst.GetAuctionedSummaryTowReasonWise().ToList();

            return ObjAuctioned;
        }
        #endregion

        #region Received

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummaryMonthWise")]
        [HttpGet]
        public GetReceivedSummaryMonthWise_Result GetReceivedSummaryMonthWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetReceivedSummaryMonthWise_Result ObjRecieved = Lst.GetReceivedSummaryMonthWise().FirstOrDefault();

            return ObjRecieved;
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummaryRecentYear")]
        [HttpGet]
        public GetReceivedSummaryRecentYear_Result GetReceivedSummaryRecentYear()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetReceivedSummaryRecentYear_Result ObjRecieved = Lst.GetReceivedSummaryRecentYear().FirstOrDefault();

            return ObjRecieved;
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReceivedSummaryTowReasonWise_Result> GetReceivedSummaryTowReasonWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            System.Collections.Generic.List<GetReceivedSummaryTowReasonWise_Result> ObjRecieved = Lst.GetReceivedSummaryTowReasonWise().ToList();

            return ObjRecieved;
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummarySectionWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReceivedSummarySectionWise_Result> GetReceivedSummarySectionWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            System.Collections.Generic.List<GetReceivedSummarySectionWise_Result> ObjRecieved = Lst.GetReceivedSummarySectionWise().ToList();

            return ObjRecieved;
        }
        #endregion

        #region Fees
        /// <summary>
        /// Fetch Fees Details 
        /// </summary>
        /// <returns></returns>
        [Route("GetFeesSummaryMonthWise")]
        [HttpGet]
        public GetFeesSummaryMonthWise_Result GetFeesSummaryMonthWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetFeesSummaryMonthWise_Result ObjFees = Lst.GetFeesSummaryMonthWise().FirstOrDefault();

            return ObjFees;
        }

        /// <summary>
        /// Fetch Fees Details 
        /// </summary>
        /// <returns></returns>
        [Route("GetFeesSummaryRecentYear")]
        [HttpGet]
        public GetFeesSummaryRecentYear_Result GetFeesSummaryRecentYear()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            GetFeesSummaryRecentYear_Result ObjFees = Lst.GetFeesSummaryRecentYear().FirstOrDefault();

            return ObjFees;
        }

        /// <summary>
        /// Fetch Fees Details 
        /// </summary>
        /// <returns></returns>
        [Route("GetFeesSummaryFeeTypeWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetFeesSummaryFeeTypeWise_Result> GetFeesSummaryFeeTypeWise()
        {
            TALRATOEntities Lst = new TALRATOEntities();

            System.Collections.Generic.List<GetFeesSummaryFeeTypeWise_Result> ObjFees = Lst.GetFeesSummaryFeeTypeWise().ToList();

            return ObjFees;
        }
        #endregion

        #endregion
    }
}
