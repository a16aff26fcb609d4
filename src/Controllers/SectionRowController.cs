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
    /// Returns the rows of a storage section. Missing arguments yield a single entry with id -2,
    /// and an exception goes on to the caller as an error (500).
    /// </summary>
    public class SectionRowController : ApiController
    {
        /// <summary>
        /// Get Section Row Details 
        /// </summary>
        /// <param name="storage_Id"> It is a 'integer' type parameter, enter only storage id</param>
        /// <param name="section_Id"> It is a 'integer' type parameter, enter only section id</param>
        /// <param name="select_all"> It is a 'integer' type parameter</param>
       [System.Web.Http.HttpGet]
       [ValidateInput(true)]
        public IEnumerable<Section_Row> GET([DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [Display(Description = "Get Section Row Details", ShortName = "Get Section Row Details")]
        [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")][Required]int? storage_Id,
                                                           int? section_Id,
                                                           int? select_all)
        {
            List<Section_Row> objReturn = new List<Section_Row>();
            try
            {
                // All three arguments must be present. Otherwise the caller gets the -2 failure
                // entry instead of an empty list.
                if (storage_Id.HasValue && section_Id.HasValue && select_all.HasValue)
                {


                    // Only section_Id is encoded and checked here. The character class matches
                    // letters and markup symbols, so an integer's digits and minus sign never
                    // match.
                    string requestString = AntiXssEncoder.HtmlEncode(Convert.ToString(section_Id), false);
                    System.Text.RegularExpressions.Regex stringregex = new System.Text.RegularExpressions.Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
                    MatchCollection matches = stringregex.Matches(requestString);
                    // When the check matches, nothing is added, so the caller gets an empty list
                    // rather than a failure entry.
                    if (matches.Count == 0)
                    {
                        TALRATOEntities dbContext = new TALRATOEntities();
                        // The nullable arguments are passed straight to the procedure; ToList runs
                        // the query inside the try block.
                        List<SectionRow> res = dbContext.FI_LotRow(storage_Id, section_Id, select_all).ToList();
                        foreach (SectionRow item in res)
                            objReturn.Add(new DLMSWebAPI.Models.Section_Row(item.Row_Id,item.Row_Name));
                    }
                }
                else
                {
                    // The id -2 marks a failure entry, not a real row.
                    objReturn.Add(new Section_Row(-2, "Failure: Wrong input Format."));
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
