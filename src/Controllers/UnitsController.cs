/*
 * Returns every tow unit from the FI_Units procedure as Units objects holding id, name and CAD
 * unit.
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
    public class UnitsController : ApiController
    {

        [HttpGet]
        public IEnumerable<Units> GET()
        {
            List<Units> Tow_Units = new List<Models.Units>();

            try
            {
                TALRATOEntities mobiledbContext = new TALRATOEntities();
                List<TowUnits> lstUnits = mobiledbContext.FI_Units().ToList();

                // Rows are copied in procedure order; exceptions are rethrown unchanged.
                foreach (var dr in lstUnits)
                    Tow_Units.Add(new Units(dr.Unit_id, dr.Unit_Name, dr.CADUnit));
            }
            catch (Exception Ex)
            { throw; }
            return Tow_Units;
        }
    }
}
