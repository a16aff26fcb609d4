/*
 * Saves one tow record from a WTModel through the SaveWTTow stored procedure and returns the
 * record id, numeric id and GUID that the procedure writes to output parameters. Each model field
 * is bound to a named input parameter and the three outputs are declared. The procedure then runs
 * on a fresh connection, and the outputs are read back into an OutputModel. Any failure along the
 * way is logged and turned into a null result rather than an exception.
 */
using Dapper;
using System;
using System.Data;
using System.Web;
using DLMSWebAPI.Controllers;

namespace DLMSWebAPI.Repository
{
    public class Tow
    {
        /// <summary>
        /// Logs under TowController's logger name, not this class's.
        /// </summary>
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(TowController));
        public OutputModel SaveWTDetails(WTModel objModel)
        {

            // Also covers opening the connection, so an unreachable database ends in the null
            // return below too.
            try
            {
                OutputModel objout = new OutputModel();
                DynamicParameters parameters = new DynamicParameters();

                using (IDbConnection connectionIn = ConnectionFactory.GetConnection())
                {
                    // Names must match SaveWTTow's parameters; a null model value is sent as a
                    // database null.
                    parameters.Add("@WTGuid", objModel.WTGuid);
                    parameters.Add("@TowCompanyGuid", objModel.TowCompanyGuid);
                    parameters.Add("@WTRecordId", objModel.WTRecordId);
                    parameters.Add("@StatusId", objModel.StatusId);
                    parameters.Add("@TowReasonName", objModel.TowReasonName);
                    parameters.Add("@WreckerTypeName", objModel.WreckerTypeName);
                    parameters.Add("@LicensePlate", objModel.LicensePlate);
                    parameters.Add("@Vin", objModel.Vin);
                    parameters.Add("@Year", objModel.Year);
                    parameters.Add("@LicenseState", objModel.LicenseState);
                    parameters.Add("@MakeName", objModel.MakeName);
                    parameters.Add("@OtherMake", objModel.OtherMake);
                    parameters.Add("@ModelName", objModel.ModelName);
                    parameters.Add("@OtherModel", objModel.OtherModel);
                    parameters.Add("@ColorName", objModel.ColorName);
                    parameters.Add("@SecondColorName", objModel.SecondColorName);
                    parameters.Add("@TowedFrom", objModel.TowedFrom);
                    parameters.Add("@TowedFromLat", objModel.TowedFromLat);
                    parameters.Add("@TowedFromLong", objModel.TowedFromLong);
                    parameters.Add("@TowedToName", objModel.TowedToName);
                    parameters.Add("@TowedToOtherLoc", objModel.TowedToOtherLoc);
                    parameters.Add("@TowedToLat", objModel.TowedToLat);
                    parameters.Add("@TowedToLong", objModel.TowedToLong);
                    parameters.Add("@StorageLotGuid", objModel.StorageLotGuid);
                    parameters.Add("@CustomerTypeName", objModel.CustomerTypeName);
                    parameters.Add("@CustomerName", objModel.CustomerName);
                    parameters.Add("@CustomerPhone", objModel.CustomerPhone);
                    parameters.Add("@CustomerEmail", objModel.CustomerEmail);
                    parameters.Add("@Driver", objModel.Driver);
                    parameters.Add("@NoPlate", objModel.NoPlate);
                    parameters.Add("@NoVin", objModel.NoVin);
                    parameters.Add("@StyleName", objModel.StyleName);
                    parameters.Add("@AuthorizedBy", objModel.AuthorizedBy);
                    parameters.Add("@TCStateLicNum", objModel.TCStateLicNum);
                    parameters.Add("@TCStateLicExpiryDate", objModel.TCStateLicExpiryDate);
                    parameters.Add("@SLStateLicNum", objModel.SLStateLicNum);
                    // The parameter is spelled @SlStateLicExpiryDate and takes the model's
                    // SLStateExpiryDate property.
                    parameters.Add("@SlStateLicExpiryDate", objModel.SLStateExpiryDate);
                    parameters.Add("@DriverStateLicNum", objModel.DriverStateLicNum);
                    parameters.Add("@DriverStateLicExpiryDate", objModel.DriverStateLicExpiryDate);
                    parameters.Add("@VehicleType", objModel.VehicleType);
                    parameters.Add("@TowedDate", objModel.TowedDate);
                    parameters.Add("@ReceivedDate", objModel.ReceivedDate);

                    // Output values are readable only after Execute, and the string sizes 50 and
                    // 100 must cover what the procedure writes.
                    parameters.Add("@TowRecordIdOut", dbType: DbType.String, direction: ParameterDirection.Output, size: 50);
                    parameters.Add("@TowIdOut", dbType: DbType.Int32, direction: ParameterDirection.Output);
                    parameters.Add("@TowGUIDOut", dbType: DbType.String, direction: ParameterDirection.Output, size: 100);
                    // The affected-row count from Execute is discarded; only the output parameters
                    // carry the result.
                    connectionIn.Execute("SaveWTTow", param: parameters, commandType: System.Data.CommandType.StoredProcedure);
                    // Example: if SaveWTTow sets @TowIdOut to 42, objout.TowIdOut becomes 42, and
                    // the two strings are copied the same way.
                    objout.TowRecordIdOut = parameters.Get<string>("@TowRecordIdOut");
                    // If the procedure leaves @TowIdOut null, Get<int> throws and the catch
                    // returns null.
                    objout.TowIdOut = parameters.Get<int>("@TowIdOut");
                    objout.TowGUIDOut = parameters.Get<string>("@TowGUIDOut");
                }
                return objout;
            }
            catch (Exception ex)
            {
                log.Error(ex);
                // Callers must check for null; the exception itself goes only to the log.
                return null;
            }           
        }
    }
}
