using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using DLMSWebAPI.Models;
namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Returns all special events from the procedure. An exception goes on to the caller as an
    /// error (500), not as an empty or partial list.
    /// </summary>
    public class SpecialEventsController : ApiController
    {
        /// <summary>
        /// Get Special Event Details 
        /// </summary>
       [HttpGet]
        public IEnumerable<Special_Event> GET()
        {
            List<Special_Event> objReturn = new List<Special_Event>();
            try
            {
                // The context is created per request and not disposed here.
                TALRATOEntities dbContext = new TALRATOEntities();
                List<SpecialEvent> res = dbContext.FI_SpecialEvent().ToList();
                foreach (SpecialEvent item in res)
                    objReturn.Add(new DLMSWebAPI.Models.Special_Event(item.Special_Event_Id, item.Description));
            }
            catch (Exception)
            {
                throw;
            }
            return objReturn;
        }

    }
}
