/*
 * Returns incoming tows by copying each FI_IncomingTows row into a Search_Tows object field by
 * field; any exception is rethrown unchanged.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Security.AntiXss;

namespace DLMSWebAPI.Controllers
{
    public class IncomingTowsController : ApiController
    {
        /// <summary>
        /// Used to get list of Incoming Tows
        /// </summary>
        /// <returns>Return incoming tow details</returns>
        [System.Web.Http.HttpGet]
        public IEnumerable<Search_Tows> GET()
        {
            List<Search_Tows> _SearchTows = new List<Search_Tows>();
            try
            {
                TALRATOEntities objDataContext = new TALRATOEntities();
                List<SearchTows> _objSearchTows = objDataContext.FI_IncomingTows().ToList();
                foreach (var item in _objSearchTows)
                    _SearchTows.Add(new Search_Tows(item.Towing_Id, item.Status, item.Tow_Date, item.TAG, item.TCN, item.VIN, item.Make, item.Model, item.Color, item.Space_Id, item.Created_Date, item.WreckerName, item.Storage_Location, item.Towed_From, item.Tow_Reason, item.event_Id, item.crash_Id, item.case_Id));
            }
            catch (Exception ex)
            {
                throw;
            }
            return _SearchTows;
        }
    }
}
