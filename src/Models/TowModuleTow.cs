using Newtonsoft.Json;

namespace DLMSWebAPI.Models
{
    /// <summary>
    /// A tow pushed by the Tow Module to api/TowModule, as it arrives: every value is text, checked
    /// and turned into ids by the controller. The same values are logged in TowModuleDataLog.
    /// </summary>
    public class TowModuleTow
    {
        public string Id { get; set; }
        public string TowEventType { get; set; }
        public string TowType { get; set; }
        public string TowTruckId { get; set; }
        public string TicketNum { get; set; }
        public string ViolationDesc { get; set; }
        public string TowEventComments { get; set; }
        public string TowReason { get; set; }
        public string VIN { get; set; }
        public string LicensePlate { get; set; }
        public string LicensePlateState { get; set; }
        public string Make { get; set; }
        public string Color { get; set; }
        public string Model { get; set; }
        public string Year { get; set; }
        public string TowFromLocation { get; set; }
        public string TowFromLocationGPS { get; set; }
        public string TowTruckType { get; set; }
        public string TowTruckOperatorName { get; set; }
        public string TowCompany { get; set; }
        public string TowCompanyAddr { get; set; }
        public string TowToLocation { get; set; }
        public string TowToLocationGPS { get; set; }
        public string ArrivalOnSceneDateTime { get; set; }
        public string DepartureFromSceneDateTime { get; set; }
        public string TowToDateTime { get; set; }
        public string Notes { get; set; }
        public string CreateDateTime { get; set; }

        /// <summary>
        /// The message as JSON, for the log line written when it arrives.
        /// </summary>
        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
