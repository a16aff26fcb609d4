/*
 * Carries a receipt as a raw byte array, which is null until set.
 */
using System.Web;
using System.Drawing.Imaging;
using System.Data.SqlClient;


namespace DLMSWebAPI
{
    public class ReleaseReceipt
    {
        public byte[] Receipt { get; set; }
    }
}
