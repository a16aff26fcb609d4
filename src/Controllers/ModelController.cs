/*
 * Returns the vehicle models for one make. Instead of an HTTP error, a missing or rejected MakeId
 * and an empty result each come back as a single entry with id -2 and a message, so callers must
 * check for that id.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Web.Http;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Web.Security.AntiXss;
using System.Web.Mvc;

namespace DLMSWebAPI.Controllers
{
    public class ModelController : ApiController
    {
        // GET api/<controller>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public IEnumerable<VehicleModel> GET(
        [System.ComponentModel.DataAnnotations.DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [Display(Description = "Get Vehicle Model Details", ShortName = "Get Vehicle Model Details")]
        [Required]
        int? MakeId)
        {
            List<VehicleModel> Ret = new List<VehicleModel>();
            try
            {
                if (MakeId.HasValue)
                {
                    string requestString = AntiXssEncoder.HtmlEncode((Convert.ToString(MakeId)), false);
                    // The class holds single characters: @ < > { } [ ] ; & parentheses and
                    // letters, with IgnoreCase on. Digits and a leading minus sign are outside it,
                    // so a plain integer like 12 passes.
                    var regex = new Regex("[@<>{}\\[\\];\\&(a-z)(A-Z)]", RegexOptions.Compiled | RegexOptions.IgnoreCase);
                    MatchCollection matches = regex.Matches(requestString);
                    if (matches.Count == 0)
                    {
                        TALRATOEntities objDataContext = new TALRATOEntities();
                        List<Model> objModel = objDataContext.FI_Model(MakeId).ToList();
                        // The else below pairs with this Count check, not with the foreach.
                        if (objModel.Count > 0)
                            foreach (Model item in objModel)
                            {
                                Ret.Add(new VehicleModel(item.Model_Id, item.Description));
                            }
                        else
                        {
                            // Id -2 marks "No Record Found", e.g. a make with no models returns
                            // exactly one entry (-2, "No Record Found").
                            Ret.Add(new VehicleModel(-2, @"No Record Found"));
                        }
                    }
                    else
                    {
                        Ret.Add(new VehicleModel(-2, @"Failure: Wrong input Format."));
                    }
                }
                else
                {
                    Ret.Add(new VehicleModel(-2, @"Failure: Wrong input Format."));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return Ret;
        }
    }
}
