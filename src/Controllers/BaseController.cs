/*
 * Defines two mutable result holders: a status code with a message, and a dispatch result that
 * adds a towing id, TCN and wrecker id to that same pair.
 */
using System.Net.Http;
using System.Web.Http;
using System.Security.Cryptography.X509Certificates;
using System.Net.Http.Headers;
using DLMSWebAPI.Models;
using System.Drawing.Imaging;
using System.Net.Mail;
using System.Security.Cryptography;
using log4net;
using Microsoft.Reporting.WebForms;

namespace DLMSWebAPI.Controllers
{
    public class Status
    {
        /// <summary>
        /// The constructor stores both values unchecked, so a null message or any integer is kept
        /// as given.
        /// </summary>
        public Status(int statusId, string message)
        {
            StatusId = statusId;
            Message = message;
        }
        public int StatusId { get; set; }
        public string Message { get; set; }
    }

    /// <summary>
    /// This class repeats StatusId and Message instead of inheriting from Status, so it cannot be
    /// passed where a Status is expected.
    /// </summary>
    public class DispatchStatus
    {
        /// <summary>
        /// Each parameter maps one-to-one onto a property with no validation.
        /// </summary>
        public DispatchStatus(int statusId, string message, int towingId, string tcn, int wreckerid)
        {
            StatusId = statusId;
            Message = message;
            TowingId = towingId;
            TCN = tcn;
            WreckerId = wreckerid;
        }
        public int StatusId { get; set; }
        public string Message { get; set; }
        public int TowingId { get; set; }
        public string TCN { get; set; }
        public int WreckerId { get; set; }
    }
}
