/*
 * Returns every part from the FI_Parts procedure as an id and description pair.
 */
using DLMSWebAPI.Models;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class PartsController : ApiController
    {
        public IEnumerable<Vehicle_Parts> GET()
        {
            List<Vehicle_Parts> MyList = new List<Vehicle_Parts>();
            using (TALRATOEntities DBEntities = new TALRATOEntities())
            {
                // Materialized inside the using block so the data is read before the context is
                // disposed.
                List<Parts> ResultQry = DBEntities.FI_Parts().ToList();
                foreach (var Query in ResultQry)
                    MyList.Add(new Vehicle_Parts(Query.PartId, Query.Description));
            }

            return MyList;
        }
    }
}
