/*
 * Lists vehicle colors by running FI_Color on a new TALRATOEntities context and mapping each row's
 * id and description into a VehicleColor. Any exception is rethrown unchanged to Web API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class ColorController : ApiController
    {
        [HttpGet]
        public IEnumerable<DLMSWebAPI.Models.VehicleColor> GET()
        {
            List<DLMSWebAPI.Models.VehicleColor> VL = new List<DLMSWebAPI.Models.VehicleColor>();
            try
            {                
                TALRATOEntities dle = new TALRATOEntities();
                List<Color> lstColor = dle.FI_Color().ToList();
                foreach(var item in lstColor)
                    VL.Add(new DLMSWebAPI.Models.VehicleColor(item.Color_Id,item.Description));
            }
            catch (Exception)
            {
                throw;
            }
            return VL;
        }
    }
}
