/*
 * Looks up a VIN through Mob_CheckVIN and returns the first match as a Vin_Check, or null when
 * nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using DLMSWebAPI.Models;
namespace DLMSWebAPI.Controllers
{
    public class VIN_CheckController : ApiController
    {
        [HttpGet]
        public Vin_Check GET(string VIN_Num, string LicPlate, string TCN)
        {
            Vin_Check objVin_Check = null;

            try
            {
                TALRATOEntities mobiledbContext = new TALRATOEntities();
                List<Mob_CheckVIN_Result> lstVIN = mobiledbContext.Mob_CheckVIN(VIN_Num).ToList();
                var row = lstVIN.FirstOrDefault();
                // Only the first row is used. A null Make_Id becomes 0, while the model id and
                // year are passed through as they are.
                if (row != null)
                    objVin_Check = new Vin_Check(Convert.ToInt32(row.Make_Id.HasValue ? row.Make_Id : 0), row.Model_Id, row.Year, row.Message, row.TCN, row.VIN, row.LicPlateNum);
            }
            catch (Exception Ex)
            { throw; }
            return objVin_Check;
        }
    }
}
