/*
 * Sends a tow's state to the CAD system through DLMSWCFServiceClient and waits for CAD's answer,
 * which arrives through the database. CADCall reads the tow's dispatch rows and builds a DLMSData
 * request from each row. It sends a NEWTOW or RELOCTOW event depending on the unit id found, then
 * may send RELOCTOW or CLOSETOW follow-ups according to the unit status CAD reports back.
 * GetCADResponse is the only channel for results: after each AcceptDLMSRequest it polls the CAD
 * response procedure by the returned id and, on success, rereads the dispatch rows for the new
 * unit status and TCN. That status string drives the next step of CADCall's loop.
 */
using log4net;
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Net.Http;
using System.Web.Http;
using DLMSWebAPI.DLMSBiztalkSrv;
using DLMSWebAPI.Models;
using System.Configuration;

namespace DLMSWebAPI.Controllers
{ 
    /// <summary>
    /// Holds no state apart from the logger; each call opens its own entity context and service
    /// client.
    /// </summary>
    class TowModuleCADCall
    {
        /// <summary>
        /// Returns true with no request sent when there are no dispatch rows. Returns false only
        /// when the first request throws, its CAD response fails, or an exception escapes to the
        /// outer catch. Failures of the follow-up requests in the loop are reported only through
        /// errMsg, and the result stays true. TCN comes from the first request's CAD response, or
        /// from the dispatch row when the event is already closed.
        /// </summary>
        internal bool CADCall(VehicleDetails VD, bool UpdateSts, string TowType, int dispatch_type, int nTowReason, out string TCN, out string errMsg)
        {
            errMsg = "";
            TCN = string.Empty;
            // Holds the unit status from the latest GetCADResponse. It stays empty when no first
            // request is sent, in which case the switch below changes nothing.
            string strTowedto = string.Empty;
            // Set to true only when a tow reason in the 19–22/37 group moves to RELOCTOW. This
            // keeps the do loop running so a later "transport" status can still trigger CLOSETOW.
            bool Fstate = false;

            try
            {
                // Stays null if construction throws. The sends below then throw, and their own
                // catch blocks handle it.
                DLMSWebAPI.DLMSBiztalkSrv.DLMSWCFServiceClient DLMSRequest = null;
              

                #region Calling CAD Event

                    try
                    {
                        DLMSRequest = new DLMSBiztalkSrv.DLMSWCFServiceClient();
                        if (DLMSRequest == null)
                        {
                            log.Error("DLMSRequest = new  DLMSWCFServiceClient() failed");
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Error("DLMSBiztalkSrv.DLMSWCFServiceClient instance failed" + ex.Message + ex.StackTrace);
                }

                    // One request object is reused for every send in this call; only
                    // DLMSData.EventTypeCode changes between sends.
                    DLMSBiztalkSrv.DLMSRequest _dlmsRequestObj = new DLMSBiztalkSrv.DLMSRequest();
                    DLMSBiztalkSrv.TowStatus _dlmsTowStatus = new DLMSBiztalkSrv.TowStatus();

                    TALRATOEntities dbContext = new TALRATOEntities();
                    if (dbContext == null)
                        log.Error("dbContext is null");

                //result of stored procedure passed towid as parameter
                    var _dsDispatch = dbContext.Mob_SP_Get_DispatchTow(VD.TowingId);
                    if (_dsDispatch == null)
                        log.Error("_dsDispatch is null");

                    // Holds the unitId of a dispatch row whose UnitStatusName is set, and stays 0
                    // when none is. With several rows, a row without a unit status name keeps the
                    // value from an earlier row.
                    int RESULT = 0;
                    // Each dispatch row runs through the whole send sequence below, so several
                    // rows mean several rounds of CAD requests.
                    foreach (Mob_SP_Get_DispatchTow_Result resultRow in _dsDispatch)
                    {                    
                        if (!string.IsNullOrEmpty(resultRow.UnitStatusName))
                        {
                            RESULT = System.Convert.ToInt32(resultRow.unitId);

                        }


                    // A unitId of 3 or a RECEIVED status ends the call with success and this row's
                    // TCN before anything is sent to CAD.
                    if (RESULT == 3 || resultRow.Status.Equals("RECEIVED"))
                    {
                        errMsg = "Vehicle Received Successfully. Event already in Closed Status.";
                        log.Error(errMsg);
                        TCN = resultRow.TCN;
                        return true;
                    }
                    // Uses the same test as Make below, so Substring never asks for more
                    // characters than the trimmed name has. Example: a trimmed make "ABCDEFGHI" (9
                    // chars) is capped to 5 and sent as "ABCDE".
                    int makelength = (resultRow.Make_Id == 0 || string.IsNullOrEmpty(resultRow.MakeName) ? 0 : resultRow.MakeName.Trim().Length);
                        if (makelength > 5)
                    {
                        makelength = 5;
                    }
                    // Model names are capped the same way at 20 characters; a 25-character model
                    // sends its first 20.
                    int modellength =(resultRow.Model_Id == 0 || string.IsNullOrEmpty(resultRow.ModelName) ? 0 : resultRow.ModelName.Trim().Length);
                    if (modellength > 20)
                    {
                        modellength = 20;
                    }
                //towingid is assigned DName Data Object
                DLMSWebAPI.DLMSBiztalkSrv.DLMSData dName = new DLMSWebAPI.DLMSBiztalkSrv.DLMSData
                        {
                            AddressTowedFrom = string.IsNullOrEmpty(resultRow.Towed_From) ? string.Empty : resultRow.Towed_From,
                            AddressTowedTo = string.IsNullOrEmpty(resultRow.Tow_To) ? string.Empty : resultRow.Tow_To,
                            Comments = string.IsNullOrEmpty(resultRow.comments) ? string.Empty : resultRow.comments,
                            IncidentSubType = string.IsNullOrEmpty(resultRow.cadreason) ? "TRAFIMP" : resultRow.cadreason,
                            Make = (resultRow.Make_Id == 0 || string.IsNullOrEmpty(resultRow.MakeName) ? "" : resultRow.MakeName.Trim().Substring(0, makelength)),
                            Model = (resultRow.Model_Id == 0 || string.IsNullOrEmpty(resultRow.ModelName) ? "" : resultRow.ModelName.Trim().Substring(0, modellength)),
                            Unit = string.IsNullOrEmpty(resultRow.cadunit) ? string.Empty : resultRow.cadunit,
                            VehicleTag = string.IsNullOrEmpty(resultRow.TAG) ? string.Empty : resultRow.TAG,
                            VehicleVIN = string.IsNullOrEmpty(resultRow.VIN) ? string.Empty : resultRow.VIN,
                            VehicleYear= string.IsNullOrEmpty(resultRow.Year) ? "0" : resultRow.Year.ToString(),
                            TowId = VD.TowingId,
                            DispatchType = dispatch_type,
                            StorageStatusId = 1,
                            TCN = string.IsNullOrEmpty(VD.Tcn) ? string.Empty : VD.Tcn,
                            UserId = VD.UserId
                        };
                        _dlmsRequestObj.DLMSData = dName;
                        int eventReqId = 0;
                        // A RESULT of 0 sends NEWTOW and 1 sends RELOCTOW. Any other value sends
                        // no first request and leaves EventTypeCode unset, so the loop below exits
                        // on its first comparison.
                        if (RESULT == 0)  // New Tow event
                        {
                            dName.EventTypeCode = "NEWTOW";
                        }

                        if (RESULT == 1) // Relocated Tow event
                        {
                            dName.EventTypeCode = "RELOCTOW";
                        }
                        if (RESULT == 0 || RESULT == 1)
                        {
                            _dlmsRequestObj.DLMSData = dName;
                            try
                            {
                                // The service returns a positive reference id on acceptance. A
                                // zero or negative id skips the response wait and reaches the loop
                                // with strTowedto still empty.
                                eventReqId = DLMSRequest.AcceptDLMSRequest(_dlmsRequestObj);
                                log.Info("DLMSRequest.AcceptDLMSRequest(Req) returned refid " + eventReqId);
                            }
                            catch (Exception ex)
                            {
                                log.Error("DLMSRequest.AcceptDLMSRequest failed. " + ex.Message + ex.StackTrace);
                                errMsg = "Error: " + ex.Message + ex.StackTrace;
                                return false;
                            }

                            if (eventReqId > 0)
                            {
                                // Overwrites TCN and strTowedto with what CAD reports; strTowedto
                                // picks the follow-up event below.
                                if (!GetCADResponse(eventReqId, VD.TowingId, out TCN, out strTowedto, out errMsg))
                                {
                                    log.Error("Error in CAD Response" + errMsg);
                                    return false;
                                }
                            }
                        }

                        // Example for tow reason 20 after a NEWTOW whose response says "assigned":
                        // RELOCTOW is sent with Fstate true. If the next response says
                        // "transport", CLOSETOW is sent and Fstate false ends the loop. If it says
                        // "assigned" again, the code stays RELOCTOW and the break exits. For other
                        // reasons, "assigned" sends one RELOCTOW and stops.
                        do
                        {
                            // Remembered so that an unchanged event code ends the loop instead of
                            // resending the same event.
                            string sentEventCode = dName.EventTypeCode;
                            switch (nTowReason)
                            {
                                // These reasons may chain a relocation into a close. Status
                                // matching is case-insensitive through ToLower.
                                case 19:
                                case 20:
                                case 21:
                                case 22:
                                case 37:
                                    if (strTowedto.ToLower().Equals("assigned"))
                                    {
                                        dName.EventTypeCode = "RELOCTOW";
                                        Fstate = true;
                                    }
                                    if (strTowedto.ToLower().Equals("transport"))
                                    {
                                        dName.EventTypeCode = "CLOSETOW";
                                        Fstate = false;
                                    }
                                    break;
                              
                                // Other reasons relocate at most once. "transport" leaves the code
                                // unchanged here, so nothing more is sent.
                                default:
                                    if (strTowedto.ToLower().Equals("assigned"))
                                    {
                                        dName.EventTypeCode = "RELOCTOW";
                                        Fstate = false;
                                    }
                                    break;
                            }
                            if (dName.EventTypeCode == sentEventCode) // the unit status asks for no new event
                                break;

                            _dlmsRequestObj.DLMSData = dName;
                            try
                            {
                                int cadLogId = 0;
                                cadLogId = DLMSRequest.AcceptDLMSRequest(_dlmsRequestObj);

                                if (cadLogId > 0)
                                {
                                    string response;
                                    // The TCN lands in response and is not used further.
                                    // strTowedto is refreshed so the next pass sees CAD's new unit
                                    // status.
                                    if (GetCADResponse(cadLogId, VD.TowingId, out response, out strTowedto, out errMsg))
                                    {
                                        if (_dlmsRequestObj.DLMSData.EventTypeCode == "RELOCTOW")
                                        {
                                            errMsg = "Vehicle Transported Successfully. Event Updated in CAD.";
                                            log.Info(errMsg);
                                        }

                                        if (_dlmsRequestObj.DLMSData.EventTypeCode == "UPDATECLOSETOW")
                                        {
                                            errMsg = "Vehicle Received Successfully. Event Updated and Closed in CAD.";
                                            log.Error(errMsg);
                                        }
                                        else if (_dlmsRequestObj.DLMSData.EventTypeCode == "CLOSETOW")
                                        {
                                            errMsg = "Vehicle Received Successfully. Event Closed in CAD.";
                                            log.Error(errMsg);
                                        }

                                    }
                                    else
                                    {
                                        // Clearing Fstate stops the loop after a failed response.
                                        // The method still returns true, with the failure text in
                                        // errMsg.
                                        Fstate = false;
                                        if (_dlmsRequestObj.DLMSData.EventTypeCode == "RELOCTOW")
                                        {
                                            errMsg = "Vehicle Transport failed in CAD.";
                                            log.Error(errMsg + " CadLogId: " + cadLogId.ToString());
                                        }
                                        if (_dlmsRequestObj.DLMSData.EventTypeCode == "UPDATECLOSETOW")
                                        {
                                            errMsg = "Vehicle Received Successfully. Event not Updated and Closed in CAD. Error: " + errMsg;
                                            log.Error(errMsg + " CadLogId: " + cadLogId.ToString());
                                        }
                                        else if (_dlmsRequestObj.DLMSData.EventTypeCode == "CLOSETOW")
                                        {
                                            errMsg = "Vehicle Received Successfully. Event not Closed in CAD. Error: " + errMsg;
                                            log.Error(errMsg + " CadLogId: " + cadLogId.ToString());
                                        }

                                    }

                                }
                                else
                                {
                                    // A non-positive id means the request was not accepted; the
                                    // loop ends without waiting for a response.
                                    Fstate = false;
                                    errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                                    log.Error(errMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                Fstate = false;
                                errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                                log.Error(errMsg + ex.Message + ex.StackTrace);
                            }


                        } while (Fstate);


                    }
                    // Reached after every dispatch row is processed, or at once when there are
                    // none.
                    return true;
                
                    #endregion
            }
                catch (Exception ex)
                {
                // Catches exceptions the inner handlers don't, such as from the dispatch procedure
                // or from building DLMSData.
                errMsg = "Vehicle Received Successfully and Error in CAD Request. Try again Later";
                log.Error(errMsg + ex.Message + ex.StackTrace);

                return false;

                }


        }
            /// <summary>
            /// Polls for the CAD outcome of one request and returns true only when a response row's
            /// StatusCode contains SUCCESS. In that case TCN and UnitStatus come from rereading the
            /// tow's dispatch rows. Any other status text is returned in errMsg.
            /// </summary>
            private bool GetCADResponse(int RefId,int towid, out string TCN, out string UnitStatus, out string errMsg)
            {



            bool bRes = false;
                TCN = string.Empty;
                UnitStatus = string.Empty;
                errMsg = string.Empty;

                TALRATOEntities dbContext = new TALRATOEntities();
                if (dbContext == null)
                    log.Error("dbContext is null");

                int cntr = 0;
                // Each poll sleeps 1.1 s first, so the default of 9 polls waits about 9.9 s in
                // total.
                int cntr_max = 9;  // Number of seconds CAD dame delay will be encountered
                try
                {
                    // TryParse writes 0 when the setting is missing or non-numeric, so 9 must be
                    // set again. A value of 0 or less still allows one poll, because the loop test
                    // comes after the body.
                    if (!int.TryParse(ConfigurationManager.AppSettings.Get("CADResponseMaxRetry"), out cntr_max))
                        cntr_max = 9;
                }
                catch (Exception ex)
                {
                    log.Warn("Web.config does not contain app setting: CADResponseMaxRetry. Defaulting to max 9 retries for reading cad response.");
                    cntr_max = 9;
                }

                do
                {
                    try
                    {
                        cntr++;

                        // The wait comes before the read to give CAD time to write its response
                        // for RefId.
                        System.Threading.Thread.Sleep(1100);

                    
                    var cadresult = dbContext.Mob_CAD_Get_CADResponse(RefId).ToList();

                    log.Error("after dbcontext");
                    log.Error(cadresult.ToString());
                    if (cadresult == null)
                        {
                            log.Info("dbContext.Mob_CAD_Get_CADResponse returned null for CADLogId: " + RefId.ToString() + ", retry count:" + cntr.ToString());
                            continue;
                        }


                        // In a do-while, continue jumps to the cntr < cntr_max test, so an empty
                        // result just starts the next poll.
                        if (cadresult.Count == 0)
                        {
                            log.Info("CADResponse not yet available in DB for RefId:" + RefId.ToString() + ", retry count:" + cntr.ToString());
                            continue;
                        }


                        foreach (var resultRow in cadresult)
                        {
                        log.Error("inside foreach");
                        // Any row with a status code ends polling by pushing cntr past cntr_max.
                        // With several rows, the last one decides bRes and errMsg.
                        if (resultRow.StatusCode.Length > 0)
                            {
                                cntr = cntr_max + 1;
                                if (resultRow.StatusCode.Trim().ToUpper().Contains("SUCCESS"))
                                {
                                // UnitStatus ends as the last dispatch row's value, while TCN
                                // comes from the last row with a non-empty status.
                                var result = dbContext.Mob_SP_Get_DispatchTow(towid);
                                foreach (Mob_SP_Get_DispatchTow_Result resultRow2 in result)
                                {
                                    UnitStatus = System.Convert.ToString(resultRow2.UnitStatusName) ?? string.Empty;

                                    if (!string.IsNullOrEmpty(UnitStatus))
                                    {
                                        TCN = resultRow2.TCN;

                                    }
                                }
                                        
                                        bRes = true;

                                    }


                                else
                                {
                                    errMsg = resultRow.StatusCode;
                                    log.Error("CAD Event failed: " + resultRow.StatusCode);
                                    bRes = false;
                                }
                                
                            }
                        }

                        // Reached only when this poll returned rows, since null and empty results
                        // continue past it. The timeout text is therefore set only when rows on
                        // the final poll carried no status code.
                        if (cntr == cntr_max)
                        {
                            errMsg = "CAD did not respond after " + cntr_max + " retries. Please retry";
                            log.Error(errMsg);
                            bRes = false;

                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception ends only the current poll; polling continues until cntr
                        // reaches cntr_max. errMsg keeps this message unless a later poll
                        // overwrites it.
                        errMsg = ex.Message;
                        log.Error(ex.Message + ex.StackTrace);
                        bRes = false;
                    }
                } while (cntr < cntr_max);

                return bRes;


            }
       

        /// <summary>
        /// Entries from this class are logged under the ApplicationAuthenticationHandler logger
        /// name, because that type is passed to GetLogger.
        /// </summary>
        ILog log = LogManager.GetLogger(typeof(ApplicationAuthenticationHandler));
    }
}
