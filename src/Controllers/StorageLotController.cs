using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using DLMSWebAPI.Models;

namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Returns all storage lots. An exception goes on to the caller as an error (500), so an empty
    /// list means that there are no lots.
    /// </summary>
    public class StorageLotController : ApiController
    {
        /// <summary>
        /// Get Storage Lot Details 
        /// </summary>
        [HttpGet]
        public IEnumerable<Storage_Lot> Get()
        {
            List<Storage_Lot> objReturn = new List<Storage_Lot>();
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                List<StorageLot> res = dbContext.FI_StorageLots().ToList();
                foreach (StorageLot item in res)
                    objReturn.Add(new DLMSWebAPI.Models.Storage_Lot(item.Storage_Id, item.Location_Name));
            }
            catch (Exception)
            {
                throw;
            }
            return objReturn;
        }

    }
}
