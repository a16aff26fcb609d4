/*
 * Receives tow records posted by an external tow module, writes each raw payload through a logging
 * stored procedure, then validates it and turns it into a dispatch record. The todlms action
 * checks the required fields and maps text values (state, make, model, color, tow reason, truck
 * type, operator, unit, tow company) to database ids by lookups through other controllers and the
 * entity context. It collects lookup failures into one MessageResp. When everything resolves, it
 * saves the dispatch through a stored procedure and reads back the new towing id. Only when the
 * Version setting is Prod does it send the vehicle to CAD for a TCN.
 */
using DLMSWebAPI.Models;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Web API controller for tow module traffic; only todlms and its PrintCSV helper carry logic,
    /// while Get, Put and Delete keep fixed or empty bodies.
    /// </summary>
    public class TowModuleController : ApiController
    {
        /// <summary>
        /// One log4net logger per controller type, shared by all requests; todlms writes both the
        /// incoming payload and failure messages at error level.
        /// </summary>
        private ILog log = LogManager.GetLogger(typeof(TowModuleController));

        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        public string Get(int id)
        {
            return "value";
        }

        public void Put(int id, [FromBody] string value)
        {
        }

        public void Delete(int id)
        {
        }

        /// <summary>
        /// Runs one request through four stages: raw logging, required-field check, lookups, then
        /// save and CAD call. Any exception from these stages becomes a 500 response with code
        /// 4060, so the caller always gets a MessageResp body. The success and CAD-failure
        /// responses are built into the response variable and returned after the try block; the
        /// validation exits return directly.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage todlms(TowModuleTow tmt)
        {
            HttpResponseMessage response = new HttpResponseMessage();
            MessageResp resp = new MessageResp();
            // Filled only by the CAD call's out parameter; it stays empty on every other path.
            string TCN = string.Empty;
            try
            {
                // Relies on TowModuleTow.ToString for the payload text; a null body makes
                // tmt.ToString throw here, and that lands in the catch as a 500.
                log.Error("Message from TowModule: " + tmt.ToString());

                #region Mandatory Fields Verification

                // Names of missing required fields, each followed by a comma; for example, empty
                // Make and Color give "Make,Color,". The check runs first, but its result is acted
                // on only after the raw data has been logged.
                string mandtFields = string.Empty;
                if (string.IsNullOrEmpty(tmt.Id)) mandtFields += "Id,";
                if (string.IsNullOrEmpty(tmt.TowType)) mandtFields += "TowType,";
                if (string.IsNullOrEmpty(tmt.TowTruckId)) mandtFields += "TowTruckId,";
                if (string.IsNullOrEmpty(tmt.TowReason)) mandtFields += "TowReason,";
                if (string.IsNullOrEmpty(tmt.Make)) mandtFields += "Make,";
                if (string.IsNullOrEmpty(tmt.Color)) mandtFields += "Color,";
                if (string.IsNullOrEmpty(tmt.TowFromLocation)) mandtFields += "TowFromLocation,";
                if (string.IsNullOrEmpty(tmt.TowTruckType)) mandtFields += "TowTruckType,";
                if (string.IsNullOrEmpty(tmt.TowTruckOperatorName)) mandtFields += "TowTruckOperatorName,";

                #endregion Mandatory Fields Verification

                #region Saving TowModule Data to DB

                // This context is used only for the raw log call below; lookups and the dispatch
                // save use a second context created later.
                TALRATOEntities CtextLog = new TALRATOEntities();
                TowModuleDataLog towModData = new TowModuleDataLog();
                towModData.TowModuleDataId = tmt.Id;
                towModData.ArrivalOnSceneDateTime = tmt.ArrivalOnSceneDateTime;
                towModData.Color = tmt.Color;
                towModData.CreateDateTimeFromT = tmt.CreateDateTime;
                towModData.CreatedDate = DateTime.Now;
                towModData.DepartureFromSceneDateTime = tmt.DepartureFromSceneDateTime;
                towModData.LicensePlate = tmt.LicensePlate;
                towModData.LicensePlateState = tmt.LicensePlateState;
                towModData.Make = tmt.Make;
                towModData.Model = tmt.Model;
                towModData.Notes = tmt.Notes;
                towModData.TicketNum = tmt.TicketNum;
                towModData.TowCompany = tmt.TowCompany;
                towModData.TowCompanyAddr = tmt.TowCompanyAddr;
                towModData.TowEventComments = tmt.TowEventComments;
                towModData.TowEventType = tmt.TowEventType;
                towModData.TowFromLocation = tmt.TowFromLocation;
                towModData.TowFromLocationGPS = tmt.TowFromLocationGPS;
                towModData.TowReason = tmt.TowReason;
                towModData.TowToDateTime = tmt.TowToDateTime;
                towModData.TowToLocation = tmt.TowToLocation;
                towModData.TowToLocationGPS = tmt.TowToLocationGPS;
                towModData.TowTruckId = tmt.TowTruckId;
                towModData.TowTruckOperatorName = tmt.TowTruckOperatorName;
                towModData.TowTruckType = tmt.TowTruckType;
                towModData.TowType = tmt.TowType;
                towModData.VIN = tmt.VIN;
                towModData.ViolationDesc = tmt.ViolationDesc;
                towModData.Year = tmt.Year;

                // Runs before any validation, so every payload is recorded, including ones that
                // are then rejected. Values are passed as received strings, not as resolved ids,
                // and DateTime.Now is taken at call time.
                CtextLog.SaveTowModuleDataLog(DateTime.Now, towModData.TowModuleDataId, towModData.TowEventType, towModData.TowType, towModData.TowTruckId, towModData.TicketNum, towModData.ViolationDesc, towModData.TowEventComments, towModData.TowReason, towModData.VIN, towModData.LicensePlate, towModData.LicensePlateState, towModData.Make, towModData.Color, towModData.Model, towModData.Year, towModData.TowFromLocation, towModData.TowFromLocationGPS, towModData.TowTruckType, towModData.TowTruckOperatorName, towModData.TowCompany, towModData.TowCompanyAddr, towModData.TowToLocation, towModData.TowToLocationGPS, towModData.ArrivalOnSceneDateTime, towModData.DepartureFromSceneDateTime, towModData.TowToDateTime, towModData.Notes, towModData.CreateDateTimeFromT, "", "");

                #endregion Saving TowModule Data to DB

                #region Empty Mandatory Fields

                // Missing required fields stop processing with 400 and code 4001 before any lookup
                // runs. This also keeps the later ToLower calls on Color, TowType and the other
                // required fields from seeing a null or empty value.
                if (!string.IsNullOrEmpty(mandtFields))
                {
                    resp.response = "Empty Mandatory Fields: " + mandtFields;
                    resp.TCN = string.Empty;
                    resp.code = 4001;
                    towModData.Result = resp.response;
                    return Request.CreateResponse<MessageResp>(HttpStatusCode.BadRequest, resp);
                }
                #endregion Empty Mandatory Fields

                // From here, failures do not return at once. Each check sets error, appends its
                // text to resp.response and overwrites resp.code, so the caller gets every message
                // but only the code of the last failing check. For example, a bad Make (4009) plus
                // Year "abc" (4015) return code 4015 with both messages.
                bool error = false;

                #region TowModuleId

                int? towModuleId = null;
                // Id must be an integer string: "123" yields 123, while "T-123" leaves towModuleId
                // null and records code 4002.
                if (int.TryParse(tmt.Id, out int tmId))
                {
                    towModuleId = tmId;
                }
                else
                {
                    error = true;
                    resp.code = 4002;
                    resp.response += " Invalid TowModuleId.";
                }

                #endregion TowModuleId

                #region Validation for State

                // Optional field: an empty plate state leaves StateOfLicense null without an
                // error.
                int? StateOfLicense = null;
                string stateCode = string.Empty;
                if (!string.IsNullOrEmpty(tmt.LicensePlateState))
                {
                    StatesController states = new StatesController();
                    IEnumerable<DLMSWebAPI.Models.States> statesVals = states.Get(1);
                    // The state lookup uses exact, case-sensitive equality on StateName, unlike
                    // the other lookups, which lowercase both sides.
                    States stateval = statesVals.FirstOrDefault(e => e.StateName == tmt.LicensePlateState);
                    if (stateval == null)
                    {
                        error = true;
                        resp.code = 4003;
                        resp.response += " Invalid State of License Plate.";
                    }
                    else StateOfLicense = stateval.StateId;
                }
                else StateOfLicense = null;
                #endregion Validation for State

                #region Validation of Color
                // Color never sets error: an unmatched description leaves color null and the
                // request goes on without a color id. Color is non-empty here because of the
                // required-field return above.
                int? color = null;
                ColorController cntr = new ColorController();
                IEnumerable<VehicleColor> colorList = cntr.GET();
                VehicleColor val = colorList.FirstOrDefault(e => e.Description.ToLower() == tmt.Color.ToLower());
                if (val == null)
                {
                }
                else color = val.Color_Id;

                #endregion

                #region Validation of Make
                int? make = null;
                int? model = null;
                if (!string.IsNullOrEmpty(tmt.Make))
                {
                    MakeController makeCtrl = new MakeController();
                    IEnumerable<VehicleMake> makeList = makeCtrl.GET();
                    VehicleMake makeVal = makeList.FirstOrDefault(e => e.Description.ToLower() == tmt.Make.ToLower());
                    if (makeVal == null)
                    {
                        error = true;
                        resp.code = 4009;
                        resp.response += " Invalid Make of Vehicle. ";
                    }
                    else make = makeVal.Make_Id;
                }
                else make = null;
                #endregion Validation of Make

                #region Validation of Model for the Make
                // Model is checked only when no earlier check failed. That keeps make non-null in
                // the lookup, because a non-empty Make without an error has been resolved. After
                // any earlier failure, or without a Make or Model, model stays null.
                if (!error && !string.IsNullOrEmpty(tmt.Make) && !string.IsNullOrEmpty(tmt.Model))
                {
                    ModelController modelCtrl = new ModelController();
                    // The model list is filtered by the resolved make id, so a model name that
                    // exists only under another make is rejected with code 4012.
                    IEnumerable<VehicleModel> modelList = modelCtrl.GET(make);
                    VehicleModel modelVal = modelList.FirstOrDefault(e => e.Description.ToLower() == tmt.Model.ToLower());
                    if (modelVal == null)
                    {
                        error = true;
                        resp.code = 4012;
                        resp.response += " Invalid Model of Vehicle for the Make: ";
                    }
                    else model = modelVal.Model_Id;
                }
                else model = null;

                #endregion Validation of Model for the Make

                #region Validation of Year

                int? year = null;
                int yr = 0;
                // Year must parse as an int when present: "2015" becomes 2015, "15" becomes 15,
                // and no range is enforced.
                if (!string.IsNullOrEmpty(tmt.Year))
                {
                    if (!int.TryParse(tmt.Year, out yr))
                    {
                        error = true;
                        year = null;
                        resp.code = 4015;
                        resp.response += " Invalid Year: " + tmt.Year;
                    }
                    else year = yr;
                }
                else year = null;

                #endregion Validation of Year

                #region Validation of TowingReason

                int? towReasonId = null;
                var selCADReason = "";
                if (!string.IsNullOrEmpty(tmt.TowReason))
                {
                    TowingReasonsController cntrTowReasons = new TowingReasonsController();
                    IEnumerable<Towing_Reason> towReasons = cntrTowReasons.GET();
                    // Reasons match on TowModuleCode, not on a description, and rows with a null
                    // code are skipped. A match also yields the CAD reason text.
                    Towing_Reason reasonVal = towReasons.FirstOrDefault(e => e.TowModuleCode != null && e.TowModuleCode.ToLower() == tmt.TowReason.ToLower());
                    if (reasonVal == null)
                    {
                        error = true;
                        resp.response += " Invalid TowingReason. TowingReason List: ";
                        resp.code = 4018;
                    }
                    else
                    {
                        towReasonId = reasonVal.Tow_Reason_Id;
                        selCADReason = reasonVal.CADReason;
                    }
                }
                else towReasonId = null;
                #endregion Validation of TowingReason

                #region Validation of TowTruckType

                int? craneType = null;
                if (!string.IsNullOrEmpty(tmt.TowTruckType))
                {
                    CraneTypeController cntrCraneTypes = new CraneTypeController();
                    IEnumerable<Crane_Types> craneRes = cntrCraneTypes.Get();
                    Crane_Types craneVal = craneRes.FirstOrDefault(e => e.Description.ToLower() == tmt.TowTruckType.ToLower());
                    if (craneVal == null)
                    {
                        error = true;
                        // The failure text lists every known truck type through PrintCSV, so the
                        // caller can see the accepted values.
                        resp.response += " Invalid Tow Truck Type. List: " + PrintCSV<Crane_Types>(craneRes);
                        resp.code = 4021;
                    }
                    else
                        craneType = craneVal.CraneTypeId;
                }
                else craneType = null;
                #endregion Validation of TowTruckType

                #region Validation of TowTruckOperatorName

                int? craneOper = null;
                if (!string.IsNullOrEmpty(tmt.TowTruckOperatorName))
                {
                    CraneOperatersController cntrCraneOpers = new CraneOperatersController();
                    IEnumerable<Crane_Operater> craneOpers = cntrCraneOpers.GET(7);
                    // Operators match on UserFLName, case-insensitively. The resolved UserId is
                    // cast to int for the CAD call later, which is sound only because a required,
                    // valid operator name always reaches that point with a value.
                    Crane_Operater cranOperVal = craneOpers.FirstOrDefault(e => e.UserFLName.ToLower() == tmt.TowTruckOperatorName.ToLower());
                    if (cranOperVal == null)
                    {
                        error = true;
                        resp.response += " Invalid TowTruckOperatorName.";
                        resp.code = 4024;
                    }
                    else craneOper = cranOperVal.UserId;
                }
                else craneOper = null;

                #endregion Validation of TowTruckOperatorName

                #region Validation of TowTruckId

                int? towUnit = null;
                string vunit = string.Empty;
                if (!string.IsNullOrEmpty(tmt.TowTruckId))
                {
                    UnitsController cntrUnits = new UnitsController();
                    IEnumerable<Units> units = cntrUnits.GET();
                    // Units match on UnitName; a match yields both the unit id and its CAD unit
                    // name.
                    Units unitVal = units.FirstOrDefault(e => e.UnitName.ToLower() == tmt.TowTruckId.ToLower());
                    if (unitVal == null)
                    {
                        error = true;
                        resp.response += " Invalid TowTruckId";
                        resp.code = 4027;
                    }
                    else
                    {
                        vunit = unitVal.CADUnit;
                        towUnit = unitVal.UnitId;
                    }

                }
                else towUnit = null;

                #endregion Validation of TowTruckId

                #region ArrivalOnSceneDateTime

                // temp is shared by both date parses; DateTime.TryParse uses the server's current
                // culture, so a value like "03/04/2024" can read as March or April depending on
                // locale.
                DateTime temp;
                DateTime? arrivalOnScene = null;
                if (string.IsNullOrEmpty(tmt.ArrivalOnSceneDateTime)) arrivalOnScene = null;
                else if (!DateTime.TryParse(tmt.ArrivalOnSceneDateTime, out temp))
                {
                    error = true;
                    resp.response += " Invalid ArrivalOnScene DateTime: " + tmt.ArrivalOnSceneDateTime;
                    resp.code = 4030;
                }
                else
                    arrivalOnScene = temp;

                #endregion ArrivalOnSceneDateTime

                #region DepartureFromSceneDateTime

                DateTime? departFromScene = null;
                if (string.IsNullOrEmpty(tmt.DepartureFromSceneDateTime)) departFromScene = null;
                else if (!DateTime.TryParse(tmt.DepartureFromSceneDateTime, out temp))
                {
                    error = true;
                    resp.response += " Invalid DepartureFromScene DateTime: " + tmt.DepartureFromSceneDateTime;
                    resp.code = 4033;
                }
                else
                    departFromScene = temp;

                #endregion DepartureFromSceneDateTime

                #region Validation of Towing Company

                // Tow company is optional and has no required-field entry, so an empty value
                // leaves towingCompany null without an error.
                int? towingCompany = null;
                TALRATOEntities cntxt = new TALRATOEntities();
                if (!string.IsNullOrEmpty(tmt.TowCompany))
                {
                    // Case-insensitive match against the wrecker names returned by
                    // FI_Load_Wrecker(true).
                    var wreckerVals = cntxt.FI_Load_Wrecker(true);
                    var val2 = wreckerVals.FirstOrDefault(wr => wr.Wrecker_Name.ToLower() == tmt.TowCompany.ToLower());
                    if (val2 == null)
                    {
                        error = true;
                        resp.response += " Invalid Tow Company.";
                        resp.code = 4036;
                    }
                    else towingCompany = val2.Wrecker_Id;
                }

                #endregion Validation of Towing Company
                // Any accumulated lookup failure returns 406 NotAcceptable with the joined
                // messages and the last code, before anything is saved to the dispatch tables.
                if (error)
                {
                    resp.TCN = string.Empty;
                    log.Error(resp.response);
                    towModData.Result = resp.response;
                    return Request.CreateResponse<MessageResp>(HttpStatusCode.NotAcceptable, resp);
                }

                int? violationCode = null;
                int? reasonofTow = null;
                string storageLoc = null;
                // TowType is non-empty here because of the required-field check. Only the listed
                // spellings pick the rotational or relocation branch; any other value falls into
                // the impound branch through default.
                switch (tmt.TowType.ToLower())
                {
                    case "rotational":
                    // Rotational tows get reasonofTow 1, with no violation code and no storage
                    // location.
                    case "rotationaltow": reasonofTow = 1;
                        break;
                    case "relo":
                    case "relos":
                    case "relow":
                    case "relocation":
                        {
                            reasonofTow = 2;
                            // Only relocation tows pass TowToLocation as the storage location; the
                            // other branches leave it null.
                            storageLoc = tmt.TowToLocation;
                            break;
                        }
                    case "impoundmenttow":
                    case "impound":
                    case "impounds":
                    case "impoundment":
                    case "impoundments":
                    // default shares the impound branch, so an unknown TowType such as "tow" is
                    // saved with violationCode 2 and reasonofTow 2 instead of being rejected.
                    default:
                        {
                            violationCode = 2;
                            reasonofTow = 2;
                            break;
                        }
                }

                User usr = null;
                // Output parameter filled by the stored procedure with the id of the new towing
                // record; -1 is only its starting value.
                ObjectParameter _nid = new ObjectParameter("AId", -1);
                // Passes resolved ids (company, reason, state, year, make, model, color, unit,
                // crane type, operator) together with raw strings for plate, VIN, operator name
                // and locations. towUnit and StateOfLicense are each passed twice, and towModuleId
                // links the record to the incoming Id.
                cntxt.SP_TowModule_Save_Dispatch(null,
                    towingCompany,
                    tmt.TowTruckOperatorName,
                    towReasonId,
                    null//towReasonMask
                    ,
                    tmt.LicensePlate,
                    StateOfLicense,
                    tmt.VIN,
                    year,
                    make,
                    model
                    ,
                    color//,color mask
                    ,
                    null//,storage comments
                    ,
                    tmt.TowFromLocation,
                    storageLoc,
                    violationCode,
                    arrivalOnScene,
                    departFromScene,
                    0,
                    usr == null ? 107 : usr.User_Id,//loggedinUserId,
                    null//,notes
                    ,
                    null//caseNumberT
                    ,
                    null//caseNumberF
                    ,
                    reasonofTow,
                    ""//lastName
                    ,
                    towUnit,
                    craneType,
                    0,
                    ""//driverFirstName
                    ,
                    tmt.ViolationDesc,
                    tmt.TowEventComments,
                    tmt.TowToLocation,
                    StateOfLicense,
                    ""//stateNew
                    ,
                    craneOper,
                    ""//++driverid
                    ,
                    towUnit,
                    towModuleId
                    ,
                    _nid
                    );

                // The towing id read back here goes to CAD in the vehicle details, so it must be
                // read after the procedure call.
                int towingId = Convert.ToInt32(_nid.Value);

                #region Micro Services - AccuTow

                string touchWriteToCAD = string.Empty;
                // CAD is called only when the Version app setting equals "Prod" exactly; any other
                // value, or a missing setting, takes the else branch and returns 409 with code
                // 4048, after the dispatch has already been saved.
                if (Convert.ToString(System.Configuration.ConfigurationManager.AppSettings.Get("Version")) == "Prod")
                {
                    TowModuleCADCall towModuleCADCall = new TowModuleCADCall();
                    Models.VehicleDetails vehicleDtls = new VehicleDetails();
                    vehicleDtls.ColorId = color;
                    // A missing plate state is sent to CAD as 0, while make, model and color stay
                    // nullable; Year goes as the raw string.
                    vehicleDtls.LicenseStateId = StateOfLicense ?? 0;
                    vehicleDtls.MakeId = make;
                    vehicleDtls.ModelId = model;
                    vehicleDtls.StorageId = null;
                    vehicleDtls.Tag = tmt.LicensePlate;
                    vehicleDtls.Tcn = null;
                    vehicleDtls.TowedFrom = tmt.TowFromLocation;
                    vehicleDtls.Vin = tmt.VIN;
                    vehicleDtls.Year = tmt.Year;
                    vehicleDtls.UserId = (int)craneOper;
                    vehicleDtls.TowingId = towingId;
                    string Message = string.Empty;
                    // The reasonofTow cast always succeeds because every switch branch assigns it.
                    // towReasonId is non-null because TowReason is required and was resolved. The
                    // call returns success plus out values for TCN and a message, and that message
                    // replaces resp.response on both outcomes.
                    bool accObj = towModuleCADCall.CADCall(vehicleDtls, true, tmt.TowType, (int)reasonofTow, (int)towReasonId, out TCN, out Message);
                    resp.response = Message;
                    if (accObj)
                    {
                        resp.TCN = TCN;
                        // Success is the only path that returns 201 Created and puts the TCN into
                        // the response.
                        response = Request.CreateResponse<MessageResp>(HttpStatusCode.Created, resp);
                        towModData.Result = "Success";
                        towModData.TCN = TCN;
                    }
                    else
                    {
                        towModData.Result = "Failure: " + Message;
                        resp.code = 4050;
                        // A CAD refusal returns 409 Conflict with code 4050 and the CAD message,
                        // though the dispatch row from the stored procedure already exists.
                        response = Request.CreateResponse<MessageResp>(HttpStatusCode.Conflict, resp);
                    }
                }
                else
                {
                    touchWriteToCAD = "CAD Interaction in switched off in the Tow Module Web API Configuration";
                    resp.code = 4048;
                    resp.response = touchWriteToCAD;
                    response = Request.CreateResponse<MessageResp>(HttpStatusCode.Conflict, resp);
                    log.Error(touchWriteToCAD);
                    towModData.Result = touchWriteToCAD;
                }
                #endregion Micro Services - AccuTow
            }
            catch (Exception ex)
            {
                log.Error("Exception occured in ToDLMS: " + ex.Message + " " + ex.StackTrace);
                resp.TCN = string.Empty;
                resp.code = 4060;
                // Prefers the inner exception's message, since entity and stored-procedure errors
                // often carry the useful text there; without an inner exception, the outer message
                // is used.
                Exception inner = ex.InnerException ?? ex;
                resp.response = "Error: Exception occured in DLMS. " + inner.Message;
                response = Request.CreateResponse<MessageResp>(HttpStatusCode.InternalServerError, resp);
            }
            return response;
        }

        /// <summary>
        /// Joins each element's ToString with commas and trims the last comma; elements "A" and "B"
        /// give "A,B,", which becomes "A,B". An empty sequence returns the fixed text "No data in
        /// PrintCSV" instead of an empty string.
        /// </summary>
        private string PrintCSV<T>(IEnumerable<T> enumble)
        {
            string str = string.Empty;
            foreach (var e in enumble)
            {
                str += e.ToString() + ",";
            }
            if (!string.IsNullOrEmpty(str))
                return str.Substring(0, str.Length - 1);
            return "No data in PrintCSV";
        }
    }
}
