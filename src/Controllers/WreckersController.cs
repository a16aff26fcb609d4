/*
 * Wrecker endpoints. GET lists the wreckers available to a user and returns an empty list on any
 * error. The three notification actions require an authenticated caller and first resolve that
 * caller's id through FI_ValidateUsers. They answer 403 when that id differs from the UserId in
 * the request, then read or update notifications.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using DLMSWebAPI.Models;
using System.ComponentModel.DataAnnotations;
using ValidateInputAttribute = System.Web.Mvc.ValidateInputAttribute;

namespace DLMSWebAPI.Controllers
{
    public class WreckersController : ApiController
    {
        [ValidateInput(true)]
        [HttpGet]
        public IEnumerable<Wreckers> GET(
            [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
            [Required]
            [Display(Description = "Get Wreckers", ShortName = "Get Wreckers")]
            [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
            int? UserId)
        {
            List<Wreckers> Wreckers = new List<Wreckers>();
            try
            {
                TALRATOEntities mobiledbContext = new TALRATOEntities();
                // Any exception, including from the procedure, is swallowed and leaves Wreckers
                // empty or partly filled.
                foreach (var item in mobiledbContext.FI_Wreckers(UserId))
                    Wreckers.Add(new Wreckers(item.Wrecker_Id, item.Wrecker_Name));
            }
            catch (Exception Ex)
            { }
            return Wreckers;
        }

        
        [HttpGet]
        [Authorize]
        [Route("api/Wreckers/GetWreckerNotification")]
        [ValidateInput(true)]
        public List<SelectRequestNotification_Result> GetWreckerNotification(int UserId)
        {
            TALRATOEntities mobiledbContext = new TALRATOEntities();
            // Single throws unless the login name matches exactly one user row, so an unknown name
            // fails before the id comparison.
            if (mobiledbContext.FI_ValidateUsers(User.Identity.Name, null, null).Single().UserId != UserId)
                throw new HttpResponseException(HttpStatusCode.Forbidden);
            return mobiledbContext.SelectRequestNotification(UserId).ToList();
        }

        [ValidateInput(true)]
        [HttpPost]
        [Authorize]
        [Route("api/Wrecker/UpdateRequestNotification")]
        public void UpdateRequestNotification(NotificationObj obj)
        {
            TALRATOEntities mobiledbContext = new TALRATOEntities();
            if (mobiledbContext.FI_ValidateUsers(User.Identity.Name, null, null).Single().UserId != obj.UserId)
                throw new HttpResponseException(HttpStatusCode.Forbidden);
            mobiledbContext.UpdateRequestNotification(obj.RequestDetaiId, obj.UserId);
       }

        [HttpPost]
        [ValidateInput(true)]
        [Route("api/Wrecker/UpdateNotesNotification")]
        [Authorize]
        public void UpdateNotesNotification(NotificationObj obj)
        {
            TALRATOEntities mobiledbContext = new TALRATOEntities();
            if (mobiledbContext.FI_ValidateUsers(User.Identity.Name, null, null).Single().UserId != obj.UserId)
                throw new HttpResponseException(HttpStatusCode.Forbidden);
            mobiledbContext.UpdateNotesNotification(obj.RequestDetaiId, obj.UserId);
        }
    }

    /// <summary>
    /// Request body for the two notification updates. Both ids are nullable, and UserId is compared
    /// with the caller's own id before any update.
    /// </summary>
    public class NotificationObj
    {
        public int? RequestDetaiId { get; set; }
        public int? UserId { get; set; }
    }
}
