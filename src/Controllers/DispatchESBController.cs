/*
 * Declares two plain data holders with public get-set properties and no logic: DispatchStatusObj,
 * whose constructor sets all four of its properties, and DispatchResponse, which holds three
 * strings.
 */
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class DispatchStatusObj
    {
        /// <summary>
        /// The third argument fills RejectionReason and the fourth fills ExternalId, which is not
        /// the order the properties are declared in.
        /// </summary>
        public DispatchStatusObj(string tcn, int statusId, string reason, string externalId)
        {
            this.Status = statusId;
            this.TCN = tcn;
            this.ExternalId = externalId;
            this.RejectionReason = reason;
        }

        public int Status { get; set; }
        public string TCN { get; set; }
        public string ExternalId { get; set; }
        public string RejectionReason { get; set; }
    }


    public class DispatchResponse
    {
        #region "Properties"
        public string Status { get; set; }
        public string result { get; set; }
        public string TowCompany { get; set; }
        #endregion
    }
}
