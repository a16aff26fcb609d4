/*
 * Defines ESign, a data shape with a signature string and optional tow and user ids; the nullable
 * ints let either id be absent.
 */
using DLMSWebAPI.Repository;
using Newtonsoft.Json;
using System.Net.Http;
using System.Web.Http;
using Dapper;
using System.IO.Compression;
using DLMSWebAPI.Models;
using System.Data.SqlClient;
using System.Data.Entity.Validation;
using Microsoft.Reporting.WebForms;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;

namespace DLMSWebAPI.Controllers
{
    public class ESign
    {
        public int? towId { get; set; }
        public int? userId { get; set; }
        public string signature { get; set; }
    }

}
