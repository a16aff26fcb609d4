/*
 * Exposes HTTP endpoints that create, read and update tow dispatch records. Each action hands its
 * request model to a stored-procedure function import on a fresh TALRATOEntities context and
 * shapes the procedure's output parameters or result rows into a response object. Output
 * parameters are read only after the procedure call returns. Write endpoints report failure inside
 * the response, either as a model carrying zero or -1 with a failure text or as a 500 status,
 * while the read endpoints let exceptions propagate. WTSaveNewTow also renders the saved record id
 * as a barcode image through a private helper and stores it with a second procedure.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Security.AntiXss;
using System.Web;
using System.Web.Hosting;
using System.Web.Http;
using ValidateInputAttribute = System.Web.Mvc.ValidateInputAttribute;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Web API controller whose actions share no state except the logger; every action opens its
    /// own database context.
    /// </summary>
    public class DispatchController : ApiController
    {
        /// <summary>
        /// Used only by the api/Request/SaveDispatchStatus action, which logs entry and exception
        /// details.
        /// </summary>
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(DispatchController));

        #region POST
        /// <summary>
        /// Saves a dispatch after screening its id, optionally notifies the CAD service, and
        /// returns ids and the new TCN taken from the procedure's output parameters.
        /// </summary>
        [ValidateInput(true)]
        [HttpPost]
        public DispatchStatus POST([Required(AllowEmptyStrings = false)] TowDispatch td)
        {
            // Stays null when the id check below finds a match, so the caller then receives a null
            // result and nothing is saved.
            DispatchStatus outMode = null;
            string cadS = string.Empty;
            try
            {
                // The id is HTML-encoded first, so any special character surfaces in the encoded
                // text; for example "a<b" becomes "a&lt;b", which contains & and ; and so is
                // matched by the pattern below.
                string cleanString = AntiXssEncoder.HtmlEncode(td.DispatchId.ToString(), false);
                System.Text.RegularExpressions.Regex notWordChars = new System.Text.RegularExpressions.Regex(@"[<>{}\[\];\&]", System.Text.RegularExpressions.RegexOptions.Compiled | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                System.Text.RegularExpressions.MatchCollection matches = notWordChars.Matches(cleanString);
                // Only input with no matching character reaches the database; otherwise the method
                // falls through and returns null.
                if (matches.Count == 0)
                {
                    TALRATOEntities db = new TALRATOEntities();
                    int? Year = null, make = null, model = null, color = null, storge = null;

                    // Zero in the request means "not supplied" and is sent to the procedure as
                    // NULL; for example Year 0 becomes null while Year 2015 is passed unchanged.
                    if (td.Year == 0) Year = null; else Year = td.Year;
                    if (td.Make == 0) make = null; else make = td.Make;
                    if (td.Model == 0) model = null; else model = td.Model;
                    if (td.Color == 0) color = null; else color = td.Color;
                    if (td.Storage_Lot == 0) storge = null; else storge = td.Storage_Lot;


                    // Output parameters filled by FI_SaveDispatch; Aid decides success, and
                    // Towing_Id is also needed by the CAD call below, so they must be read after
                    // the save.
                    var Aid = new ObjectParameter("AId", typeof(int));
                    var Towing_Id = new ObjectParameter("Towing_Id", typeof(int));
                    var NewTCN = new ObjectParameter("NewTCN", typeof(string));
                    var AssignedWreckerId = new ObjectParameter("AssignedWreckerId", typeof(string));

                    // Arguments are positional and must follow the function import's parameter
                    // order; the literal 0, null, 2 and "" values fill fixed slots, and td.State
                    // is passed in two positions.
                    db.FI_SaveDispatch(td.DispatchId, td.WreckerId, td.OperaterName, td.Tow_Reason_Id, td.Special_Event_Id, td.Tag, td.State, td.Vin, Year, make, model, color, 0, td.Tow_From, td.Tow_To, storge, td.Dispatch_Arrival_Date_Time, td.Dispatch_Depart_Date_Time, 0, td.UserId, td.UserId, null, null, 2, "", td.UnitNo, td.CraneType, td.RotationalType, "", td.ViolationInfo, td.Comments, td.Towed_To_Location, td.State, td.Tcn, td.Operater_Id, td.TicketNum, td.WreckerUnitId, td.TowedFromLat, td.TowedFromLong, td.Dispatch_Accept_Date_Time, td.requestDateTime, td.unit, td.officerName, td.officerBadge, td.wreckerypeId, td.towToId, td.towToOther, td.event_Id, td.crash_Id, td.case_Id, Aid, Towing_Id, NewTCN, AssignedWreckerId);
                    // The external CAD call runs only when the Version app setting is exactly
                    // "Prod" (case-sensitive); a missing key or any other value skips it and uses
                    // "success".
                    if (Convert.ToString(ConfigurationManager.AppSettings.Get("Version")) == "Prod")
                    {
                        CADCall objCAD = new CADCall();
                        VehicleDetails objV = new VehicleDetails();
                        objV.ColorId = td.Color;
                        objV.LicenseStateId = td.State;
                        objV.MakeId = td.Make;
                        objV.ModelId = td.Model;
                        objV.StorageId = td.Storage_Lot;
                        objV.Tag = td.Tag;
                        objV.Tcn = null;
                        objV.TowedFrom = td.Tow_From;
                        objV.Vin = td.Vin;
                        // Unlike the nulling above, Year is sent here as text, so an unset year
                        // goes out as "0".
                        objV.Year = td.Year.ToString();
                        objV.UserId = td.Operater_Id;
                        // Comes from the save's output parameter, which is why this block runs
                        // after FI_SaveDispatch.
                        objV.TowingId = Convert.ToInt32(Towing_Id.Value);
                        cadS = objCAD.CADServiceCall(objV, true);
                    }
                    else
                        cadS = "success";

                    outMode = new DispatchStatus(1, cadS, 0, "", 0);

                    // The result depends only on Aid; for example Aid 12 and Towing_Id 40 give
                    // DispatchStatus(12, "Success", 40, the new TCN, the wrecker id).
                    // AssignedWreckerId is a string output converted to int, so a non-numeric
                    // value throws and ends in the catch.
                    if (Convert.ToInt32(Aid.Value) > 0)
                        outMode = new DispatchStatus(Convert.ToInt32(Aid.Value), "Success", Convert.ToInt32(Towing_Id.Value), Convert.ToString(NewTCN.Value), Convert.ToInt32(AssignedWreckerId.Value));
                    else
                        outMode = new DispatchStatus(0, "Failure", 0, "", 0);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the CAD call that runs after the save, yields
                // a Failure status with zero ids.
                outMode = new DispatchStatus(0, "Failure", 0, "", 0);
            }
            return outMode;
        }
        #endregion        
        #region "GET"
        /// <summary>
        /// Returns the dispatches the FI_SP_Select_Dispatch procedure yields for the given id and
        /// user, mapping each row into a TowDispatch.
        /// </summary>
        public IEnumerable<TowDispatch> Get(int id, int UserId)
        {
            List<TowDispatch> tDispatch = new List<TowDispatch>();
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                // ToList runs the procedure once and materializes every row before mapping.
                List<SP_Select_Dispatch_Result> lstDispatch = db.FI_SP_Select_Dispatch(id, UserId).ToList();
                if (lstDispatch.Count > 0)
                {
                    TowDispatch td;
                    foreach (SP_Select_Dispatch_Result obj in lstDispatch)
                    {
                        td = new TowDispatch();
                        td.DispatchId = obj.Dispatch_Id;
                        td.OperaterName = obj.Operater_Name;
                        td.Tow_Reason_Id = Convert.ToInt32(obj.Tow_Reason_Id);
                        td.Special_Event_Id = Convert.ToInt32(obj.Special_Event_Id);
                        td.Tag = obj.Tag_No;
                        td.Vin = obj.Vin_Num;
                        // Null lookup ids become 0, the reverse of POST, which turns 0 into NULL.
                        td.Year = obj.Year == null ? 0 : Convert.ToInt32(obj.Year);
                        td.Make = obj.Make == null ? 0 : Convert.ToInt32(obj.Make);
                        td.Model = obj.Model == null ? 0 : Convert.ToInt32(obj.Model);
                        td.Color = obj.Color == null ? 0 : Convert.ToInt32((obj.Color));
                        td.Tow_From = obj.Tow_From;
                        td.Tow_To = obj.Tow_To;
                        td.Storage_Lot = obj.Storage_Lot_Id;
                        // Arrival time arrives as text; null or empty leaves the model default,
                        // and anything else is parsed with Convert.ToDateTime, so unparseable text
                        // throws and propagates.
                        if (obj.Dispatch_Arrival_Date_Time != "" && obj.Dispatch_Arrival_Date_Time != null)
                        {
                            td.Dispatch_Arrival_Date_Time = Convert.ToDateTime(Convert.ToString(obj.Dispatch_Arrival_Date_Time));
                        }
                        if (obj.Dispatch_Depart_Date_Time != null)
                        {
                            td.Dispatch_Depart_Date_Time = obj.Dispatch_Depart_Date_Time;
                        }
                        td.UserId = Convert.ToInt32(obj.Created_By);
                        td.Dispatch_Type = obj.Dispatch_Type_Id == null ? 0 : Convert.ToInt32(obj.Dispatch_Type_Id);
                        // UnitNo and UnitId below are both filled from WreckerUnitId.
                        td.UnitNo = obj.WreckerUnitId == null ? 0 : Convert.ToInt32(obj.WreckerUnitId);
                        td.CraneType = obj.Crane_Type_Id == null ? 0 : Convert.ToInt32(obj.Crane_Type_Id);
                        td.ViolationInfo = obj.Violation_Info;
                        td.Comments = obj.Comments;
                        td.State = obj.License_State == null ? 0 : Convert.ToInt32(obj.License_State);
                        td.Towed_To_Location = obj.Tow_To;
                        td.Tcn = obj.TCN;
                        td.Operater_Id = obj.Crane_Operater_Id == null ? 0 : Convert.ToInt32(obj.Crane_Operater_Id);
                        td.TicketNum = obj.TicketNumber;
                        td.UnitId = obj.WreckerUnitId == null ? 0 : Convert.ToInt32(obj.WreckerUnitId);
                        td.TowCompanyName = obj.Wrecker_Name;
                        td.TowReason = obj.TowReason;
                        td.TowingId = Convert.ToInt32(obj.Towing_Id);
                        if (obj.AcceptDateTime != null)
                        {
                            td.Dispatch_Accept_Date_Time = obj.AcceptDateTime;
                        }
                        // "R" maps to 0, while "M" and every other value, including null, map to
                        // -2.
                        if (obj.TowRotationType == "M") td.RotationalType = -2;
                        else if (obj.TowRotationType == "R") td.RotationalType = 0;
                        else td.RotationalType = -2;


                        td.requestDateTime = obj.RequestDateTime;
                        td.unit = obj.Unit;
                        td.officerName = obj.Officer_Name;
                        td.officerBadge = obj.OfficerBadge;
                        td.wreckerypeId = obj.WreckerTypeId;
                        td.towToId = obj.TowedTo;
                        td.towToOther = obj.TowedToOtherLoc;
                        td.Created_Date = Convert.ToString(obj.Created_Date);
                        td.StatusId = obj.StatusId;
                        td.UserName = obj.UserName;
                        td.event_Id = obj.Event_Id;
                        td.crash_Id = obj.Crash_Id;
                        td.case_Id = obj.Case_Id;
                        tDispatch.Add(td);

                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is rethrown, so a partly built list is never returned to the
                // caller.
                tDispatch.Clear();
                throw;
            }
            return tDispatch;

        }
        #endregion

        /// <summary>
        /// Reads the rejection reasons as id/text pairs; with no try block, any database error
        /// propagates to the caller.
        /// </summary>
        public List<MasterData> GetRejectionReason()
        {
            List<MasterData> mat = new List<MasterData>();
            TALRATOEntities db = new TALRATOEntities();
            foreach (GetRejectionReason_Result reason in db.GetRejectionReason())
                mat.Add(new MasterData(reason.Id, reason.Reason));
            return mat;
        }



        /// <summary>
        /// Records a status change for one dispatch id, with the date and the modifying user.
        /// </summary>
        [ValidateInput(true)]
        [HttpPost]
        [Authorize]
        [Route("api/Dispatch/SaveDispatchStatus")]
        public HttpResponseMessage SaveDispatchStatus([Required(AllowEmptyStrings = false)] SaveDispatchStatus ds)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            MessageResponse outMode = new MessageResponse();
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                db.SaveDispatchStatus(ds.dispatchId, ds.statusId, ds.date, ds.ModifiedBy);
                outMode.ErrorLine = 0;
                outMode.ErrorMessage = "Success";
                response = this.Request.CreateResponse(HttpStatusCode.OK, outMode);
            }
            catch (Exception ex)
            {
                // Failures still return HTTP 200, so clients must check ErrorLine: 0 means saved,
                // -1 means the call threw.
                outMode.ErrorLine = -1;
                outMode.ErrorMessage = "Failure";
                response = this.Request.CreateResponse(HttpStatusCode.OK, outMode);
            }
            return response;
        }

        [ValidateInput(true)]
        [HttpGet]
        [Authorize]
        [Route("api/Dispatch/GetDispatchTimings")]
        public IEnumerable<DispatchTimings> GetDispatchTimings([Required(AllowEmptyStrings = false)] int? dispatchId)
        {
            List<DispatchTimings> tDispatch = new List<DispatchTimings>();
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                var lstDispatch = db.GetDispatchTimings(dispatchId);

                foreach (var item in lstDispatch)
                {
                    // Constructor order is accepted, arrival, departure, then request date.
                    tDispatch.Add(new DispatchTimings(item.AcceptedDate, item.ArrivalDate, item.DepartureDate, item.RequestDate));
                }
            }
            catch (Exception ex)
            {
                tDispatch.Clear();
                throw;
            }
            return tDispatch;

        }

        [ValidateInput(true)]
        [HttpGet]
        [Authorize]
        [Route("api/Dispatch/GetWreckerType")]
        public IEnumerable<GetWreckerType> GetWreckerType()
        {
            List<GetWreckerType> tDispatch = new List<GetWreckerType>();
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                var lstDispatch = db.GetWreckerType();

                foreach (var item in lstDispatch)
                {
                    tDispatch.Add(new GetWreckerType(item.WreckerTypeId, item.Description));
                }
            }
            catch (Exception ex)
            {
                tDispatch.Clear();
                throw;
            }
            return tDispatch;

        }

        [ValidateInput(true)]
        [HttpGet]
        [Authorize]
        [Route("api/Dispatch/GetTowedTo")]
        public IEnumerable<GetTowedTo> GetTowedTo()
        {
            List<GetTowedTo> tDispatch = new List<GetTowedTo>();
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                var lstDispatch = db.GetTowedTo();

                foreach (var item in lstDispatch)
                {
                    tDispatch.Add(new GetTowedTo(item.TowedToId, item.Description));
                }
            }
            catch (Exception ex)
            {
                tDispatch.Clear();
                throw;
            }
            return tDispatch;

        }


        #region "Save Dispatch Status"
        /// <summary>
        /// Overload on a separate route that updates status by TCN and external id rather than by
        /// dispatch id.
        /// </summary>
        [Route("api/Request/SaveDispatchStatus")]
        [HttpPost]
        [Authorize]
        public HttpResponseMessage SaveDispatchStatus(DispatchStatusObj objd)
        {
            log.Info("Entered api/Request/SaveDispatchStatus");
            DispatchRejectResponse objDispatchStatus = new DispatchRejectResponse();
            try
            {
                TALRATOEntities db = new TALRATOEntities();

                //Output parameters
                var Wrecker = new ObjectParameter("Wrecker", typeof(string));
                var AgencyOut = new ObjectParameter("AgencyOut", typeof(string));
                var TCGuid = new ObjectParameter("TCGuid", typeof(string));
                var SLGuid = new ObjectParameter("SLGuid", typeof(string));
                var RecordId = new ObjectParameter("RecordId", typeof(string));
                var TowedFrom = new ObjectParameter("TowedFrom", typeof(string));
                var Phone = new ObjectParameter("Phone", typeof(string));

                // Seven output parameters are filled by the procedure, but they are copied to the
                // response only for status 5.
                db.SPSaveDispatchStatus(objd.TCN, objd.Status, objd.RejectionReason, objd.ExternalId,
                    Wrecker,
                    AgencyOut,
                    TCGuid,
                    SLGuid,
                    RecordId,
                    TowedFrom,
                    Phone);

                // Status is compared as text, so the check below matches only a status whose
                // string form is exactly "5".
                objDispatchStatus.Status = objd.Status.ToString();
                objDispatchStatus.result = "Success.";

                if (objDispatchStatus.Status == "5")
                {
                    // Wrecker uses ToString, so a null value throws and goes to the catch; the
                    // other outputs use Convert.ToString, which yields an empty string for null.
                    objDispatchStatus.TowCompany = Wrecker.Value.ToString();
                    objDispatchStatus.Agency = Convert.ToString(AgencyOut.Value);
                    objDispatchStatus.TCGuid = Convert.ToString(TCGuid.Value);
                    objDispatchStatus.SLGuid = Convert.ToString(SLGuid.Value);
                    objDispatchStatus.RecordId = Convert.ToString(RecordId.Value);
                    objDispatchStatus.TowedFrom = Convert.ToString(TowedFrom.Value);
                    objDispatchStatus.Phone = Convert.ToString(Phone.Value);
                }
                return this.Request.CreateResponse(HttpStatusCode.OK, objDispatchStatus);
            }
            catch (Exception ex)
            {
                // Failure is signalled by Status "0" with the exception message in result, still
                // under HTTP 200.
                objDispatchStatus.Status = "0";
                objDispatchStatus.result = ex.Message.ToString();
                log.Info("Exception log api/Request/SaveDispatchStatus");
                log.Info(ex.Message);
                log.Info("Exit api/Request/SaveDispatchStatus");
                return this.Request.CreateResponse(HttpStatusCode.OK, objDispatchStatus);
            }
        }
        #endregion

        #region "Save Dispatch Status for tow agency"
        /// <summary>
        /// Route has no api/ prefix; the update is keyed by the agency GUID in the request.
        /// </summary>
        [Route("Dispatch/SaveDispatchStatusByRecord")]
        [HttpPost]
        [ValidateInput(true)]
        public HttpResponseMessage SaveDispatchStatusByRecord(TowDispatchStatusObj objTowCompany)
        {
            TALRATOEntities db = new TALRATOEntities();
            Response objRR = new Response();
            try
            {

                db.SaveDispatchStatusByRecord(objTowCompany.AgencyGuid, objTowCompany.StatusId, objTowCompany.Date);
                objRR.Id = 1;
                objRR.result = "Success";
                return this.Request.CreateResponse(HttpStatusCode.OK, objRR);
            }
            catch (Exception e)
            {
                // Failure returns 500 with a fixed message; the exception details are not sent.
                return this.Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }

        }
        #endregion

        #region "Save TCN Status"
        /// <summary>
        /// Saves vehicle details for a record number; success returns Id 1, and failure returns 500
        /// with -1 as the body.
        /// </summary>
        [Route("api/Dispatch/SaveVehicleInfoDispatch")]
        [HttpPost]
        [Authorize]
        public HttpResponseMessage SaveVehicleInfoDispatch(VehicleInfoDispatchModel objVehInfo)
        {
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                Response objRR = new Response();
                var RequestId = new ObjectParameter("RequestId", typeof(int));

                db.SaveVehicleInfoDispatch(objVehInfo.RecordNum, objVehInfo.LicensePlate, objVehInfo.Vin,objVehInfo.State,
                    objVehInfo.Make, objVehInfo.OtherMake, objVehInfo.Model, objVehInfo.OtherModel,
                    objVehInfo.Year, objVehInfo.TopColor, objVehInfo.SecondColor,objVehInfo.TowCompany,
                    RequestId);
                objRR.Id = 1;
                objRR.result = "Success"; 
                return this.Request.CreateResponse(HttpStatusCode.OK, objRR);
            }
            catch (Exception e)
            {
                return this.Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }
        #endregion

        #region "Save Tow"
        /// <summary>
        /// Creates a tow from names rather than ids, and returns the new record id, towing id and
        /// GUID from the output parameters.
        /// </summary>
        [Route("Dispatch/SaveNewTow")]
        [HttpPost]
        [ValidateInput(true)]
        public SaveNewTowResponse SaveNewTow(NewTow newTow)
        {
            SaveNewTowResponse savetowResponse = null;
            try
            {
                TALRATOEntities db = new TALRATOEntities();

                //Output Parameters
                var DispatchRecordId = new ObjectParameter("DispatchRecordId", typeof(string));
                var TowingId = new ObjectParameter("TowingId", typeof(int));
                var TowGUID = new ObjectParameter("TowGUID", typeof(string));

                int id = db.SaveDispatchTow(newTow.TowCompanyRecordId, newTow.DispatchStatusId, newTow.TowCompanyName, newTow.TowReasonName,
                    newTow.TowLocationTypeName, newTow.WreckerTypeName, newTow.TowedFromLocation, newTow.TowedToName, newTow.ImpoundLotName,
                    newTow.TowedToOtherLoc, newTow.UserName, newTow.UserFirstName, newTow.UserLastName,
                    newTow.UnitNum, newTow.EventNum, newTow.CrashNum, newTow.CaseNum,
                    newTow.OfficerName, newTow.OfficerBadge, newTow.LicensePlate, newTow.VIN,
                    newTow.MakeName, newTow.ModelName, newTow.UnknownMake, newTow.UnknownModel,
                    newTow.TopColorName, newTow.SecondColorName,
                    newTow.TowedFromLat, newTow.TowedFromLong,
                    newTow.DispatchArrivalDateTime, newTow.DispatchDepartDateTime, newTow.AcceptDate, newTow.CreatedDate, newTow.DeleteFlag,
                    newTow.Year, newTow.LicenseStateName, newTow.StateLicNum, newTow.VSFNum,
                    newTow.InitiatedBy, newTow.AgencyName,
                    newTow.TowedToLat, newTow.TowedToLong,
                    newTow.RequesterName, newTow.RequesterEmail, newTow.RequesterPh,
                    newTow.ZoneName,
                    newTow.ExternalId,
                    DispatchRecordId, TowingId, TowGUID);

                // Success is judged by the TowingId output, not by the procedure's return value.
                if (Convert.ToInt32(TowingId.Value) > 0)
                {
                    savetowResponse = new SaveNewTowResponse(Convert.ToString(DispatchRecordId.Value), Convert.ToInt32(TowingId.Value), "Success", Convert.ToString(TowGUID.Value));
                }

                else
                {
                    // "0" and -1 mark a save that ran but produced no towing id.
                    savetowResponse = new SaveNewTowResponse("0", -1, "Failure","");
                }

            }
            catch (Exception e)
            {
                // On an exception the message itself is returned as the status text.
                savetowResponse = new SaveNewTowResponse("0", -1, e.Message,"");

            }
            return savetowResponse;

        }
        #endregion

        #region "Save Tow - Web Tow Co"
        
        /// <summary>
        /// Saves a tow from a web tow company, then tries to store a barcode of the new record id
        /// against the tow.
        /// </summary>
        [Route("Dispatch/WTSaveNewTow")]
        [HttpPost]
        [ValidateInput(true)]
        public WTSaveNewTowResponse WTSaveNewTow(WTNewTow newTow)
        {
            WTSaveNewTowResponse savetowResponse = null;
            try
            {
                TALRATOEntities db = new TALRATOEntities();
                var towId = new ObjectParameter("towId", typeof(int));
                var RecordId = new ObjectParameter("RecordId", typeof(string));

                int TowingId = db.WTSaveTowingDetails(
                                                      newTow.TowingId, newTow.StorageStatusId, newTow.VehicleTypeName, newTow.RecordId,
                                                      newTow.ExternalId, newTow.OfficerName, newTow.UnitNum,
                                                      newTow.Vin, newTow.LicensePlate, newTow.StateName,
                                                      newTow.RegistrationYear, newTow.RegistrationMonth,
                                                      newTow.Year, newTow.MakeName, newTow.ModelName,
                                                      newTow.TopColorName, newTow.SecondColorName,
                                                      newTow.IsStolen, newTow.KeysInVehicle, newTow.Mileage,
                                                      newTow.UserName, newTow.UserFirstName, newTow.UserLastName,
                                                      newTow.TowedFromAddress, newTow.OtherStorage, newTow.StorageLotName,
                                                      newTow.Officer_Badge, newTow.TowTypeName, newTow.TowReasonName, newTow.TowCompanyName,
                                                      newTow.DriverFirstName, newTow.DriverLastName, newTow.StyleName,
                                                      newTow.TowedFromLat, newTow.TowedFromLong, newTow.TowedLocationTypeName,
                                                      newTow.OfficerBadge, newTow.WreckerTypeName, newTow.TowedToName, newTow.TowedToOtherLoc,
                                                      newTow.EventNum, newTow.CrashNum, newTow.CaseNum, newTow.WreckerInvoiceNum,
                                                      newTow.UnknownMake, newTow.UnknownModel, newTow.KeysInVeh,
                                                      newTow.VehicleTowedDateTime, newTow.DeliveryArrivalDateTime, newTow.DeliveryDepartureDateTime,
                                                      newTow.AcceptDateTime, newTow.VehicleReceivedDateTime,
                                                      newTow.StateLicNum, newTow.VSFNum, newTow.ExtraLaborFee,
                                                      newTow.ExtraDistanceFee, newTow.IsMileageExceeds, newTow.IsNotActualMileage,
                                                      newTow.IsSalvage, newTow.IsNonRepairable, newTow.IsFloodDamaged,
                                                      newTow.NotificationDateTime, newTow.NoPlate, newTow.NoVin,
                                                      newTow.TowTruckLicensePlate, newTow.Space, newTow.City,
                                                      newTow.State, newTow.Zip, newTow.WTGUID, towId, RecordId);

                // Read once and reused as both the barcode text and the temporary file name.
                string recordId = Convert.ToString(RecordId.Value);

                // Barcode work happens only after a positive tow id, and the success response is
                // set first.
                if (Convert.ToInt32(towId.Value) > 0)
                {
                    savetowResponse = new WTSaveNewTowResponse(Convert.ToString(RecordId.Value), Convert.ToInt32(towId.Value), "Success");

                    //Generate barcode

                    try
                    {
                        string ImgPath = string.Empty;
                        // BarcodePath is a virtual path mapped to a physical folder; the GIF is
                        // only a temporary file.
                        string configBarCodePath = ConfigurationManager.AppSettings["BarcodePath"];
                        ImgPath = HostingEnvironment.MapPath(configBarCodePath);
                        // Asterisks are the Code 39 start and stop characters that "3 of 9"
                        // barcode fonts expect around the data.
                        Bitmap Image = CreateBarCode("*" + recordId + "*");
                        // Saved to disk, read back as bytes, stored through Save_TCNBarCode, then
                        // deleted; the order matters because the bytes come from the written file.
                        Image.Save(ImgPath + "/" + recordId + ".gif", System.Drawing.Imaging.ImageFormat.Gif);
                        Byte[] bit = File.ReadAllBytes(ImgPath + "/" + recordId + ".gif");
                        // A separate context stores the image after the tow has been saved.
                        TALRATOEntities db1 = new TALRATOEntities();

                        //Save Image BarCode
                        db1.Save_TCNBarCode(Convert.ToInt32(towId.Value), bit);
                        File.Delete(ImgPath + "/" + recordId + ".gif");
                    }
                    catch (Exception e)
                    {

                    }

                }

                else
                {
                    savetowResponse = new WTSaveNewTowResponse("0",-1, "Failure");
                }


            }
            catch (Exception e)
            {
                // Exceptions from the tow save return the exception message with record "0" and id
                // -1.
                savetowResponse = new WTSaveNewTowResponse("0",-1, e.Message);

            }
            return savetowResponse;

        }
        
        #endregion

        #region "Create Barcode"
        /// <summary>
        /// Draws the text black on white in the "Free 3 of 9" font at 60 points and returns a
        /// bitmap sized to fit it; the caller owns the bitmap.
        /// </summary>
        private Bitmap CreateBarCode(string TCN)
        {
            // A 1x1 bitmap exists only to get a Graphics object for measuring the text.
            Bitmap objBitmap = new System.Drawing.Bitmap(1, 1);
            System.Drawing.Font objFont = new System.Drawing.Font("Free 3 of 9", 60, FontStyle.Regular, GraphicsUnit.Point);
            Graphics objGraphics = Graphics.FromImage(objBitmap);
            SizeF objSize = objGraphics.MeasureString(TCN, objFont);
            // A new bitmap of the measured size replaces the measuring one, and a new Graphics is
            // taken from it.
            objBitmap = new Bitmap(objBitmap, objSize.ToSize());
            objGraphics = Graphics.FromImage(objBitmap);
            objGraphics.Clear(System.Drawing.Color.White);
            // Single-bit rendering drops anti-aliasing, so the bars get hard black edges without
            // gray pixels.
            objGraphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SingleBitPerPixel;
            objGraphics.DrawString(TCN, objFont, new SolidBrush(System.Drawing.Color.Black), 0, 0);
            objGraphics.Flush();
            // Font and Graphics are disposed here, and the bitmap is returned undisposed.
            objFont.Dispose();
            objGraphics.Dispose();
            return objBitmap;
        }
        #endregion
    }
}
