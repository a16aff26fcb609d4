/*
 * Serves damage data over HTTP: the parameterless GET lists every damage type, the GET taking a
 * towing id lists the damages noted for that tow, and POST saves a batch of noted damages. Each
 * action opens its own TALRATOEntities context, calls a database function import and copies the
 * rows into API model objects. The two GETs mark an empty result with one placeholder item whose
 * numeric fields are -2. POST reports its outcome through a Status object rather than an
 * exception.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using System.ComponentModel.DataAnnotations;
using System.Web.Security;


namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// API Controller for Operations related to Damage_Types
    /// </summary>
    public class DamageTypeController : ApiController
    {
        /// <summary>
        /// GET operation for getting a list of Damage Types
        /// <param></param>
        /// <returns>Damage_Types</returns>
        /// </summary>
        #region GET Functions
        [HttpGet]
        public IEnumerable<Damage_Types> GET()
        {
            // Returned even when the database has no rows, so a successful call yields either the
            // real rows or the single placeholder, never an empty list.
            List<Damage_Types> lstDamages = new List<Damage_Types>();

            try
            {
                // Declarations of Database Entity
                TALRATOEntities Lst = new TALRATOEntities();

                // Get the Damage Details from Database
                var _lstDamage = Lst.FI_DamageTypes().ToList();

                // Callers must test for DamageId -2 to tell "nothing found" from real data.
                if (_lstDamage.Count > 0)
                {
                    foreach (DamageTypes a in _lstDamage)
                    {
                        // appends the values to the List
                        lstDamages.Add(new Damage_Types(a.DamageId, a.Description)); 
                    }
                }
                else
                {
                    lstDamages.Add(new Damage_Types(-2, "No Record Found"));                    
                }
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the client gets the framework's error
                // response instead of a partly filled list.
                throw;
            }
            return lstDamages;
        }

        /// <summary>
        /// GET operation for getting a list of damage Details
        /// <param><Towing_Id></Towing_Id></param>
        /// <returns>Damage_Details</returns>
        /// </summary>
        [HttpGet, System.Web.Mvc.ValidateInput(true)]
        public IEnumerable<Damage_Details> GET([Display(Description = "Get Damage Details", ShortName = "Get Damage Details"),
             DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
            [Required, RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")]int? TowingId
           )
        {
            List<Damage_Details> lstDamages = new List<Damage_Details>();
            try
            {
                // A null id skips the query and returns an empty list, which differs from the -2
                // placeholder returned when the id matches no rows.
                if (TowingId != null)
                {
                    string str_TowingID = System.Web.Security.AntiXss.AntiXssEncoder.HtmlEncode(Convert.ToString(TowingId), false);                    

                    // The class matches markup characters, brackets, semicolons, ampersands,
                    // parentheses and letters; the text of an integer holds only digits and
                    // possibly a minus sign, so a non-null id reaches the query.
                    var regexItem = new Regex(@"[@<>{}\[\];\&(a-z)(A-Z)]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                    var data = regexItem.Matches(str_TowingID);
                    if (data.Count == 0)
                    {
                        // Declarations of Database Entity
                        TALRATOEntities Lst = new TALRATOEntities();

                        // Get the Damage Details from Database
                        var _lstDamage = Lst.FI_DamageDetails(TowingId).ToList();

                        if (_lstDamage.Count > 0)
                        {
                            foreach (DamageDetails a in _lstDamage)
                            {
                                // appends the values to the List
                                lstDamages.Add(new Damage_Details(a.DamageNotedId, a.TowingId, a.DamageId, a.PartId));
                            }
                        }
                        else
                        {
                            // Every id is set to -2, following the same placeholder rule as the
                            // damage-type list.
                            lstDamages.Add(new Damage_Details(-2, -2, -2, -2));
                        }
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            return lstDamages;
        }
        #endregion

        #region POST Functions
        /// <summary>
        /// POST operation for Saving Damages
        /// <param><DN></DN></param>
        /// <returns><Status>Returns Status</Status></returns>
        /// </summary>
        [HttpPost, System.Web.Mvc.ValidateInput(true)]
        public Status POST([Required(AllowEmptyStrings = false)]List<Damages_Noted> DN)
        {
            // Stays null when the screening below finds a match, so the client then receives a
            // null body rather than a Status.
            Status st = null;
            try
            {
                // Only the first item's DamageId is screened; an empty list throws here and a null
                // list fails on the index, and both end in the Failure status.
                string str_DamageId = System.Web.Security.AntiXss.AntiXssEncoder.HtmlEncode(DN[0].DamageId.ToString(), false);

                var regexItem = new Regex(@"[<>{}\[\];\&]", RegexOptions.IgnoreCase | RegexOptions.Compiled);

                var data = regexItem.Matches(str_DamageId);

                if (data.Count == 0)
                {
                    // Declarations of Database Entity
                    TALRATOEntities Lst = new TALRATOEntities();

                    // One transaction for the list: an item that fails undoes the items saved before it
                    using (var tran = Lst.Database.BeginTransaction())
                    {
                        foreach (Damages_Noted a in DN)
                        {
                            // saving the values
                            Lst.FI_SaveDamages(a.TowingId, a.DamageId, a.PartId, a.UserId);
                        }
                        // Runs only after every item has been saved; if any save throws, the
                        // transaction is disposed uncommitted and control passes to the catch.
                        tran.Commit();
                    }
                    st = new Status(1, "Success");
                }                
            }
            catch (Exception)
            {
                // Any exception, whether from reading the input, screening or the database,
                // becomes status 0 instead of reaching the client.
                st = new Status(0, "Failure");
            }
            return st;
        }
        #endregion
    }
}
