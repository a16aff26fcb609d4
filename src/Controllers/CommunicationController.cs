/*
 * Saves one posted agency communication record by passing its fields, in order, to the
 * SaveAgencyCommunications procedure. Success returns 200 with a Response of Id 1 and "Success".
 * Any exception is logged and answered with 500 and a fixed message, so the cause appears only in
 * the log.
 */
using log4net;
using log4net.Core;
using System;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Controllers;
using System.Web.Http.ModelBinding;

namespace DLMSWebAPI.Controllers
{
    public class CommunicationController : ApiController
    {
        ILog log = LogManager.GetLogger(typeof(CommunicationController));

        [HttpPost]
        [System.Web.Mvc.ValidateInput(true)]
        [Route("Communication/SaveAgencyCommunication")]
        public HttpResponseMessage SaveAgencyCommunication(AgencyCommunicationObj obj)
        {
            log.Info("CommunicationController: ");
            
            TALRATOEntities dle = new TALRATOEntities();
            Response result = new Response();
            try
            {
                // The procedure call takes this AId output parameter as its last argument.
                System.Data.Entity.Core.Objects.ObjectParameter Id = new System.Data.Entity.Core.Objects.ObjectParameter("AId", typeof(int));
                // A null body fails here and takes the 500 path.
                dle.SaveAgencyCommunications(obj.AgencyGuid, obj.communicationType, obj.communicationDate, obj.communicationTime, obj.receivedBy, obj.comment, obj.actiontaken, obj.communicationStatus, obj.createdBy, obj.subject, obj.screen, Id);
                result.Id = 1;
                result.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, result);
            }
            catch (Exception ex)
            {
                log.Error(ex);
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }

    }
}
