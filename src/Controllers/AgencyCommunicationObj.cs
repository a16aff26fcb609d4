/*
 * Holds one agency communication record as settable string properties with no logic, so nothing
 * here parses or checks the values.
 */
namespace DLMSWebAPI.Controllers
{
    public class AgencyCommunicationObj
    {
        public string AgencyGuid { get; set; }
        public string communicationType { get; set; }

        /// <summary>
        /// Date and time are separate strings, and this class never combines them.
        /// </summary>
        public string communicationDate { get; set; }

        public string communicationTime { get; set; }

        public string receivedBy { get; set; }

        public string comment { get; set; }

        public string actiontaken { get; set; }

        public string communicationStatus { get; set; }

        public string createdBy { get; set; }

        public string subject { get; set; }

        public string screen { get; set; }
    }


}
