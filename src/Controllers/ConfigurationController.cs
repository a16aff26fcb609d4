/*
 * Returns the first row of GetConfigDetails as the DMV status with 200, or a null body when there
 * is no row. Any exception yields 500 with a fixed message.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class ConfigurationController : ApiController
    {
        [Route("GetDMVStatus")]
        [HttpGet]
        public HttpResponseMessage GetDMVStatus()
        {
            try
            {
                TALRATOEntities dle = new TALRATOEntities();
                GetConfigDetails_Result appMode = dle.GetConfigDetails().FirstOrDefault();

                return Request.CreateResponse(HttpStatusCode.OK, appMode);
            }
            catch
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        

        }

    }
}
