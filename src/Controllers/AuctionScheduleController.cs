/*
 * Serves auction data over HTTP by calling stored-procedure wrappers on a TALRATOEntities context
 * created per request. GET lists scheduled vehicles for an auction, POST saves a batch of schedule
 * rows, GETAuctionDetails returns the sale and bidder record for one tow, and VehicleCondition
 * lists condition values. GET and POST report failures and empty results inside a normal response
 * body: list rows carry -2 for no data or missing input and -1 for a caught exception, and POST
 * returns a Status of 1 or 0. GETAuctionDetails and VehicleCondition let exceptions reach Web API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Data.Entity.Core;
using System.Web.Security;
using System.Web.Security.AntiXss;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;
using System.Collections;

namespace DLMSWebAPI.Controllers
{
    public class AuctionScheduleController : ApiController
    {
        /// <summary>
        /// Returns one Auction_Schedule per row from FI_Auction_Schedule for the auction and
        /// storage ids, or a single placeholder row. A placeholder puts its message in the second
        /// constructor slot, which holds SaleNum for real rows. Its id is -2 when there are no rows
        /// or no AuctionId, and -1 when an exception was caught, with the message prefixed by the
        /// exception kind. Example: a null AuctionId gives one row (-2, "Failure: Wrong input
        /// Format.", empty strings, 0).
        /// </summary>
        [System.Web.Mvc.ValidateInput(true)]
        [HttpGet]
        public IEnumerable<DLMSWebAPI.Models.Auction_Schedule> GET([Required]
        [Display(Description = "Get Auction Details", ShortName = "Get Auction Details")]
        [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        int? AuctionId,string StorageIds)
        {
            string UserName = HttpContext.Current.User.Identity.Name;
            // The list is created before the try so every catch block can add its error row to it
            // and return it.
            List<DLMSWebAPI.Models.Auction_Schedule> SAL = new List<DLMSWebAPI.Models.Auction_Schedule>();
            try
            {
                if (AuctionId.HasValue)
                {
                    // The id is HTML-encoded and scanned for markup or letter characters. On any
                    // match no query runs and the list comes back empty, with no placeholder row.
                    string strAuctionId = AntiXssEncoder.HtmlEncode(Convert.ToString(AuctionId), false).ToString();
                    Regex rgxAuctionId = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection matchAuctionId = rgxAuctionId.Matches(strAuctionId);
                    if (matchAuctionId.Count == 0)
                    {
                        TALRATOEntities dle = new TALRATOEntities();
                        // ToList runs the procedure here, inside the try, so database errors reach
                        // the catch blocks below.
                        List<AuctionSchedule> SA = dle.FI_Auction_Schedule(AuctionId, StorageIds).ToList();
                        if (SA.Count > 0)
                        {
                            foreach (var item in SA)
                                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(item.TowingId, item.SaleNum, item.TCN,
                                    item.Vin, item.Tag, item.State, item.Year, item.Make, item.Model, item.SpaceName, item.ConditionId));
                        }
                        else
                        {
                            // A query with no rows still returns one element: Towing id -2, with
                            // "No Record Found" in the SaleNum slot.
                            SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-2, "No Record Found", "", "", "", "", "", "", "", "", 0));
                        }
                    }
                }
                else
                {
                    SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-2, "Failure: Wrong input Format.", "", "", "", "", "", "", "", "",0));
                }
                return SAL;
            }
            catch (ApplicationException err1)
            {
                // The catch clauses go from most specific to least, so each exception kind gets
                // its own prefix and anything else falls to the general Exception clause. Each
                // clause returns HTTP 200 with a -1 row.
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "Non-Fatal Error: " + err1.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
            catch (HttpRequestException err2)
            {
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "HttpRequest Error: " + err2.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
            catch (System.Web.Http.HttpResponseException err3)
            {
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "HttpResponse Error: " + err3.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
            catch (FormatException err4)
            {
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "Wrong Format Error: " + err4.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
            catch (EntityException err5)
            {
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "Database Error: " + err5.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
            catch (Exception err6)
            {
                SAL.Add(new DLMSWebAPI.Models.Auction_Schedule(-1, "Error: " + err6.Message, "", "", "", "", "", "", "", "",0));
                return SAL;
            }
        }

        /// <summary>
        /// Saves each Schedule_Auction in the list through FI_SaveAuctionSchedule and reports the
        /// outcome as Status 1 "Success" or 0 with a message. Only the first item's SaleNum is
        /// encoded and checked for markup characters. A match, or an empty list, returns 0 with
        /// "Failure: Wrong input Format." and does not touch the database.
        /// </summary>
        [HttpPost]
        public Status POST([Required(AllowEmptyStrings = false)]  
        List<DLMSWebAPI.Models.Schedule_Auction> SA)
        {
            Status stt = null;

            if (SA.Count > 0)
            {
                var currSA = new DLMSWebAPI.Models.Schedule_Auction();
                string strProduct = AntiXssEncoder.HtmlEncode(SA[0].SaleNum.ToString(), false).ToString();
                Regex rgxProduct = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                MatchCollection matchProduct = rgxProduct.Matches(strProduct);
                if (matchProduct.Count == 0)
                {
                    TALRATOEntities dle = new TALRATOEntities();
                    try
                    {
                        // Items are saved one call at a time in list order. When a later call
                        // throws, the earlier items have already been sent to the database, yet
                        // the response still reports failure.
                        foreach (var item in SA)
                        {
                            dle.FI_SaveAuctionSchedule(item.AuctionId, item.TowingId, item.AuctionDate, item.SaleNum, item.UserId, item.ConditionId);  
                        }
                        stt = new Status(1, "Success");
                    }
                    catch (ApplicationException err1)
                    {
                        stt = new Status(0, "Non-Fatal Error: " + err1.Message);
                    }
                    catch (HttpRequestException err2)
                    {
                        stt = new Status(0, "HttpRequest Error: " + err2.Message);
                    }
                    catch (System.Web.Http.HttpResponseException err3)
                    {
                        stt = new Status(0, "HttpResponse Error: " + err3.Message);
                    }
                    catch (FormatException err4)
                    {
                        stt = new Status(0, "Wrong Format Error: " + err4.Message);
                    }
                    catch (EntityException err5)
                    {
                        stt = new Status(0, "Database Error: " + err5.Message);
                    }
                    catch (Exception)
                    {
                        // Unlike the other clauses, this general case drops the exception message
                        // and returns just "Failure".
                        stt = new Status(0, "Failure");
                    }
                }
                else
                {
                    stt = new Status(0, "Failure: Wrong input Format.");
                }
            }
            else
            {
                stt = new Status(0, "Failure: Wrong input Format.");
            }
            return stt;
        }


  /// <summary>
  /// Returns a one-element list for the tow. The element is either the mapped
  /// Mob_Select_Towing_Auction_Details row or a placeholder with Towing_Id -2, zero amounts and
  /// empty strings. SingleOrDefault throws when the procedure returns more than one row, and every
  /// exception is rethrown to Web API instead of becoming a placeholder.
  /// </summary>
  [HttpGet]
        public IEnumerable<DLMSWebAPI.Models.AuctionDetail> GETAuctionDetails([Required]
        [Display(Description = "Get Towing Id", ShortName = "Get Towing Id")]
        [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        int? TowingId)
        {
            List<DLMSWebAPI.Models.AuctionDetail> SAL = new List<DLMSWebAPI.Models.AuctionDetail>();
            try
            {
                var currSA = new DLMSWebAPI.Models.AuctionDetail();
                TALRATOEntities dle = new TALRATOEntities();
                Mob_Select_Towing_Auction_Details_Result SA = dle.Mob_Select_Towing_Auction_Details(TowingId).SingleOrDefault();
                if (SA != null)
                {
                    currSA.Towing_Id = SA.Towing_Id;
                    currSA.Bidder_Id = SA.Bidder_Id;
                    currSA.Id = SA.Id;
                    currSA.Schedule_Id = SA.Schedule_Id;
                    currSA.Bid_Amount = SA.Bid_Amount;
                    currSA.Sale_Price = SA.Sale_Price;
                    currSA.Percentage_Fee = SA.Percentage_Fee;
                    currSA.Sale_Num = SA.Sale_Num;
                    currSA.Bidder_Name = SA.Bidder_Name;
                    currSA.TCN = SA.TCN;
                    currSA.Auction_Date = SA.Auction_Date;
                    currSA.RT_DL_No = SA.RT_DL_No;
                    currSA.RT_State_Id = SA.RT_State_Id;
                    currSA.Storage_Status = SA.Storage_Status;
                    currSA.StateCode = SA.State_Code;
                    currSA.IsSalvage = SA.IsSalvage;
                    SAL.Add(currSA);
                }
                else
                {
                    // StateCode and IsSalvage are not set on this placeholder and keep the
                    // defaults AuctionDetail gives them.
                    currSA.Towing_Id = -2;
                    currSA.Bidder_Id = 0;
                    currSA.Id = 0;
                    currSA.Schedule_Id =0;
                    currSA.Bid_Amount = 0;
                    currSA.Sale_Price =0;
                    currSA.Percentage_Fee = 0;
                    currSA.Sale_Num = "";
                    currSA.Bidder_Name = "";
                    currSA.TCN = "";
                    currSA.Auction_Date = "";
                    currSA.RT_DL_No = "";
                    currSA.RT_State_Id =0;
                    currSA.Storage_Status = 0;
                    SAL.Add(currSA);
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
                throw;
            }
            return SAL;
        }


        /// <summary>
        /// Lists vehicle condition values from GetCondition. ToList copies the rows out while the
        /// context is still open, because the using block disposes the context on return.
        /// </summary>
        [HttpGet]        
        public List<GetCondition_Result> VehicleCondition()
        {
            using (TALRATOEntities dle = new TALRATOEntities())
            {
                return dle.GetCondition().ToList();
            }
        }


    }
}
