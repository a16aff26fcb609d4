/*
 * Returns one towing record's printable receipt as PDF bytes. The PDF is produced by a remote
 * report server. GET reads the server URL, report folder and login from appSettings and points a
 * ReportViewer in remote mode at the Print_Receipt report. It passes Towing_Id as the only
 * parameter and renders with fixed page settings. There is no error handling, so configuration,
 * network or report failures propagate to the caller.
 */
using DLMSWebAPI.Models;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Net.Http;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class ReleaseReceiptController : ApiController
    {
        // GET api/<controller>
        [HttpGet]
        public ReleaseReceipt GET([Required][DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")][Display(ShortName = "Get Tow Details", Description = "Get Tow Details")][RegularExpression(@"^([0-9])$", ErrorMessage = "Invalid Data")] int? TowingId)
        {

            ReleaseReceipt rsp = new ReleaseReceipt();
            string reportType = "pdf";
            string mimeType;
            string encoding;
            string fileNameExtension;
            Warning[] warnings;
            string[] streams;

            // The page is 12.5in wide and 11in high, with half-inch top and bottom margins and
            // one-inch side margins.
            var deviceInfo = "<DeviceInfo>" +
                "  <OutputFormat>pdf</OutputFormat>" +
                "  <PageWidth>12.5in</PageWidth>" +
                "  <PageHeight>11in</PageHeight>" +
                "  <MarginTop>0.5in</MarginTop>" +
                "  <MarginLeft>1in</MarginLeft>" +
                "  <MarginRight>1in</MarginRight>" +
                "  <MarginBottom>0.5in</MarginBottom>" +
                "</DeviceInfo>";

            string reportpath = ConfigurationManager.AppSettings.Get("reportPath");
            string reportServicesURL = ConfigurationManager.AppSettings.Get("reportServicesURL");


            List<ReportParameter> parameter = new List<ReportParameter>();
            // The third argument marks the parameter as not visible in a viewer prompt. The value
            // still goes to the report.
            parameter.Add(new ReportParameter("Towing_Id", TowingId.ToString(), false));


            ReportViewer reportViewer = new ReportViewer();
            reportViewer.ProcessingMode = Microsoft.Reporting.WebForms.ProcessingMode.Remote;

            reportViewer.ServerReport.ReportServerUrl = new Uri(reportServicesURL);
            // The path is plain concatenation, so reportPath has to end with the folder separator.
            // For example, "/Reports/" plus "Print_Receipt" gives "/Reports/Print_Receipt".
            reportViewer.ServerReport.ReportPath = reportpath + "Print_Receipt";

            string username = ConfigurationManager.AppSettings.Get("reportServerLogin");
            string password = ConfigurationManager.AppSettings.Get("reportServerPwd");
            string serverBank = ConfigurationManager.AppSettings.Get("reportServer");
            if (string.IsNullOrEmpty(username) || string.IsNullOrEmpty(password) || string.IsNullOrEmpty(serverBank))
            {
            }
            reportViewer.ServerReport.ReportServerCredentials = new CustomReportCredentials(username, password, serverBank);

            reportViewer.ServerReport.SetParameters(parameter);
            // Refresh runs after the parameters are set so that the render below uses them.
            reportViewer.ServerReport.Refresh();

            // The out values for mime type, encoding, extension, streams and warnings are not
            // passed back. Only the rendered bytes are returned.
            byte[] bytes = reportViewer.ServerReport.Render(reportType, deviceInfo, out mimeType, out encoding, out fileNameExtension, out streams, out warnings);
            rsp.Receipt = bytes;

            return rsp;
        }
    }
}
