/*
 * Saves and reads the release of a towed vehicle together with its payments. POST copies each
 * payment into a DataTable and sends it, along with the release fields, as a table-valued
 * parameter to the SaveReleasePayment stored procedure over a direct SqlConnection. Afterwards it
 * reads back the vehicle detail and updates the towing status through a second entity context. Get
 * rebuilds the same shape from two procedure reads, and GetPaymentMode lists payment types as
 * id/description pairs. POST reports its result as Status 1/"Success" or 0/"Failure".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using DLMSWebAPI.Models;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
namespace DLMSWebAPI.Controllers
{
    public class ReleasePaymentInfoController : ApiController
    {
        [HttpPost]
        public Status POST ([Required(AllowEmptyStrings = false)]  ReleasePaymentDetail ReleaseDtl)
        {
            Status response;
            int check = 0;
            int ReceiptNo = 0;
            try
            {
                TALRATOEntities dbContext = new TALRATOEntities();

                // The columns are untyped, so they hold strings that the server converts to the
                // TowPaymentType column types. A structured parameter built from a DataTable maps
                // columns by position, so this order must match the table type's definition.
                DataTable dt = new DataTable("TowPaymentType");
                dt.Columns.Add("TowingId");
                dt.Columns.Add("PaymentId");
                dt.Columns.Add("PaymentTypeId");
                dt.Columns.Add("Amount");
                dt.Columns.Add("CreatedBy");
                dt.Columns.Add("PayeeTypeId");
                dt.Columns.Add("PayeeId");
                dt.Columns.Add("OtherPayee");
                dt.AcceptChanges();

                // A null ReleaseDtl or a null PaymentStruct throws here, and the outer catch turns
                // that into Failure. An empty list sends an empty table.
                List<PaymentDetail> list = ReleaseDtl.PaymentStruct;
                foreach (var payment in list)
                {
                    DataRow dr = dt.NewRow();
                    dr["TowingId"] = payment.TowingId;
                    dr["PaymentId"] = payment.PaymentId;
                    dr["PaymentTypeId"] = payment.PaymentTypeId;
                    dr["Amount"] = payment.PaymentAmount;
                    dr["CreatedBy"] = payment.CreatedBy;
                    dr["PayeeTypeId"] = payment.PayeeType;
                    dr["PayeeId"] = payment.PayeeId;
                    dr["OtherPayee"] = payment.OtherPayee;
                    dt.Rows.Add(dr);
                }
                // If the "UploadConnection" entry is missing, the indexer returns null and the
                // next call throws, which also ends in Failure.
                string str = System.Configuration.ConfigurationManager.ConnectionStrings["UploadConnection"].ConnectionString;

                using (SqlConnection con = new SqlConnection(str))
                {
                    con.Open();
                    using (SqlCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "dbo.SaveReleasePayment";
                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add("@TowingId", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.TowingId);
                        cmd.Parameters.Add("@ReleasedBy", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedBy);
                        cmd.Parameters.Add("@ReleasedDate", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedDate);
                        cmd.Parameters.Add("@ReleaseTime", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedTime);
                        cmd.Parameters.Add("@ReleasedTo", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasedTo);
                        cmd.Parameters.Add("@OwnerFirstName", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.OwnerFirstName);
                        cmd.Parameters.Add("@OwnerId", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.OwnerId);
                        cmd.Parameters.Add("@Address1", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.Address1);
                        cmd.Parameters.Add("@DLNumber", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.DLNumber);
                        cmd.Parameters.Add("@CityName", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.CityName);
                        cmd.Parameters.Add("@Zip", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.Zip);
                        cmd.Parameters.Add("@ReleasePhoneNum", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ReleasePhoneNum);
                        cmd.Parameters.Add("@State", SqlDbType.Int).Value = Convert.ToInt32(ReleaseDtl.State);
                        cmd.Parameters.Add("@ReleaseSignature", SqlDbType.Image).Value = ReleaseDtl.ReleaseSignature;
                        SqlParameter par = new SqlParameter();
                        // Structured plus TypeName tells SQL Server to treat the DataTable as a
                        // value of the user-defined table type TowPaymentType.
                        par.SqlDbType = SqlDbType.Structured;
                        par.TypeName = "TowPaymentType";
                        par.ParameterName = "@PaymentDetail";
                        par.Value = dt;
                        cmd.Parameters.Add(par);
                        cmd.Parameters.Add("@Action_taken", SqlDbType.VarChar).Value = Convert.ToString(ReleaseDtl.ActionTaken);                        
                        // Any SQL error raised by the procedure throws here and skips both the
                        // Success status and the towing status update.
                        cmd.ExecuteNonQuery();
                    }
                }

                // Success is set before the status update. If the update throws, the rethrow below
                // replaces this with Failure even though the release and payments are already
                // saved.
                response = new Status(1 ,"Success");  
                // Remove Towing
                try
                {
                    TALRATOEntities dbcontext = new TALRATOEntities();
                    // The detail is read after the save, so it carries the stored
                    // Storage_Status_Id and ReleasedDate. If no row comes back, the update is
                    // skipped and the reply is still Success.
                    var TowStatus = dbcontext.MobGetVehicleDetail(ReleaseDtl.TowingId).FirstOrDefault();
                    if (TowStatus != null)
                    {
                        TOWSEntities dc_towEntities = new TOWSEntities();
                        dc_towEntities.UpdateTowingStatus(ReleaseDtl.TowingId, TowStatus.Storage_Status_Id, 1, TowStatus.ReleasedDate);
                    }
                }
                catch (Exception) { throw; }
            }
            catch (Exception)
            {
                response = new Status(0 , "Failure");
            }
            return response;
        }

        /// <summary>
        /// Has no try/catch, so database errors reach the Web API pipeline instead of coming back
        /// as a Status.
        /// </summary>
        public ReleasePaymentDetailGet Get(int TowingId)
        {
            TALRATOEntities dbcontext = new TALRATOEntities();
            ReleasePaymentDetailGet rsp = new ReleasePaymentDetailGet();

            List<Mob_Select_Towing_Release_Details_Result> GetReleaseDetails = dbcontext.Mob_Select_Towing_Release_Details(TowingId).ToList();

            // Each row overwrites every field, so only the last row's values remain. With no rows,
            // the response keeps its defaults, and TowingId is not set either.
            foreach (Mob_Select_Towing_Release_Details_Result data in GetReleaseDetails)
            {
                rsp.TowingId = TowingId;
                rsp.Address1 = data.Address1;
                rsp.CityName = data.City_Name;
                rsp.DLNumber = data.Id_num;
                rsp.OwnerFirstName = data.Owner_First_Name;
                rsp.OwnerId = Convert.ToInt32(data.Owner_Id);
                rsp.ReleasedBy = Convert.ToString(data.Released_By);
                rsp.ReleasedDate = data.Vehicle_Released_Date;
                rsp.ReleasedTime = data.Vehicle_Released_Time;
                rsp.ReleasedTo = data.Released_To;
                rsp.ReleasePhoneNum = data.Release_Phone_Num;
                rsp.ReleaseSignature = data.TowImage;
                rsp.Zip = data.Zip;
                rsp.State = Convert.ToInt32(data.Id_State);
                rsp.ReceiptNo = data.ReceiptNo;
            }

            List<GetPaymentDetail_Result> GetPaymentDetails = dbcontext.GetPaymentDetail(TowingId).ToList();
            List<PaymentDetail> Pay = new List<PaymentDetail>();
            PaymentDetail detail;
            foreach (GetPaymentDetail_Result data in GetPaymentDetails)
            {
                detail = new PaymentDetail();
                detail.CreatedBy = Convert.ToInt32(data.Created_By);
                detail.OtherPayee = Convert.ToString(data.Other_Payee);
                detail.PayeeId = Convert.ToInt32(data.Payee_Id);
                detail.PayeeType = Convert.ToInt32(data.Payee_Type);
                detail.PaymentAmount = Convert.ToDouble(data.Amount);
                detail.PaymentId = Convert.ToInt32(data.Payment_Id);
                detail.PaymentTypeId = Convert.ToInt32(data.Payment_Type_Id);
                Pay.Add(detail);
            }
            rsp.PaymentStruct = Pay;
            return rsp;
        }


        /// <summary>
        /// Returns an empty list when the procedure yields no rows. Exceptions are rethrown to the
        /// caller.
        /// </summary>
        public IEnumerable<MasterData> GetPaymentMode()
        {
            List<MasterData> rsp = new List<MasterData>();
            try
            {
                TALRATOEntities dbcontext = new TALRATOEntities();

                List<Select_Payment_Charge_Types_Result> paymt = dbcontext.Select_Payment_Charge_Types().ToList();
                foreach (Select_Payment_Charge_Types_Result paymtmode in paymt)
                {
                    rsp.Add(new MasterData(paymtmode.Payment_Type_Id, paymtmode.Payment_Desc));
                }
            }
            catch (Exception) { throw; }
            return rsp;
        }
    }
}
