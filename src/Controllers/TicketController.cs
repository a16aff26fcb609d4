/*
 * Serves the GetTicketTypes route by returning the rows of the procedure of the same name
 * unchanged; it takes no input and exceptions reach the caller.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class TicketController : ApiController
    {
       [HttpGet]
       [Route("GetTicketTypes")]
       
       public List<GetTicketTypes_Result> GetTicketTypes()
       {
           TALRATOEntities dbContext = new TALRATOEntities();
           
           return dbContext.GetTicketTypes().ToList();
       }
    }
}
