using System;
using System.Collections.Generic;
using Dapper;
using System.Data;

namespace DLMSWebAPI
{
    /// <summary>
    /// Each method opens and disposes its own connection, so calls never share a transaction.
    /// </summary>
    public class GenericRepository
    {
        /// <summary>
        /// storedProcedure while executing will not return anything
        /// </summary>
        /// <param name="procedureName">name of the proc to run</param>
        /// <param name="param">parameters to the procedure</param>
        public static void AddBySPWithNoReturn(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection Conn = ConnectionFactory.GetConnection())
            {
                Conn.Execute(procedureName, param, commandType: CommandType.StoredProcedure);
            }
        }
        /// <summary>
        /// Can pass multiple parameters in input and will return the the defined way 
        /// </summary>
        /// <typeparam name="T">Type of result return by procedure </typeparam>
        /// <param name="procedureName">name of the procerdure to run</param>
        /// <param name="param">parameters to Insert</param>
        /// <returns>The key returning after executing the procedure</returns>
        public static T AddByStoredProc<T>(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection Conn = ConnectionFactory.GetConnection())
            {
                // ExecuteScalar yields the first column of the first row; a DBNull result makes
                // ChangeType throw for value types such as int.
                return (T)Convert.ChangeType(Conn.ExecuteScalar(procedureName, param, commandType: CommandType.StoredProcedure), typeof(T));

            }
        }
        /// <summary>
        /// Executes the storedProcedure
        /// </summary>
        /// <typeparam name="T">Expected type to return</typeparam>
        /// <param name="procedureName">name of the procedure to run</param>
        /// <param name="param">parameters to the procedure</param>
        /// <returns>List of expected output</returns>
        public static IEnumerable<T> GetAllByStoredProc<T>(string procedureName,DynamicParameters param=null

            )
        {
            using (IDbConnection Conn = ConnectionFactory.GetConnection())
            {
                // Dapper buffers results by default, so the rows are fully read before the using
                // block disposes the connection.
                return Conn.Query<T>(procedureName, param, commandType: CommandType.StoredProcedure);
            }

        }

        /// <summary>
        /// Returns untyped dynamic rows from Dapper despite the name; callers must pick the count
        /// out of the first row themselves.
        /// </summary>
        public static object GetCountByStoredProc(string procedureName, DynamicParameters param = null)
        {
            using (IDbConnection Conn = ConnectionFactory.GetConnection())
            {
                return Conn.Query(procedureName, param, commandType: CommandType.StoredProcedure);
            }

        }

        /// <summary>
        /// Runs raw SQL text with no parameters, so any values must already be embedded in the
        /// string by the caller.
        /// </summary>
        public static IEnumerable<T> GetAll<T>(string sql)
        {
            using (IDbConnection conn = ConnectionFactory.GetConnection())
            {
                return conn.Query<T>(sql);
            }
        }
    }
}
