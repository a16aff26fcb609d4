/*
 * Pairs an integer damage identifier with a description string through get/set properties on
 * private fields; an unset description stays null and an unset identifier 0.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Configuration;
using System.Data.SqlClient;
using System.Web.Http;

namespace DLMSWebAPI
{
    public class DamageTypes
    {
        private int _DamageId;

        private String _Description;

        public int DamageId
        {
            get { return _DamageId; }
            set { _DamageId = value; }
        }

        public string Description
        {
            get { return _Description; }
            set { _Description = value; }
        }
    }
}
