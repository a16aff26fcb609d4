/*
 * Reads and sets where a towed vehicle sits in storage. Both actions return lot, section, row,
 * space, a status id and a message as a CurrentTowLocation. GET looks up the current spot with
 * FI_CurrentTowLoc, and POST calls FI_SaveSpace with a space id and returns the location row it
 * yields. Failures travel in the message with empty location fields rather than as HTTP errors.
 * Either action returns null when the encoded id matches the markup check.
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
using DLMSWebAPI.Models;

namespace DLMSWebAPI.Controllers
{
    public class CurrentStorageLocController : ApiController
    {
        [System.Web.Mvc.ValidateInput(true)]
        [HttpGet]
        public DLMSWebAPI.Models.CurrentTowLocation GET([Required]
        [Display(Description = "Get Current Tow Location Details", ShortName = "Get Current Tow Location Details")]
        [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")] int? Towing_Id)
        {          
            Models.CurrentTowLocation res = null;
            try
            {
                if (Towing_Id.HasValue )
                {
                    string strTowing_Id = AntiXssEncoder.HtmlEncode(Convert.ToString(Towing_Id), false).ToString();
                    Regex rgxTowing_Id = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                    MatchCollection matchTowing_Id = rgxTowing_Id.Matches(strTowing_Id);
                    if (matchTowing_Id.Count == 0)
                    {
                        TALRATOEntities dle = new TALRATOEntities();                       
                        List<CurrentStorageLocation> csl = dle.FI_CurrentTowLoc(Towing_Id).ToList();
                        if (csl.Count > 0)
                        {
                            // Only the first row is used when the procedure returns several.
                            CurrentStorageLocation csll = csl.FirstOrDefault();
                            res = new Models.CurrentTowLocation(csll.StorageLot, csll.Section, csll.Row,
                               csll.Space,csll.StatusId,csll.Message);
                        }
                        else
                        {
                            // No row gives empty location fields, status 0 and "No Record Found".
                            res = new Models.CurrentTowLocation("", "", "", "",0, "No Record Found");
                        }
                    }
                } 
                else
                {
                    res = new Models.CurrentTowLocation("", "", "", "", 0, "Failure: Wrong input Format.");
                }
            }
            catch (Exception)
            {
                throw;
            }
            return res;
        }


        /// <summary>
        /// Expects a body with Towing_Id and Space_Id. Every error becomes a location with empty
        /// fields, status 0 and "Failure", including a null body and a procedure that returns no
        /// rows, where First throws.
        /// </summary>
        [System.Web.Mvc.ValidateInput(true)]
        [HttpPost]
        public Models.CurrentTowLocation POST([Required(AllowEmptyStrings = false)] DLMSWebAPI.Models.TowLoc loc)
      {
          Models.CurrentTowLocation res = null;
         
          try
          {
              string strProduct = AntiXssEncoder.HtmlEncode(loc.Towing_Id.ToString(), false).ToString();
              Regex rgxProduct = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);
              MatchCollection matchProduct = rgxProduct.Matches(strProduct);
              if (matchProduct.Count == 0)
              {
                  TALRATOEntities dle = new TALRATOEntities();
                  List<CurrentStorageLocation> csl = dle.FI_SaveSpace(loc.Towing_Id, loc.Space_Id).ToList();
                  CurrentStorageLocation csll = csl.First();
                  res = new Models.CurrentTowLocation(csll.StorageLot, csll.Section, csll.Row,
                      csll.Space, csll.StatusId, csll.Message);

              }

          }
          catch (Exception)
          {
              res = new Models.CurrentTowLocation("", "", "", "", 0, "Failure");
          }

          return res;
        }
    }
}
