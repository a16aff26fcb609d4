/*
 * Saves a complaint through SaveComplaint and reads the new id from its ComplaintIdOut output
 * parameter. A positive id sends a confirmation mail to the complainant and then returns 200 with
 * that id. Otherwise the response is 500 with the bare value -1 as its body.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Data.Entity.Core;

namespace DLMSWebAPI.Controllers
{
    public class ComplaintController : ApiController
    {
        [Route("api/complaint/SaveComplaintDetails")]
        [HttpPost]
        public HttpResponseMessage SaveComplaintDetails(ComplaintModel objModel)
        {
            Response result = new Response();
            TALRATOEntities dle = new TALRATOEntities();

            System.Data.Entity.Core.Objects.ObjectParameter ComplaintId = new System.Data.Entity.Core.Objects.ObjectParameter("ComplaintIdOut", typeof(int));
            dle.SaveComplaint(objModel.complaintid,objModel.Complaint_Type_Id, objModel.Name, objModel.Email, objModel.Phone, objModel.ComplaintDate, objModel.Description, ComplaintId);
            // Nothing here catches exceptions. A mail failure after a successful save therefore
            // still surfaces as an error response, even though the complaint was stored.
            int id = Convert.ToInt32(ComplaintId.Value);
            if (id > 0)
            {
                
                result.Id = id;
                result.result = "Success";
                DLMSWebAPI.Models.SmtpMail comp = new DLMSWebAPI.Models.SmtpMail();
                comp.SendComplaintEmail(objModel.Name, objModel.Email);
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            else
            {
                result.Id = -1;
                result.result = "Failure";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }

    }
}
