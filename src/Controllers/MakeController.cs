/*
 * Returns every vehicle make from FI_Make, each reduced to its id and description; any exception
 * is rethrown unchanged.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Mvc;
using System.Web.Security.AntiXss;

namespace DLMSWebAPI.Controllers
{
    public class MakeController : ApiController
    {

        // GET api/<controller>
        [System.Web.Http.HttpGet]
        public IEnumerable<VehicleMake> GET()
        {
            List<VehicleMake> Ret = new List<VehicleMake>();
            try
            {
                TALRATOEntities objDataContext = new TALRATOEntities();
                List<Make> objMake = objDataContext.FI_Make().ToList();
                foreach (Make item in objMake)
                {
                    // Make_Id and Description are the only fields passed on, so clients get an
                    // id/label pair per make.
                    Ret.Add(new VehicleMake(item.Make_Id, item.Description));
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
