/*
 * Returns every waive reason from Get_WaiveReason as MasterData pairs of id and description.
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
    public class WaiveReasonController : ApiController
    {
        [HttpGet]
        public IEnumerable<MasterData> GETWaiveReasons()
        {
            List<MasterData> MstDatas = new List<MasterData>();

            try
            {
                using (TALRATOEntities mobiledbContext = new TALRATOEntities())
                {
                    // ToList reads all rows before the using block disposes the context. Any
                    // exception is rethrown unchanged by the catch below.
                    List<Get_WaiveReason_Result> lstData = mobiledbContext.Get_WaiveReason(0).ToList();

                    foreach (var dr in lstData)
                    {
                        MstDatas.Add(new MasterData(dr.WaiveReason_Id, dr.Description));
                    }
                }
            }
            catch (Exception Ex)
            { throw; }
            return MstDatas;
        }
    }
}
