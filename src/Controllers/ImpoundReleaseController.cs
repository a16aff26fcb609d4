/*
 * Records the release of an impounded vehicle and then updates its towing status in the TOWS
 * database. Each outcome becomes a Status object rather than an HTTP error.
 */
using System;
using System.Linq;
using DLMSWebAPI.Models;
using System.Net.Http;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;
using System.Text.RegularExpressions;
using System.Web.Security.AntiXss;
using System.Web.Http.Routing;

namespace DLMSWebAPI.Controllers
{
    public class ImpoundReleaseController : ApiController
    {

        public ImpoundReleaseController()
        {
        }

        [System.Web.Http.HttpPost]
        [System.Web.Mvc.ValidateInput(true)]
        public Status POST([Required(AllowEmptyStrings = false)] DLMSWebAPI.Models.ImpoundRelease IR)
        {
            Status objStatus = null;
            try
            {
                // HtmlEncode turns <, > and & into entities that begin with &, so such characters
                // are still caught by the & in the pattern below.
                string requestString = AntiXssEncoder.HtmlEncode((IR.TowingId.ToString()), false);
                var regex = new Regex("[<>{}\\[\\];\\&]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                MatchCollection matches = regex.Matches(requestString);
                if (matches.Count == 0)
                {
                    using (TALRATOEntities objDataContext = new TALRATOEntities())
                    {
                        // The release row is saved, and its context disposed, before the status
                        // update starts.
                        objDataContext.FI_SaveImpRelease(IR.TowingId, IR.DriverMode, IR.ImpReleaseDate, IR.UserId);
                    }
                    // Success is set before the towing update; if that update throws, the outer
                    // catch replaces it with Failure even though the release is already saved.
                    objStatus = new Status(1, "Success");

                    //Update towing status
                    try
                    {
                        TALRATOEntities dbContext = new TALRATOEntities();
                        MobGetVehicleDetail_Result _MobGetVehicleDetail_Result = dbContext.MobGetVehicleDetail(IR.TowingId).FirstOrDefault();
                        if (_MobGetVehicleDetail_Result != null)
                        {
                            TOWSEntities objTOWSEntities = new TOWSEntities();
                            // Passes the vehicle's current storage status and release date from
                            // the first detail row; with no detail row no update happens and
                            // Success stands.
                            objTOWSEntities.UpdateTowingStatus(IR.TowingId, _MobGetVehicleDetail_Result.Storage_Status_Id, 1, _MobGetVehicleDetail_Result.ReleasedDate);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
                else
                {
                    objStatus = new Status(0, "Failure: Wrong input Format.");
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from a null IR, yields Failure with no detail.
                objStatus = new Status(0, "Failure");
            }
            return objStatus;
        }
    }
}
