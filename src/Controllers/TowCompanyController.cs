/*
 * Serves tow company (wrecker) records through Web API using the TALRATOEntities stored
 * procedures. GET runs Load_Wrecker and copies each result row into a TowCompany. POST sends one
 * TowCompany to FI_Save_Wrecker and returns the id that the procedure writes to its output
 * parameter. Each action creates its own context, and the two actions share no state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using DLMSWebAPI.Models;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;

namespace DLMSWebAPI.Controllers
{
    public class TowCompanyController : ApiController
    {

        [HttpGet]
        public IEnumerable<TowCompany> Get()
        {
            List<TowCompany> objlist = new List<TowCompany>();
            try
            {
            
                TALRATOEntities objDbAccess = new TALRATOEntities();
                // Rows come from the stored procedure result, and the loop below reads them one at
                // a time.
                ObjectResult<Load_Wrecker_Result> objResult = objDbAccess.Load_Wrecker(true);

                foreach (Load_Wrecker_Result obj in objResult)
                {
                    TowCompany objTowCompany = new TowCompany();
                    objTowCompany.TowCompanyId = obj.Wrecker_Id;
                    objTowCompany.TowCompanyName = obj.Wrecker_Name;
                    objTowCompany.Address1 = obj.Address1;
                    objTowCompany.City = obj.City;
                    objTowCompany.Zip = obj.Zip;
                    objTowCompany.Code = obj.Code;
                    objTowCompany.Telephone = obj.Telephone;
                    // Column names differ from model names here: the ASL_* columns feed the city
                    // license fields and the TDLR_* columns feed the state license fields.
                    objTowCompany.CityLicAslNum = obj.ASL_Num;
                    objTowCompany.CityLicAslExpMonth = obj.ASL_Expiry_Month;
                    objTowCompany.CityLicAslExpYear = obj.ASL_Expirty_Year;
                    objTowCompany.StateLicAslNum = obj.TDLR;
                    objTowCompany.StateLicAslExpMonth = obj.TDLR_Expiry_Month;
                    objTowCompany.StateLicAslExpYear = obj.TDLR_Expiry_Year;
                    objTowCompany.ContactName = obj.Contact_Name;
                    objTowCompany.Latitude = obj.Latitude;
                    objTowCompany.Longitude = obj.Longitude;
                    objlist.Add(objTowCompany);
                }

            }
            catch (Exception ex)
            { objlist.Clear(); throw; }

            // This is reached only when every row has been mapped. On an exception the list is
            // cleared and the exception is rethrown, so no partial list is ever returned.
            return objlist;
        }

        [System.Web.Mvc.ValidateInput(true)]
        [HttpPost]
        public int POST(TowCompany tc)
        { 
            int iret = 0;
            try
            {
                //if tc.Towcompanyid==0 it is insert mode else it is update mode
                TALRATOEntities objDbAccess = new TALRATOEntities();
                // The procedure fills "wid" as an output parameter, so its Value can be read only
                // after FI_Save_Wrecker returns.
                ObjectParameter objOutId = new ObjectParameter("wid", typeof(int));
                // Arguments bind by position to the procedure's parameters, so their order must
                // match its signature; each null leaves the matching procedure parameter without a
                // value.
                objDbAccess.FI_Save_Wrecker(tc.TowCompanyId,tc.TowCompanyName,tc.CityLicAslNum,tc.CityLicAslExpMonth,tc.CityLicAslExpYear,tc.StateLicAslNum,tc.StateLicAslExpMonth,tc.StateLicAslExpYear,tc.Address1,null,tc.City,tc.State,tc.Zip,tc.Telephone,tc.Fax,tc.ContactName,null,tc.Email,tc.Website,null,null,null,tc.Code,tc.NumOfUnits,objOutId);
                // If the procedure leaves "wid" null or DBNull, this cast throws, and the catch
                // below turns that into -1.
                iret = (int)objOutId.Value;
            }
            catch (Exception ex)
            {
                // Any failure yields -1 instead of an HTTP error, so callers must treat a negative
                // result as a failed save.
                iret = -1;
            }
            return iret;
        }
 
    }


}
