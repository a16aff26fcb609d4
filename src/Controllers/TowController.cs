/*
 * Records tows and updates their status through stored procedures on a TOWSEntities context. One
 * context is held per controller instance and released in Dispose. SaveTowDetails reads the new
 * tow id from an output parameter and picks the HTTP status from it. UpdateTowingStatus reports
 * success unless the procedure call throws.
 */
using System;
using System.Data.Entity.Core.Objects;
using System.Net;
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class TowController : ApiController
    {
        // Tow id generation


        TOWSEntities objDBContext = new TOWSEntities();
        [Route("tow/SaveTowDetails")]
        [HttpPost]
        public HttpResponseMessage SaveTowDetails(TowModel objModel)
        {
            int TowId = 0;
            // "TowIdOut" is filled by SaveTow and is read only after the call returns.
            ObjectParameter objTowParameter = new ObjectParameter("TowIdOut", typeof(int));
            var TowActionId = objDBContext.SaveTow(objModel.LicensePlate, objModel.ReferenceId, objModel.SystemId, objModel.StorageStatus, objModel.LicState,objModel.Vin, objModel.Year, 
                objModel.Make, objModel.OtherMake,objModel.Model,objModel.OtherModel,objModel.Style, objModel.OtherStyle,
                objModel.VehicleType, objModel.OtherVehicleType, objModel.StorageLot, objModel.OtherStorageLot,objModel.TowCompany,
                objModel.RecordType, objModel.TowedDate, objModel.ReceivedDate,objModel.ReleasedDate, objModel.TowingId,objTowParameter);
            // A null output converts to 0, which takes the failure branch. For example, an output
            // of 57 gives 200 with Id 57 and result "Success".
            TowId = Convert.ToInt32(objTowParameter.Value);

            Response objResponse = new Response();
            if (TowId > 0)
            {
                objResponse.Id = TowId;
                objResponse.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, objResponse);
            }
            else
            {
                objResponse.Id = -1;
                objResponse.result = "Failure";
                // The failure path returns status 500 with the bare value -1 as its body.
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }
        // Updating Towing status 
        [HttpGet]
        [Route("tow/UpdateTowingStatus")]
        public HttpResponseMessage UpdateTowingStatus(int TowingId, int Status, int SystemId,string Date)
        {
            Response objResponse = new Response();
            try
            {
                
                // Date is passed on as the raw query string and is not parsed here. The call's
                // result is not checked, so only an exception leads to the failure response.
                objDBContext.UpdateTowingStatus(TowingId, Status, SystemId, Date);
                objResponse.Id = 1;
                objResponse.result = "Success";
                return Request.CreateResponse(HttpStatusCode.OK, objResponse);
            }
            catch(Exception ex)
            {
                objResponse.Id = -1;
                objResponse.result = "Failure";
                return Request.CreateResponse(HttpStatusCode.InternalServerError, -1);
            }
        }

        /// <summary>
        /// Disposes the shared context when the controller is disposed, and only on the managed
        /// (disposing) path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                objDBContext.Dispose();
            base.Dispose(disposing);
        }
    }

}
