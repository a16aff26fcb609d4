/*
 * Hands out opened SQL Server connections: each GetConnection call builds a new SqlConnection from
 * one shared connection string and opens it, leaving disposal to the caller, as the using blocks
 * in GenericRepository do.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;

namespace DLMSWebAPI
{
    public class ConnectionFactory
    {
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(ConnectionFactory));

        /// <summary>
        /// Read once when the type is first used; a missing ConnString key makes ToString throw at
        /// that point.
        /// </summary>
        static string connectionStrings = ConfigurationManager.AppSettings["ConnString"].ToString();

        /// <summary>
        /// Get the sql connections
        /// </summary>
        public static IDbConnection GetConnection()
        {
            IDbConnection conn = null;

            // Return a new SqlConnection.
            try
            {
                conn = new SqlConnection(connectionStrings);
                
                if (conn.State == ConnectionState.Closed)
                {
                    conn.Open();
                }
                return conn;
            }
            catch (Exception)
            {
                throw;
            }

        }
       
    }
}
