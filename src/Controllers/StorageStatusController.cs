/*
 * Reads the storage statuses from the MOB_Select_Storage_Status procedure and copies each result
 * row's Status_id and Description into a new StorageStatus, keeping the procedure's order.
 */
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
    /// Returns the storage statuses. An empty result becomes one entry with id -2 and an empty
    /// description, so callers never receive an empty list; an exception answers an error (500).
    /// </summary>
    public class StorageStatusController : ApiController
    {
       [HttpGet]
        public IEnumerable<StorageStatus> GET()
        {
            List<StorageStatus> objList = new List<StorageStatus>();
            StorageStatus objReturn;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();
                List<MOB_Select_Storage_Status_Result> res = dbContext.MOB_Select_Storage_Status().ToList();
                // ToList above has already read every row, so Count reflects the whole result and
                // the procedure runs only once.
                if (res.Count > 0)
                {
                    foreach (MOB_Select_Storage_Status_Result item in res)
                    {
                        // A fresh object per row is needed; reusing one instance would make every
                        // list entry show the last row's values.
                        objReturn = new StorageStatus();
                        objReturn.Status_Id = item.Status_id;
                        objReturn.Description = item.Description;
                        objList.Add(objReturn);
                    }
                }else
                {
                    objReturn = new StorageStatus();
                    objReturn.Status_Id = -2;
                    objReturn.Description = "";
                    objList.Add(objReturn);
                }
            }

            catch (Exception)
            {
                // Rethrowing keeps the stack trace, and a failed call never returns the
                // placeholder entry.
                throw;
            }

            return objList;
            
        }
    }
}
