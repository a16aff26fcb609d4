using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using DLMSWebAPI.Models;

namespace DLMSWebAPI.Controllers
{
    public class TowingReasonsController : ApiController
    {
        [HttpGet]
        public IEnumerable<Towing_Reason> GET()
        {
            List<Towing_Reason> TR = new List<Towing_Reason>();
            try
            {
                TALRATOEntities dle = new TALRATOEntities();
                List<TowingReasons> lstReasons = dle.FI_TowingReasons().ToList();
                foreach (var item in lstReasons)
                    TR.Add(new Towing_Reason(item.Towing_Reason_Id, item.Description, item.TowModuleCode, item.CADReason, item.CategoryId));
            }
            catch (Exception)
            {
            }
            return TR;
        }
    }
}
