/*
 * Carries four dispatch timestamps as plain strings; nothing here parses them or checks their
 * format.
 */
using System.Web;

namespace DLMSWebAPI.Models
{
    public class DispatchTimings
    {
        private string acceptedDate;
        private string arrivalDate;
        private string departureDate;
        private string requestDate;

        public string AcceptedDate { get => acceptedDate; set => acceptedDate = value; }
        public string ArrivalDate { get => arrivalDate; set => arrivalDate = value; }
        public string DepartureDate { get => departureDate; set => departureDate = value; }
        public string RequestDate { get => requestDate; set => requestDate = value; }

        /// <summary>
        /// Arguments are positional in the order accepted, arrival, departure, request; since all
        /// four are strings, swapping two still compiles and silently mislabels the times.
        /// </summary>
        public DispatchTimings(string accepteddate, string arrivaldate, string departuredate, string requestdate)
        {
            this.AcceptedDate = accepteddate;
            this.ArrivalDate = arrivaldate;
            this.DepartureDate = departuredate;
            this.RequestDate = requestdate;
        }
    }
}
