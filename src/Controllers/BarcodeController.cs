/*
 * Renders a tow slip for one tow as a PNG image and returns the bytes as a file download. The
 * image comes from a remote SQL Server Reporting Services report, called through ReportViewer. The
 * server URL, report folder and login come from app settings, and CustomReportCredentials turns
 * the login into the network credential the report server receives. Any failure is logged and
 * returned as HTTP 417, with the exception message as the body.
 */
using log4net;
using Microsoft.Reporting.WebForms;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Principal;
using System.Web.Http;

namespace DLMSWebAPI.Controllers
{
    public class BarcodeController : ApiController
    {
        private byte[] _buffer = null;
        private string _productId = "";
        private string _productName = "";
        private double _dpi = 300;
        private ILog log = LogManager.GetLogger(typeof(BarcodeController));
        [HttpGet]
        public HttpResponseMessage GET(
        [Required]
        [Display(Description = "Create Tow Slip", ShortName = "Create Tow Slip")]
        [RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        int? Towingid)
        {
            byte[] imageBytes = null;
            HttpResponseMessage result = null;
            try
            {
                log.Info("Enter BarCode");
                string reportType = "Image";
                string mimeType = "";
                string encoding, filenameExtension;
                Warning[] warnings;
                string[] streams;
                // The device info asks for PNG output on a 4 by 6 inch page with all margins at
                // zero.
                string outputdeviceinformation = "<DeviceInfo>" +
              "  <OutputFormat>Png</OutputFormat>" +
              "  <PageWidth>4in</PageWidth>" +
              "  <PageHeight>6in</PageHeight>" +
              "  <MarginTop>0in</MarginTop>" +
              "  <MarginLeft>0in</MarginLeft>" +
              "  <MarginRight>0in</MarginRight>" +
              "  <MarginBottom>0in</MarginBottom>" +
              "</DeviceInfo>";
              
                string reportPath = ConfigurationManager.AppSettings.Get("reportPath");
                string reportServicesUrl = ConfigurationManager.AppSettings.Get("reportServicesURL");

                List<ReportParameter> parameters = new List<ReportParameter>();

                // A null Towingid becomes an empty string, both here and in the download filename,
                // because Nullable ToString returns an empty string when there is no value.
                parameters.Add(new ReportParameter("Towing_Id", Towingid.ToString(), false));
              
                
                ReportViewer reportViewer = new ReportViewer();
                reportViewer.ProcessingMode = ProcessingMode.Remote;

                IReportServerCredentials irsc = new ReportViewerCredentials();
                log.Info("Creds:" + irsc);

                // This assignment is replaced below by CustomReportCredentials, and that
                // replacement is what the report server receives.
                reportViewer.ServerReport.ReportServerCredentials = irsc;

                reportViewer.ServerReport.ReportServerUrl = new Uri(reportServicesUrl);
                 // The report path is the reportPath setting with Zebra_Print appended, so the
                 // setting must end with a separator. For example, /Reports/ gives
                 // /Reports/Zebra_Print.
                 reportViewer.ServerReport.ReportPath = reportPath + "Zebra_Print";
                     string ServerLogin = ConfigurationManager.AppSettings.Get("reportServerLogin");
                     string ServerPwd = ConfigurationManager.AppSettings.Get("reportServerPwd");
                     string server = ConfigurationManager.AppSettings.Get("reportServer");
                     if (string.IsNullOrEmpty(ServerLogin) || string.IsNullOrEmpty(ServerPwd) || string.IsNullOrEmpty(server))
                     {
                     }
                     // The reportServer setting is passed as the domain part of the network
                     // credential.
                     reportViewer.ServerReport.ReportServerCredentials = new CustomReportCredentials(ServerLogin, ServerPwd, server);



                 reportViewer.ServerReport.SetParameters(parameters);
                 reportViewer.ServerReport.Refresh();
                // Parameters are set and the report refreshed before Render, which returns the
                // whole image as one byte array.
                imageBytes = reportViewer.ServerReport.Render(
                   reportType, outputdeviceinformation, out mimeType, out encoding, out filenameExtension, out streams, out warnings);
               
                 MemoryStream myMemStream = new MemoryStream(imageBytes);

                 result = new HttpResponseMessage(System.Net.HttpStatusCode.OK);
                 result.Content = new StreamContent(myMemStream);
                 // The image is sent as a generic binary attachment named TowSlip followed by the
                 // tow id, with no file extension, for example TowSlip123.
                 result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                 result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
                 result.Content.Headers.ContentDisposition.FileName = "TowSlip" + Towingid.ToString();
                 log.Info("Exit BarCode");




            }
            catch (Exception ex)
            {
                // Errors come back as 417 Expectation Failed, with the raw exception message as a
                // plain text body.
                result = new HttpResponseMessage(System.Net.HttpStatusCode.ExpectationFailed);
                result.Content = new StringContent(ex.Message.ToString());
                log.Info("Error BarCode");
                log.Error(ex.Message.ToString());
            }
            return result;
        }
    }

    /// <summary>
    /// Supplies fixed Windows network credentials to ReportViewer, with no impersonation and no
    /// forms login. The report server therefore authenticates with the user name, password and
    /// domain passed to the constructor.
    /// </summary>
    public class CustomReportCredentials : IReportServerCredentials
    {
        private string _userName;
        private string _password;
        private string _domain;


        public CustomReportCredentials(string userName, string password, string domain)
        {
            _userName = userName;
            _password = password;
            _domain = domain;
        }



        public WindowsIdentity ImpersonationUser
        {
            get
            {
                return null;  // Use default identity.
            }
        }



        public ICredentials NetworkCredentials
        {
            get
            {
                // A new NetworkCredential is built from the stored values on each read.
                return new NetworkCredential(_userName, _password, _domain);
            }
        }


        public bool GetFormsCredentials(out System.Net.Cookie formsCookie, out string userName, out string password, out string authority)
        {
            formsCookie = null;
            userName = null;
            password = null;
            authority = null;
            // Returning false tells ReportViewer that forms authentication is not used, so all the
            // out values are left null.
            return false;
        }
    }
}
