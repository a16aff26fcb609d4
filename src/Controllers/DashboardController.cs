/*
 * Exposes read-only dashboard statistics over HTTP, one GET action per database summary function
 * import. Each action creates its own TALRATOEntities context, calls one function and returns its
 * rows without changing them. The summary, month-wise and recent-year actions return only the
 * first row through FirstOrDefault, which is null when the function yields nothing. The
 * tow-reason-, section- and fee-type-wise actions return every row as a list. The actions share no
 * state, so they can be called in any order.
 */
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
            // A fresh context on every request; nothing is cached between calls, so each request
            // runs the database function again.
            TALRATOEntities Lst = new TALRATOEntities();

            // FirstOrDefault reads only one row: if the function returns three rows, the second
            // and third are dropped, and with none the response body is null.
            return Lst.GetDispatchSummary().FirstOrDefault();
        }

        /// <summary>
        /// For getting Towing Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [Route("GetTowingDetails")]
        [HttpGet]
        public GetTowingSummary1_Result GetTowingDetails()
        {
            // Follows the same single-row pattern as the dispatch summary, reading the towing
            // summary function instead.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetTowingSummary1().FirstOrDefault();
        }

        /// <summary>
        /// For getting Released Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("GetReleasedDetails")]
        public GetReleasedSummary1_Result GetReleasedDetails()
        {
            // A null return here means the released summary function produced no row, so clients
            // must handle an empty body.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReleasedSummary1().FirstOrDefault();
        }

        /// <summary>
        /// For getting Auction Details - Count and Expense
        /// </summary>
        /// <returns></returns>
        [HttpGet]
        [Route("GetAuctionFeesDetails")]
        public GetAuctionFeesSummary1_Result GetAuctionFeesDetails()
        {
            // Auction fee totals, again one row or null from the function's result set.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetAuctionFeesSummary1().FirstOrDefault();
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
            // Only the first month-wise row is returned; any further rows from the function are
            // ignored.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetDispatchSummaryMonthWise().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Towing Details
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchSummaryRecentYear")]
        [HttpGet]
        public GetDispatchSummaryRecentYear1_Result GetDispatchSummaryRecentYear()
        {
            // Calls the function import whose name ends in 1; renaming that import changes both
            // this call and the action's return type.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetDispatchSummaryRecentYear1().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Towing Details
        /// </summary>
        /// <returns></returns>
        [Route("GetDispatchSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetDispatchSummaryTowReasonWise_Result> GetDispatchSummaryTowReasonWise()
        {
            // ToList reads every tow-reason row into memory before returning, so an empty result
            // gives an empty list rather than null.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetDispatchSummaryTowReasonWise().ToList();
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
            // Released figures by month, limited to the first row the function returns.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReleasedSummaryMonthWise().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Release Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReleasedSummaryRecentYear")]
        [HttpGet]
        public GetReleasedSummaryRecentYear_Result GetReleasedSummaryRecentYear()
        {
            // Uses the same one-row-or-null rule as the other recent-year actions.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReleasedSummaryRecentYear().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Release Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReleasedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReleasedSummaryTowReasonWise_Result> GetReleasedSummaryTowReasonWise()
        {
            // Returns all release rows grouped by tow reason, one list element per row the
            // function yields.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReleasedSummaryTowReasonWise().ToList();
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
            // Auction figures by month; a function that returns no rows makes this action answer
            // with null.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetAuctionedSummaryMonthWise().FirstOrDefault();
        }

        /// <summary>
        ///  Fetch Auction Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAuctionedSummaryRecentYear")]
        [HttpGet]
        public GetAuctionedSummaryRecentYear_Result GetAuctionedSummaryRecentYear()
        {
            // Only the first recent-year auction row is kept.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetAuctionedSummaryRecentYear().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Auction Details
        /// </summary>
        /// <returns></returns>
        [Route("GetAuctionedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetAuctionedSummaryTowReasonWise_Result> GetAuctionedSummaryTowReasonWise()
        {
            // Lists auction rows by tow reason; the list is fully read while this context is still
            // in scope.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetAuctionedSummaryTowReasonWise().ToList();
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
            // Received figures by month, returned as a single row or null.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReceivedSummaryMonthWise().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummaryRecentYear")]
        [HttpGet]
        public GetReceivedSummaryRecentYear_Result GetReceivedSummaryRecentYear()
        {
            // Returns the first recent-year received row; later rows, if any, are discarded.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReceivedSummaryRecentYear().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummaryTowReasonWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReceivedSummaryTowReasonWise_Result> GetReceivedSummaryTowReasonWise()
        {
            // Received rows by tow reason, each returned as one list element.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReceivedSummaryTowReasonWise().ToList();
        }

        /// <summary>
        /// Fetch Received Details
        /// </summary>
        /// <returns></returns>
        [Route("GetReceivedSummarySectionWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetReceivedSummarySectionWise_Result> GetReceivedSummarySectionWise()
        {
            // Received rows grouped by section; unlike the single-row actions, this one never
            // returns null, only a possibly empty list.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetReceivedSummarySectionWise().ToList();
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
            // Fee figures by month, one row or null.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetFeesSummaryMonthWise().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Fees Details 
        /// </summary>
        /// <returns></returns>
        [Route("GetFeesSummaryRecentYear")]
        [HttpGet]
        public GetFeesSummaryRecentYear_Result GetFeesSummaryRecentYear()
        {
            // The recent-year fee summary follows the same first-row rule.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetFeesSummaryRecentYear().FirstOrDefault();
        }

        /// <summary>
        /// Fetch Fees Details 
        /// </summary>
        /// <returns></returns>
        [Route("GetFeesSummaryFeeTypeWise")]
        [HttpGet]
        public System.Collections.Generic.List<GetFeesSummaryFeeTypeWise_Result> GetFeesSummaryFeeTypeWise()
        {
            // Fee rows split by fee type, all returned in the order the function yields them.
            TALRATOEntities Lst = new TALRATOEntities();

            return Lst.GetFeesSummaryFeeTypeWise().ToList();
        }
        #endregion

        #endregion
    }
}
