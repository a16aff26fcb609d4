/*
 * Reads, saves and deletes release-fee rate lines for a tow, and lists charge types, through
 * stored procedures on the data context. Saves and deletes report a Status of 1 for success or 0
 * for failure rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Http;
using DLMSWebAPI.Models;

namespace DLMSWebAPI.Controllers
{
    [RoutePrefix("Rates")]
    public class RatesController : ApiController
    {
        #region Methods

        /// <summary>
        /// Method to Get Rates
        /// </summary>
        /// <param name="TowingId">TowingId</param>        
        /// <returns></returns>
        [HttpGet]
        public IEnumerable<Select_Rates1_Result> GET([Display(Description = "Get Tow Details", ShortName = "Get Tow Details"), DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer"), RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data"), Required]int? TowingId)
        {
            using (TALRATOEntities DBEntities = new TALRATOEntities())
            {
                // ToList runs the query before the using block disposes the context.
                return DBEntities.Select_Rates1(TowingId).ToList();
            }
        }

        /// <summary>
        /// Method to Save Rates
        /// </summary>
        /// <param name="RateDetail"></param>
        /// <returns></returns>
        [HttpPost]
        public Status POST(List<Models.Rates> RateDetail)
        {
            Status result;
            var added = 0;
            try
            {
                using (var DBEntities = new TALRATOEntities())
                {
                    // Each rate line is saved with its own procedure call. The first exception
                    // stops the loop and the whole call reports Failure; an empty list reports
                    // Success without any call.
                    foreach (var rate in RateDetail)
                    {
                        added = DBEntities.MobSaveReleaseFee(rate.Actual_Id, rate.Towing_Id, rate.Charge_Id, rate.Modified_By, rate.Total, rate.Waive_Reason, rate.Waive_Amount, rate.Exact_Amount, rate.Admin_Fees, rate.Rate, rate.Amount, rate.Tax, rate.Quantity, rate.Description, rate.Is_Deleted, rate.Other_WaiveReason);
                    }
                }
                result = new Status(1, "Success");
            }
            catch (Exception Ex)
            {
                result = new Status(0, "Failure");
            }
            return result;
        }

        /// <summary>
        /// Method to Get Charge Type
        /// </summary>
        /// <returns></returns>

        [HttpGet]
        public IEnumerable<ChargesType> GETChargeType()
        {
            List<ChargesType> MyList = new List<ChargesType>();
            try
            {
                TALRATOEntities DBEntities = new TALRATOEntities();

                // Null arguments are passed for both procedure parameters; each description is
                // trimmed before it is returned.
                var ResultQry = DBEntities.Select_Charge_Details(null, null).ToList();
                foreach (var Query in ResultQry)
                {
                    MyList.Add(new ChargesType(Query.Charge_Type_Id, Query.Description.Trim(), Query.Tow_Fee));
                }
            }
            catch (Exception ex)
            {
                // Unlike the other actions, errors here are rethrown to the caller.
                throw;
            }
            return MyList;
        }

        /// <summary>
        /// This webservice is used to Delete Rate
        /// </summary>
        /// <returns></returns>

        [HttpDelete]
        public Status DeleteRate(int Id, int Flag)
        {
            Status result;
            try
            {
                TALRATOEntities DBEntities = new TALRATOEntities();
                // The procedure reports its outcome through this output parameter; only a value of
                // 1 counts as success.
                var OutputParm = new System.Data.Entity.Core.Objects.ObjectParameter("OutputId", typeof(int));
                int ResultQry = DBEntities.MobReleaseFeeDelete(Convert.ToInt32(Id), OutputParm);
                // If the procedure leaves the value null, Convert.ToInt32 gives 0 and the delete
                // reports Failure.
                if (Convert.ToInt32(OutputParm.Value) == 1)
                {
                    result = new Status(1, "Success");
                }
                else
                {
                    result = new Status(0, "Failure");
                }
            }
            catch (Exception Ex)
            {
                result = new Status(0, "Failure");
            }
            return result;
        }
        #endregion
    }
}
