/*
 * Exposes auction operations as authorized Web API endpoints, and each one opens a new
 * TALRATOEntities context and calls one stored-procedure function import. Read endpoints map the
 * result rows one by one into model objects and rethrow any failure. Write endpoints return a
 * Status built from the procedure's output parameters and turn any exception into Status(0,
 * message). Saving a bidder and rescheduling an auction also look up the vehicle and push its
 * storage status to a second database through TOWSEntities. A failure in that second step replaces
 * the first call's status, even though the first call has already run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization.Json;
using System.Data.Entity.Core.Objects;
using ValidateInputAttribute = System.Web.Mvc.ValidateInputAttribute;
using Microsoft.Reporting.WebForms;

using System.Collections;
using DLMSWebAPI.Models;


namespace DLMSWebAPI.Controllers
{
    public class AuctionController : ApiController
    {
        /// <summary>
        /// Both query values go straight to the procedure, so a null schedule_Id is passed through
        /// as a null parameter rather than rejected here.
        /// </summary>
        [Route("api/Auction/SelectAuctionDetails"), HttpGet, Authorize, ValidateInput(true)]
        public IEnumerable<SelectAuctionDetails> SelectAuctionDetails(int? schedule_Id, string storageId)
        {
            List<SelectAuctionDetails> e = new List<SelectAuctionDetails>();

            try
            {
                AuctionDetail get = new AuctionDetail();
                TALRATOEntities dbContext = new TALRATOEntities();

                // ToList runs the procedure and buffers every row before mapping, so any database
                // error is raised inside this try.
                List<MobSelectAuctionDetails_Result> data = dbContext.MobSelectAuctionDetails(schedule_Id, storageId).ToList();
                foreach (MobSelectAuctionDetails_Result sg in data)
                {
                    e.Add(new SelectAuctionDetails(sg.TOWING_ID, sg.BIDDER_ID, sg.STORAGE_STATUS_ID, sg.advertisement_date, sg.BIDDER_NAME, sg.BID_AMOUNT, sg.TCN, sg.VEHICLE_VINNUM, sg.YEAR_OF_MAKE, sg.MAKE_DESC));
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                // The exception is rethrown unchanged, so a failed read reaches the caller as an
                // error rather than as an empty list.
                throw;
            }

            return e;
        }

        [Route("api/Auction/SaveAuctionAdvDate"), Authorize, ValidateInput(true), HttpPost]
        public Status SaveAuctionAdvDate([Required (AllowEmptyStrings = false)]AuctionAdvDate ad)
        {
            Status r = null;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                // The output parameter named ErrorLine supplies the status code and ErrorMessage
                // supplies the text, and the function import fills both when the procedure
                // returns.
                ObjectParameter Result = new ObjectParameter("ErrorLine", typeof(int));
                ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                dbContext.SaveAuctionAdvDate(ad.scheduleId, ad.advDate, ad.storageId, ad.towingId, Result, ErrorMessage);
                // Convert.ToInt32 turns a null output into 0 and Convert.ToString turns null into
                // an empty string, so an unset result reads like the code 0 used by the catch
                // below.
                r = new Status(Convert.ToInt32(Result.Value), Convert.ToString(ErrorMessage.Value));
            }
            catch (Exception ex)
            {
                // Any exception becomes code 0 with the exception text instead of an error
                // response, including the NullReferenceException raised when no body is bound to
                // ad.
                r = new Status(0, ex.Message.ToString());
            }

            return r;
        }

        [Route("api/Auction/CheckBidderExists"), HttpGet, Authorize, ValidateInput(true)]
        public IEnumerable<CheckBidders> CheckBidderExists(string driver_License)
        {
            List<CheckBidders> e = new List<CheckBidders>();

            try
            {
                AuctionDetail get = new AuctionDetail();
                TALRATOEntities dbContext = new TALRATOEntities();

                // Only the driver licence filter is supplied, and the other five procedure
                // arguments are passed as null.
                List<Check_Bidder_Exists_Result> data = dbContext.Check_Bidder_Exists(driver_License, null, null, null, null, null).ToList();
                foreach (Check_Bidder_Exists_Result sg in data)
                {
                    // Is_Blocked is carried into the result, so the caller can tell that an
                    // existing bidder is blocked, not just that the bidder exists.
                    e.Add(new CheckBidders(sg.Bidder_ID, sg.First_Name, sg.Last_Name, sg.City, sg.State, sg.Zip, sg.Driver_License, sg.Phone_Number,sg.Address,sg.Address1,
                        sg.EmailAddress,sg.Is_Blocked));
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                throw;
            }

            return e;
        }

        [Route("api/Auction/SaveAuctionBidder"), Authorize, ValidateInput(true), HttpPost]
        public Status SaveAuctionBidder( [Required (AllowEmptyStrings = false)] SaveAuctionBidder ab)
        {
            Status r = null;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                ObjectParameter Result = new ObjectParameter("ErrorLine", typeof(int));
                ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                dbContext.SaveAuctionBidder(ab.schedule_Id, ab.towing_Id, ab.first_Name, ab.last_Name, ab.middle_Name,ab.city, ab.state, ab.zip, ab.driver_License, ab.phone_Number, ab.address,ab.address1, ab.emailAddress, ab.created_By, ab.bid_Amount,
                    ab.bidder_Id,Result, ErrorMessage);
                // This status is returned only if the follow-up towing update below does not
                // throw.
                r = new Status(Convert.ToInt32(Result.Value), Convert.ToString(ErrorMessage.Value));

                //Update Awaiting Payment - TMS Online
                try
                {
                    TALRATOEntities vehicleContext = new TALRATOEntities();

                    // FirstOrDefault takes the first detail row for the towing id, and when there
                    // is none the second database is left untouched.
                    MobGetVehicleDetail_Result vehicle = vehicleContext.MobGetVehicleDetail(ab.towing_Id).FirstOrDefault();

                    if (vehicle != null)
                    {
                        TOWSEntities towsdb = new TOWSEntities();
                        // Sends the vehicle's current storage status and released date, together
                        // with a fixed 1, to the towing database through a separate TOWSEntities
                        // context.
                        towsdb.UpdateTowingStatus(ab.towing_Id, vehicle.Storage_Status_Id, 1, vehicle.ReleasedDate);
                    }
                }
                catch (Exception)
                { 
                    // Rethrowing hands the error to the outer catch. For example, if the save
                    // yields (1, "") and UpdateTowingStatus then fails, the caller receives (0,
                    // that error's message), even though SaveAuctionBidder has already run.
                    throw;
                }
            }
            catch (Exception ex)
            {
                r = new Status(0, ex.Message.ToString());
            }

            return r;
        }

        [Route("api/Auction/RevertReasonList"), HttpGet, Authorize, ValidateInput(true)]
        public IEnumerable<RevertReasonList> RevertReasonList()
        {
            List<RevertReasonList> e = new List<RevertReasonList>();
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();

                // Takes no filter, so every row the procedure returns becomes an id and
                // description pair.
                List<Select_RevertReason_List_Result> data = dbContext.Select_RevertReason_List().ToList();

                foreach (Select_RevertReason_List_Result sg in data)
                {
                    e.Add(new RevertReasonList(sg.Reason_Id, sg.Reason_Desc));
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                throw;
            }

            return e;
        }

        [Route("api/Auction/GetRevertAuctionDates"), HttpGet,Authorize, ValidateInput(true)]
        public IEnumerable<RevertAuctionDates> GetRevertAuctionDates(string auctionDate)
        {
            List<RevertAuctionDates> e = new List<RevertAuctionDates>();
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();

                // auctionDate is passed on as the raw query string, and its format is left for the
                // procedure to interpret.
                List<GetRevertAuctionDates_Result> data = dbContext.GetRevertAuctionDates(auctionDate).ToList();

                foreach (GetRevertAuctionDates_Result sg in data)
                {
                    e.Add(new RevertAuctionDates(sg.Auction_Date, sg.Auction_Id));
                }
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                throw;
            }

            return e;
        }

        [Route("api/Auction/CloseAuction"), Authorize, ValidateInput(true), HttpPost]
        public Status CloseAuction([Required (AllowEmptyStrings=false)] int? auction_Id)
        {
            Status r = null;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                // These output names use underscores, unlike the other calls in this controller,
                // and must match the parameters that SPCloseAuctionNew declares.
                ObjectParameter Result = new ObjectParameter("Error_Line", typeof(int));
                ObjectParameter ErrorMessage = new ObjectParameter("Error_Message", typeof(string));
                dbContext.SPCloseAuctionNew(auction_Id, Result, ErrorMessage);
                // A null auction_Id is not stopped by the Required attribute at this point and
                // reaches the procedure as null.
                r = new Status(Convert.ToInt32(Result.Value), Convert.ToString(ErrorMessage.Value));
            }
            catch (Exception ex)
            {
                r = new Status(0, ex.Message.ToString());
            }

            return r;
        }

        [Route("api/Auction/RescheduleAuction"), Authorize, ValidateInput(true), HttpPost]
        public Status RescheduleAuction([Required (AllowEmptyStrings=false)]RescheduleAuction rs)
        {
            Status r = null;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                // The AId output becomes the status code, while the message is fixed at "Success".
                // A null AId therefore gives code 0 with "Success", which differs from the catch's
                // code 0 only by its text.
                ObjectParameter Result = new ObjectParameter("AId", typeof(int));
                dbContext.Revert_Auction(rs.towing_Id, rs.schedule_Id, rs.reason_Id, rs.created_By, rs.reason, rs.bidder_Id,rs.nextSchedule_Id, Result);
                // This success status is returned only if the towing update below does not throw.
                r = new Status(Convert.ToInt32(Result.Value), "Success");

                //Update Awaiting Payment - TMS Online
                try
                {
                    TALRATOEntities vehicleContext = new TALRATOEntities();

                    // Uses its own context for the lookup, so the vehicle details are read after
                    // Revert_Auction has already executed.
                    MobGetVehicleDetail_Result vehicle = vehicleContext.MobGetVehicleDetail(rs.towing_Id).FirstOrDefault();

                    if (vehicle!=null) {

                        TOWSEntities towsdb = new TOWSEntities();
                        towsdb.UpdateTowingStatus(rs.towing_Id, vehicle.Storage_Status_Id, 1, vehicle.ReleasedDate);
                    
                    }
                
                }
                catch (Exception)
                {
                    // As in SaveAuctionBidder, a towing-update failure reaches the outer catch and
                    // replaces the status set above with code 0.
                    throw;
                }

            }
            catch (Exception ex)
            {
                r = new Status(0, ex.Message.ToString());
            }

            return r;
        }

        [Route("api/Auction/MoveVehicle"), Authorize, ValidateInput(true), HttpPost]
        public Status MoveVehicle([Required (AllowEmptyStrings=false)]MoveVehicle rs)
        {
            Status r = null;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                ObjectParameter Result = new ObjectParameter("ErrorLine", typeof(int));
                ObjectParameter ErrorMessage = new ObjectParameter("ErrorMessage", typeof(string));
                // Passes both the current and the next schedule id, but unlike RescheduleAuction
                // no towing status update follows.
                dbContext.Move_Vehicle(rs.towing_Id, rs.schedule_Id ,rs.created_By, rs.nextSchedule_Id, Result, ErrorMessage);
                // Same output conversion as the other writes, so a null ErrorLine becomes code 0
                // and a null message becomes an empty string.
                r = new Status(Convert.ToInt32(Result.Value), Convert.ToString(ErrorMessage.Value));
            }
            catch (Exception ex)
            {
                r = new Status(0, ex.Message.ToString());
            }

            return r;
        }
    }

    /// <summary>
    /// Lists auction dates through an action named GET marked only with HttpGet, without the Route
    /// or Authorize attributes used on AuctionController.
    /// </summary>
    public class AuctionDatesController : ApiController
    {
        [HttpGet]
        public IEnumerable<Auction_Dates> GET()
        {
            List<Auction_Dates> e = new List<Auction_Dates>();

            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                // The function import returns AuctionDates rows, which are buffered by ToList
                // before mapping.
                List<AuctionDates> data = dbContext.FI_AuctionDates().ToList();

                foreach (AuctionDates sg in data)
                {
                    // Each row is copied into an Auction_Dates pair of id and date in procedure
                    // order, with no sorting or filtering here.
                    e.Add(new Auction_Dates(sg.AuctionId, sg.AuctionDate));
                }
            }
            catch (Exception)
            {
                // Rethrows unchanged, so a database failure surfaces as an error instead of an
                // empty list.
                throw;
            }

            return e;
        }
    }
}
