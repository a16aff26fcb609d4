/*
 * Lists impound storage lots by calling FI_StorageLots and reducing each row to its storage id and
 * location name.
 */
using DLMSWebAPI.Models;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Collections;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;
using System.Web.Security.AntiXss;

namespace DLMSWebAPI.Controllers
{
    public class ImpoundLotsController : ApiController
    {
        public IEnumerable<Storage_Lots> get()
        {
            List<Storage_Lots> Ret = new List<Storage_Lots>();
            TALRATOEntities objDataContext = new TALRATOEntities();
            List<StorageLot> _objStorageReturn = objDataContext.FI_StorageLots().ToList();
            foreach (var item in _objStorageReturn)
                Ret.Add(new Storage_Lots(item.Storage_Id, item.Location_Name));

            return Ret;
        }
    }
}
