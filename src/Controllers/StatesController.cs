using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Security.AntiXss;
using DLMSWebAPI.Models;
namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Returns the states of one country. If CountryId is missing or fails the character check, the
    /// result is a single entry with id -2; if the procedure throws, the caller gets an error (500).
    /// </summary>
    public class StatesController : ApiController
    {
        /// <summary>
        /// Get State Details 
        /// </summary>
        /// <param name="CountryId">It is a 'integer' type parameter, enter only Country id</param>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public IEnumerable<States> Get([DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [Display(Description = "Get State Details", ShortName = "Get State Details")]
        [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")][Required]int? CountryId)
        {
            List<States> objReturn = new List<States>();
            try
            {
                if (CountryId.HasValue)
                {

                    // An int's string form holds only digits and possibly a minus sign, so this
                    // check passes for any value that reached this point.
                    string requestString = AntiXssEncoder.HtmlEncode(Convert.ToString(CountryId), false);
                    System.Text.RegularExpressions.Regex stringregex = new System.Text.RegularExpressions.Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
                    MatchCollection matches = stringregex.Matches(requestString);
                    if (matches.Count==0)
                    {
                        TALRATOEntities dbContext = new TALRATOEntities();
                        // ToList makes the procedure run here, so its failures are caught below.
                        List<TowStates> res = dbContext.FI_States(CountryId).ToList();
                        foreach (TowStates item in res)
                            objReturn.Add(new DLMSWebAPI.Models.States(item.State_Id, item.State_Name));
                    }
                    else
                    {
                        // The id -2 marks a failure entry, not a real state.
                        objReturn.Add(new States(-2, "Failure: Wrong input Format."));
                    }
                }
                else
                {
                    objReturn.Add(new States(-2, "Failure: Wrong input Format."));
                }
            }
            catch (Exception)
            {
                throw;
            }
            return objReturn;
        }

    }
}
