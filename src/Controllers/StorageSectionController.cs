/*
 * Looks up the sections of one storage lot through the FI_LotSection procedure and maps each row
 * to a Storage_Section with its id and name. All three arguments must be present, and Storage_Id
 * must pass a character check, before the database is touched; otherwise the caller gets a single
 * entry with id 0 and a failure message. Exceptions are rethrown, so the caller sees an error
 * (500) rather than a partial list.
 */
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
    public class StorageSectionController : ApiController
    {
        /// <summary>
        /// Get Storage Section Details 
        /// </summary>
        /// <param name="Storage_Id">It is a 'integer' type parameter, enter only storage id</param>
        /// <param name="Towing_Id">It is a 'integer' type parameter, enter only towing id</param>
        /// <param name="Select_All"> It is a 'integer' type parameter</param>
        [ValidateInput(true)]
        [System.Web.Http.HttpGet]
        public IEnumerable<Storage_Section> GET([Display(Description = "Get Storage Section Details", ShortName = "Get  Storage Section Details")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")][Required]int? Storage_Id,
                                                           int? Towing_Id,
                                                           int? Select_All)
        {
            List<Storage_Section> objReturn = new List<Storage_Section>();
            try
            {
                if (Storage_Id.HasValue && Towing_Id.HasValue && Select_All.HasValue)
                {
 
                    // Only Storage_Id is checked; Towing_Id and Select_All go to the procedure as
                    // given. The integer is turned into text, HTML-encoded, then searched for any
                    // of the listed characters or letters; for Storage_Id 42 the text is "42", no
                    // match is found and the lookup runs.
                    string requestString = AntiXssEncoder.HtmlEncode(Convert.ToString(Storage_Id), false);
                    System.Text.RegularExpressions.Regex stringregex = new System.Text.RegularExpressions.Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Compiled);
                    MatchCollection matches = stringregex.Matches(requestString);
                    if (matches.Count==0)
                    {
                        TALRATOEntities dbContext = new TALRATOEntities();

                        // An empty result leaves objReturn empty; unlike the failure paths, no id
                        // 0 entry is added.
                        List<StorageSection> res = dbContext.FI_LotSection(Storage_Id, Towing_Id, Select_All).ToList();
                        foreach (StorageSection item in res) 
                            objReturn.Add(new DLMSWebAPI.Models.Storage_Section(item.Section_Id, item.Section_Name));
                    }
                    else
                    {
                        objReturn.Add(new Storage_Section(0, "Failure: Wrong input Format."));
                    }
                }
                else
                {
                    objReturn.Add(new Storage_Section(0, "Failure: Wrong input Format."));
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
