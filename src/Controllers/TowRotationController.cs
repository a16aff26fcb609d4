/*
 * Web API actions for tow rotation. Four of them are lookups (effective dates, wreckers in a
 * rotation, zones, and per-page permissions for a user), each one a TALRATOEntities
 * stored-procedure call. SetRotation instead saves a rotation with ADO.NET: it turns the checked
 * wreckers into a table-valued parameter numbered in list order. It returns the id the procedure
 * writes to @RRIdOut, or 0 when saving fails.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Data;
using System.Web.Security;
using DLMSWebAPI.Models;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using ValidateInputAttribute = System.Web.Mvc.ValidateInputAttribute;
namespace DLMSWebAPI.Controllers
{
    public class TowRotationController : ApiController
    {

        [HttpGet]
        [ValidateInput(true)]
        public List<GetEffectivedates_Result> GETEffectiveDates(int WreckerType ,int ZoneId)
        {
            List<GetEffectivedates_Result> Effectivedates = new List<GetEffectivedates_Result>();

            using (TALRATOEntities mobiledbContext = new TALRATOEntities())
            {
                // The procedure takes the zone first and the wrecker type second, the reverse of
                // this action's parameter order.
                return mobiledbContext.GetEffectivedates(ZoneId, WreckerType).ToList();
            }
        }



        [ValidateInput(true)]
        [HttpGet]
        public List<GetWreckers> GETWreckers(string WreckerType, int ZoneId,int RRId,int Mode)
        {
            List<GetWreckers> Wreckers = new List<GetWreckers>();
            TALRATOEntities mobiledbContext = new TALRATOEntities();
            
            // Each WreckerRotations row is copied field by field into a GetWreckers object for the
            // response.
            List<WreckerRotations> lstUnits = mobiledbContext.GetWreckerRotation1(WreckerType, ZoneId, RRId, Mode).ToList();
            GetWreckers objWrecker;
            foreach (var dr in lstUnits)
            {
                objWrecker = new GetWreckers();
                objWrecker.WreckerId = dr.WreckerId;
                objWrecker.RotDays = dr.RotDays;
                objWrecker.WreckerName = dr.WreckerName;
                objWrecker.RotationOrder = Convert.ToInt32(dr.RotationOrder);
                objWrecker.Id = dr.Id;
                objWrecker.SlNo = Convert.ToString(dr.SlNo);
                // Status is true only for the exact lowercase string "true", and EnableStatus only
                // for 1. Any other value, such as "True" or 2, maps to false.
                objWrecker.Status = dr.Status == "true" ? true : false; 
                objWrecker.EnableStatus = dr.EnableStatus == 1 ? true : false;

                Wreckers.Add(objWrecker);
            }
            return Wreckers;
        }

        [HttpGet]
        [ValidateInput(true)]
        public List<GetZones_Result> GETZones()
        {
            using (TALRATOEntities mobiledbContext = new TALRATOEntities())
            {
                return mobiledbContext.GetZones().ToList();
            }
        }

        [HttpGet]
        [ValidateInput(true)]
        public List<Select_control_data_ByRole_Result> UserPermission(int PageId, int UserId)
        {
            using (TALRATOEntities mobiledbContext = new TALRATOEntities())
            {
                // Arguments go to the procedure in the order user, then page.
                return mobiledbContext.Select_control_data_ByRole(UserId, PageId).ToList();
            }
        }
        /// <summary>
        /// All rotation-wide values (zone, user, regular flag, effective date, days) come from the
        /// first list element. Of the other elements, only WreckerId and Status are read.
        /// </summary>
        [HttpPost]
        public int SetRotation(List<WreckerRotation> objWreckerRot)
        {
            int ReturnResult = 0;
            try
            {
                TALRATOEntities mobiledbContext = new TALRATOEntities();

                int RRId = 0;

                // Column names must match the WreckerRotation table type used below, because this
                // DataTable is sent as that structured parameter.
                DataTable dtable = new DataTable("WreckerRotation");
                dtable.Columns.Add("WreckerId");
                dtable.Columns.Add("RotationOrder");

                // Order numbers count only checked wreckers. Example: Status true, false, true
                // gives the first and third wreckers orders 1 and 2.
                int cntr = 1;

                foreach (var wl in objWreckerRot)
                {
                    if (wl.Status)
                    {
                        DataRow drow = dtable.NewRow();
                        drow["WreckerId"] = wl.WreckerId;
                        drow["RotationOrder"] = cntr;
                        dtable.Rows.Add(drow);
                        cntr++;
                    }
                 }
              


                // Any failure in this block is swallowed and the method returns 0. This includes
                // an empty list reaching objWreckerRot[0] after the connection opens, and any
                // database error.
                try
                {
                    string connString = ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;
                    using (SqlConnection conn = new SqlConnection(connString))
                    {
                        conn.Open();
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "dbo.SetRotations";
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@ZoneId", SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].ZoneId);
                            cmd.Parameters.Add("@UserId", SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].UserId);
                            cmd.Parameters.Add("@IsRegular", SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].IsRegular);
                            cmd.Parameters.Add("@EffectiveDate", SqlDbType.DateTime).Value = Convert.ToDateTime(objWreckerRot[0].EffectiveDate);
                            cmd.Parameters.Add("@RotDays", SqlDbType.Int).Value = Convert.ToInt32(objWreckerRot[0].RotDays);


                            var result = new SqlParameter();

                            result.SqlDbType = SqlDbType.Int;

                            result.Direction = ParameterDirection.Output;

                            result.ParameterName = "@RRIdOut";
                            var TableParam = new SqlParameter();
                            TableParam.SqlDbType = SqlDbType.Structured;
                            TableParam.TypeName = "WreckerRotation";
                            TableParam.ParameterName = "@Rotations";
                            TableParam.Value = dtable;

                            cmd.Parameters.Add(TableParam);
                            cmd.Parameters.Add(result);

                            cmd.ExecuteNonQuery();

                            // A null output value maps to 0, so callers cannot tell a failure from
                            // a missing id.
                            RRId = Convert.ToInt32(result.Value == null ? 0 : result.Value);
                        }

                    }
                    ReturnResult = RRId;
                }
                catch (Exception ex)
                {
                    string Exception = ex.Message;
                }

                return ReturnResult;
            }
            catch (Exception ex)
            {
                // Only errors outside the inner try reach here and are rethrown to the Web API
                // pipeline, such as a null list failing in the foreach.
                throw;
            }
        }

    }
}
