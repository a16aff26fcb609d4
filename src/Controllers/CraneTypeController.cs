/*
 * Lists crane types from FI_CraneTypes, with each description trimmed of surrounding whitespace,
 * and rethrows any exception. When the procedure returns no rows the list is simply empty, with no
 * placeholder row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class CraneTypeController : ApiController
    {
        [HttpGet]
        public IEnumerable<DLMSWebAPI.Models.Crane_Types> Get()
        {
            List<DLMSWebAPI.Models.Crane_Types> VL = new List<DLMSWebAPI.Models.Crane_Types>();
            try
            {
                TALRATOEntities dle = new TALRATOEntities();
                List<DLMSWebAPI.CraneTypes> Crt = dle.FI_CraneTypes().ToList();
                foreach (var item in Crt)
                    VL.Add(new DLMSWebAPI.Models.Crane_Types(item.Crane_Type_Id, item.Description.ToString().Trim()));
            }
            catch (Exception)
            {
                throw;
            }
            return VL;
        }        
    }
}
