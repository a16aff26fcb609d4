/*
 * Lists crane operators for a role id through FI_CraneOperaters, mapping each row's user id, full
 * name and first-last name into a Crane_Operater. A missing role id or an empty result yields a
 * single placeholder with id -2 and the message in the full-name slot. Exceptions are rethrown to
 * Web API.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Security;
using System.Web.Security.AntiXss;
using System.Text.RegularExpressions;
using System.ComponentModel.DataAnnotations;

namespace DLMSWebAPI.Controllers
{
    public class CraneOperatersController : ApiController
    {
        [System.Web.Mvc.ValidateInput(true)]
        [HttpGet]
        public IEnumerable<DLMSWebAPI.Models.Crane_Operater> GET([Required]
        [Display(Description = "Get Crane Operator Details", ShortName = "Get Crane Operator Details")]
        [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        int? RoleId)
        {
            List<DLMSWebAPI.Models.Crane_Operater> CL = new List<DLMSWebAPI.Models.Crane_Operater>();
            try
            {
                if (RoleId.HasValue)
                {
                    // The encoded id is scanned for markup or letter characters. Any match skips
                    // the query and returns an empty list with no placeholder.
                    string strRoleId = AntiXssEncoder.HtmlEncode(Convert.ToString(RoleId), false).ToString();
                    Regex rgxRoleId = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection matchRoleId = rgxRoleId.Matches(strRoleId);
                    if (matchRoleId.Count == 0)
                    {

                        TALRATOEntities dle = new TALRATOEntities();
                        // ToList runs the procedure immediately, so the count check sees every
                        // row.
                        List<CraneOperater> CO = dle.FI_CraneOperaters(RoleId).ToList();
                        if (CO.Count > 0)
                        {
                            foreach (var item in CO)
                                CL.Add(new DLMSWebAPI.Models.Crane_Operater(item.USER_ID, item.User_Full_Name,
                                    item.User_First_Last_Name));
                        }
                        else
                        {
                            // Example: a role with no operators returns the single entry (-2, "No
                            // Record Found", "").
                            CL.Add(new DLMSWebAPI.Models.Crane_Operater(-2, "No Record Found", ""));
                        }
                    }
                }
                else
                {
                    CL.Add(new DLMSWebAPI.Models.Crane_Operater(-2, "Failure: Wrong input Format.", ""));
                }
            }
            catch (Exception)
            {
                throw;
            }
            return CL;
        }        
    }
}
