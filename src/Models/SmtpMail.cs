/*
 * Builds notification e-mails and hands them to an HTTP e-mail service instead of talking to an
 * SMTP server itself. The forgot-password, password-change and forgot-username methods look up a
 * subject and body template by a three-letter code through the entity context. They fill its {…}
 * placeholders with the user's name, a link or site address and the application name, then pack
 * the result into an EmailAttachmentEntity. The complaint and vehicle-report methods build their
 * content directly. Every public Send method passes its entity to SendEmailApi, which posts it as
 * JSON, and each one turns any exception into a false return. Settings are loaded into properties
 * by the constructor and read by the Send methods when they build each mail.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Net.Mail;
using System.Web.Helpers;
using System.Web.Configuration;
using System.Web.Security;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Configuration;

namespace DLMSWebAPI.Models
{
    public class SmtpMail
    {
        private readonly ILog logger =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Entity context through which mail templates are looked up by code; the parameterless
        /// constructor always creates one, and the two-argument constructor creates one when the
        /// field is still null, which on a new object it always is.
        /// </summary>
        private TALRATOEntities dbCtx;
        private string _SmtpServer;
        private string _SmtpFromEmail;
        private string _ApplicationTitle;
        private string _ccmailids;
        private string _SmtpPort;
        private string _userName;
        private string _passWord;
        private string _WebRoot;

        #region "DECLARE PROPERTIES"
        /// <summary>
        /// Set from configuration by the parameterless constructor; the Send methods read AppName,
        /// SmtpFromEmail and WebRoot each time they build a mail, so assigning them after
        /// construction changes every later mail sent through this object.
        /// </summary>
        public string SmtpServer
        {
            get { return _SmtpServer; }
            set { _SmtpServer = value; }
        }

        public string SmtpFromEmail
        {
            get { return _SmtpFromEmail; }
            set { _SmtpFromEmail = value; }
        }

        public string AppName
        {
            get { return _ApplicationTitle; }
            set { _ApplicationTitle = value; }
        }

        public string ccmailids
        {
            get { return _ccmailids; }
            set { _ccmailids = value; }
        }
        public string SmtpPort
        {
            get { return _SmtpPort; }
            set { _SmtpPort = value; }
        }

        public string userName
        {
            get { return _userName; }
            set { _userName = value; }
        }

        public string passWord
        {
            get { return _passWord; }
            set { _passWord = value; }
        }

        public string WebRoot
        {
            get { return _WebRoot; }
            set { _WebRoot = value; }
        }

        #endregion

        #region "CONSTRUCTOR"
        /// <summary>
        /// SmtpUserName, SmtpPass and SmtpPort are read with Get(...).ToString(), so a missing key
        /// makes construction throw NullReferenceException; the other keys, when missing, just
        /// leave their property null.
        /// </summary>
        public SmtpMail()
        {
            //Initialize the DataContext...  
            dbCtx = new TALRATOEntities();

            SmtpServer = WebConfigurationManager.AppSettings.Get("SmtpServer");
            SmtpFromEmail = WebConfigurationManager.AppSettings.Get("SmtpFromEmail");
            AppName = WebConfigurationManager.AppSettings.Get("AppName");

            userName = System.Configuration.ConfigurationManager.AppSettings.Get("SmtpUserName").ToString();
            passWord = System.Configuration.ConfigurationManager.AppSettings.Get("SmtpPass").ToString();
            SmtpPort = System.Configuration.ConfigurationManager.AppSettings.Get("SmtpPort").ToString();
            WebRoot = System.Configuration.ConfigurationManager.AppSettings["WebRoot"];
        }

        /// <summary>
        /// Takes only the server and sender address, so AppName, WebRoot and the credentials stay
        /// null; String.Replace with a null replacement removes the placeholder, so mails built
        /// through this object lose their {ServiceManager} and {ServiceManagerUrl} text.
        /// </summary>
        public SmtpMail(string sSmtpServer, string sMailSenderEmailId)
        {
            SmtpServer = sSmtpServer;
            SmtpFromEmail = sMailSenderEmailId;

            if (dbCtx == null)
                dbCtx = new TALRATOEntities();
        }
        #endregion

        /// <summary>
        /// Returns false when no "FOR" template exists or any step throws; a true result means only
        /// that the e-mail service accepted the post.
        /// </summary>
        public bool SendForgotPasswordEmail(string Email, string Firstname, string Lastname, int userid, string Token)
        {
            bool sent = true;
            try
            {
                // Templates are looked up by code; only the first row returned is used, and an
                // empty result returns false before anything is posted.
                List<GetMailTemplates_Result> lstMail = dbCtx.GetMailTemplates("FOR").ToList();
                if (lstMail.Count() == 0)
                    return false;

                string MailBody = string.Empty;
                string MailSubject = string.Empty;
                GetMailTemplates_Result data = lstMail.FirstOrDefault();
                MailBody = data.Body;
                MailSubject = data.Subject;

                string APP = System.Configuration.ConfigurationManager.AppSettings["WebRootHome"];
                // Email and Token are URL-encoded, so characters such as '+' or '&' in either reach
                // the reset page as they are.
                string webPage = APP + "/FrmResetPassword.aspx?E=" + HttpUtility.UrlEncode(Email) + "&Token=" + HttpUtility.UrlEncode(Token);

                // The subject is plain text, so the first name goes in unencoded, while the body
                // is HTML and gets the full name through HtmlEncode; a null first name simply
                // removes the placeholder from the subject.
                MailSubject = MailSubject.Replace("{FirstName}", Firstname);
                MailSubject = MailSubject.Replace("{ServiceManager}", AppName);

                MailBody = MailBody.Replace("{FirstLastName}", HttpUtility.HtmlEncode(Firstname + " " + Lastname));
                MailBody = MailBody.Replace("{Link}", webPage);
                MailBody = MailBody.Replace("{ServiceManager}", AppName);

                // The entity carries everything the e-mail service needs: Code records which
                // template was used, Guid and screenType are sent empty, and PersonName holds the
                // raw, unencoded name.
                EmailAttachmentEntity em = new EmailAttachmentEntity();
                em.Subject = MailSubject;
                em.Body = MailBody;
                em.ToReceipent = Email;
                em.Application = AppName;
                em.FromEmail = SmtpFromEmail;
                em.Code = "FOR";
                em.Guid = string.Empty;

                em.screenType = string.Empty;
                em.PersonName = Firstname + " " + Lastname;

                SendEmailApi(em);

            }
            catch (Exception ex)
            {
                // Any failure ends here and is reported only as false, for example a template
                // whose Subject or Body is null making Replace throw, or an error raised by
                // SendEmailApi.
                sent = false;
            }

            return sent;
        }

        public bool SendPasswordChangeEmail(string Email, string Firstname, string Lastname, int userid)
        {
            bool sent = true;
            try
            {
                // Same flow as the forgot-password mail but with the CHG template and no reset
                // link; the body receives the site root from WebRoot instead.
                List<GetMailTemplates_Result> lstMail = dbCtx.GetMailTemplates("CHG").ToList();
                if (lstMail.Count() == 0)
                    return false;

                string MailBody = string.Empty;
                string MailSubject = string.Empty;
                GetMailTemplates_Result data = lstMail.FirstOrDefault();
                MailBody = data.Body;
                MailSubject = data.Subject;

                var url = System.Web.HttpContext.Current.Request.Url.PathAndQuery;




                MailSubject = MailSubject.Replace("{FirstName}", Firstname);
                MailSubject = MailSubject.Replace("{ServiceManager}", AppName);

                MailBody = MailBody.Replace("{FirstLastName}", HttpUtility.HtmlEncode(Firstname + " " + Lastname));
                // WebRoot comes from the WebRoot setting and is null when that key is missing, in
                // which case this placeholder is simply removed.
                MailBody = MailBody.Replace("{ServiceManagerUrl}", WebRoot);
                MailBody = MailBody.Replace("{ServiceManager}", AppName);

                EmailAttachmentEntity em = new EmailAttachmentEntity();
                em.Subject = MailSubject;
                em.Body = MailBody;
                em.ToReceipent = Email;
                em.Application = AppName;
                em.FromEmail = SmtpFromEmail;
                em.Code = "CHG";
                em.Guid = string.Empty;

                em.screenType = string.Empty;
                em.PersonName = Firstname + " " + Lastname;

                SendEmailApi(em);

            }
            catch (Exception ex)
            {
                sent = false;
            }

            return sent;
        }

        public bool SendForgotUsernameEmail(string Email, string Firstname, string Lastname, string Username, int userid, string Token)
        {
            bool sent = true;
            try
            {
                // USR template; the mail carries the user name together with the same
                // FrmResetPassword link as the forgot-password mail, built from WebRootHome, Email
                // and Token.
                List<GetMailTemplates_Result> lstMail = dbCtx.GetMailTemplates("USR").ToList();
                if (lstMail.Count() == 0)
                    return false;

                string MailBody = string.Empty;
                string MailSubject = string.Empty;
                GetMailTemplates_Result data = lstMail.FirstOrDefault();
                MailBody = data.Body;
                MailSubject = data.Subject;

                string APP = System.Configuration.ConfigurationManager.AppSettings["WebRootHome"];
                string webPage = APP + "/FrmResetPassword.aspx?E=" + HttpUtility.UrlEncode(Email) + "&Token=" + HttpUtility.UrlEncode(Token);

                MailSubject = MailSubject.Replace("{FirstName}", Firstname);
                MailSubject = MailSubject.Replace("{ServiceManager}", AppName);

                MailBody = MailBody.Replace("{FirstLastName}", HttpUtility.HtmlEncode(Firstname + " " + Lastname));
                // The user name goes into the HTML body encoded, so a name containing < or & shows
                // as typed rather than being read as markup.
                MailBody = MailBody.Replace("{UserName}", HttpUtility.HtmlEncode(Username));
                MailBody = MailBody.Replace("{Link}", webPage);
                // {ServiceManager} is replaced before {ServiceManagerUrl}; this order works
                // because "{ServiceManager}", with its closing brace, never occurs inside
                // "{ServiceManagerUrl}", so the URL placeholder survives for the next line.
                MailBody = MailBody.Replace("{ServiceManager}", AppName);
                MailBody = MailBody.Replace("{ServiceManagerUrl}", WebRoot);

                EmailAttachmentEntity em = new EmailAttachmentEntity();
                em.Subject = MailSubject;
                em.Body = MailBody;
                em.ToReceipent = Email;
                em.Application = AppName;
                em.FromEmail = SmtpFromEmail;
                em.Code = "USR";
                em.Guid = string.Empty;

                em.screenType = string.Empty;
                em.PersonName = Firstname + " " + Lastname;

                SendEmailApi(em);

            }
            catch (Exception ex)
            {
                sent = false;
            }

            return sent;
        }

        /// <summary>
        /// Builds a fixed confirmation mail in code rather than from a template, with a hard-coded
        /// subject, the HTML-encoded name in the greeting and an empty template code.
        /// </summary>
        public bool SendComplaintEmail(string Name, string Email)
        {
            bool sent = true;
            try
            {
                String MailSubject = "";
                String MailBody = "";

                MailSubject = "FindMyTowedCar";
                MailBody = "Dear " + HttpUtility.HtmlEncode(Name) + ",<br><br>";
                MailBody += "Your Request has been successfully created.<br>";
                MailBody += "Your request will be processed soon.<br><br>";
                MailBody += "Thanking You";

                var url = System.Web.HttpContext.Current.Request.Url.PathAndQuery;

                EmailAttachmentEntity em = new EmailAttachmentEntity();
                em.Subject = MailSubject;
                em.Body = MailBody;
                em.ToReceipent = Email;
                em.Application = AppName;
                em.FromEmail = SmtpFromEmail;

                em.Code = string.Empty;
                em.Guid = string.Empty;

                em.screenType = string.Empty;
                em.PersonName = Name;

                SendEmailApi(em);

            }
            catch (Exception ex)
            {
                sent = false;
            }
            return sent;
        }

        /// <summary>
        /// Sends the vehicle information report with the PDF attached to the user who asked for it;
        /// as with the other sends, false means only that building or posting the mail threw.
        /// </summary>
        public bool SendVehicleInfoEmailWithPdf(string Name, string Subject, string Body, string Email, byte[] Pdf, string FileName)
        {
            bool sent = true;
            try
            {
                // Subject and Body are used exactly as given, with no encoding or placeholder
                // replacement, so the caller must supply finished content.
                EmailAttachmentEntity em = new EmailAttachmentEntity();
                em.Subject = Subject;
                em.Body = Body;
                em.ToReceipent = Email;
                em.Application = AppName;
                em.FromEmail = SmtpFromEmail;

                em.Code = string.Empty;
                em.Guid = string.Empty;

                em.screenType = string.Empty;
                em.PersonName = Name;
                // The PDF bytes and file name travel inside the JSON request; the JSON formatter
                // writes a byte array as a base64 string, so that part of the body is about a
                // third larger than the file.
                em.attachment = Pdf;
                em.fileName = FileName;

                SendEmailApi(em);

            }
            catch (Exception ex)
            {
                sent = false;
            }
            return sent;
        }

        #region "HELPERS"
        private string AddInlineCSSContent(string MailBody)
        {
            MailBody = MailBody.Replace("<table>", "<table style=\"background-color:#fff;" +
                                                   "border-collapse:collapse; border-color: #0044cc #0044cc #002a80; border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25);" +
                                                   " " +
                                                   " padding: 10px; border:1px solid #000; font: 15px calibri, sans-serif;\">");

            MailBody = MailBody.Replace("<th>", "<th style=\"background-color:#006dcc;color:white;width:auto;" +
                                                " white-space:nowrap; border-color: #0044cc #0044cc #002a80; " +
                                                "" +
                                                " border:1px solid #000;  border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25);\">");

            MailBody = MailBody.Replace("<td>", "<td style=\"padding:5px;border:1px solid #000; border-color: #0044cc #0044cc #002a80; " +
                                                "" +
                                                "border-color: rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.1) rgba(0, 0, 0, 0.25);" +
                                                " white-space:nowrap;text-align: justify;\">");


            return MailBody;
        }
        #endregion

        /// <summary>
        /// Blocks on Result until the service answers or the three-minute timeout passes; a timeout,
        /// connection failure or error status surfaces as an exception to the calling Send method.
        /// </summary>
        private void SendEmailApi(EmailAttachmentEntity entity)
        {
            SmtpMail sm = new SmtpMail();

            // EmailApi supplies the base address; a missing key leads to new Uri(null), which
            // throws ArgumentNullException into the calling Send method's catch.
            var EmailApi = System.Configuration.ConfigurationManager.AppSettings["EmailApi"];
            // A new HttpClient is created and disposed for each mail, so the base address, timeout
            // and headers set here apply to this one request only.
            using (HttpClient client = new HttpClient())
            {
                client.BaseAddress = new Uri(EmailApi);
                client.Timeout = TimeSpan.FromMinutes(3);

                client.DefaultRequestHeaders.Accept.Add(
                    new MediaTypeWithQualityHeaderValue("application/json"));

                // The entity is serialized as JSON into the request body; a failure inside the
                // task comes out of Result wrapped in AggregateException, which the Send methods'
                // catch (Exception) still handles.
                Task<HttpResponseMessage> response = client.PostAsJsonAsync<EmailAttachmentEntity>("api/email/sendemail", entity);

                // The response body is read but discarded; a 4xx or 5xx reply throws, so it does
                // not count as sent.
                response.Result.EnsureSuccessStatusCode();
                var body = response.Result.Content.ReadAsStringAsync().Result;
            }
        }
    }
}
