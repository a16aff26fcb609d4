/*
 * Looks up a vehicle's registration and owner record on a remote query page by driving a WinForms
 * WebBrowser, then stores the parsed record and returns it. GetOwnerDetails runs the browser on an
 * STA thread and pumps messages. During that pump, DocumentCompleted first fills in and submits
 * the query form, then on the next loaded page reads the PRE text. It cuts that text into fields
 * with the get helpers and saves them through the stored procedures. The instance fields carry the
 * inputs, the stage counter, the result and any database error between the request thread and the
 * browser thread. A VIN query is tried first and, when it yields no rows, the lookup is repeated
 * by licence plate.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web.Http;
using System.Windows.Forms;

namespace DLMSWebAPI.Controllers
{
    public class OwnerController : ApiController
    {
        #region: "Variable"
        /// <summary>
        /// Created anew inside each browser thread and disposed when that thread's using block
        /// ends; DocumentCompleted and ResponseComplete read its Document while that thread is
        /// pumping.
        /// </summary>
        public WebBrowser webBrowser1;
        string returnmessage;
        /// <summary>
        /// Stage counter for one browser pass: 0 means the form page is expected next, 1 means the
        /// result page, and 2 means parsing has run. GetOwnerDetails resets it to 0 before the
        /// plate pass.
        /// </summary>
        public int j = 0;
        public int sid = 0;
        /// <summary>
        /// Tow record id; when above zero, DocumentCompleted saves the raw response against it
        /// before parsing, and it is also passed to SaveDMVRequest1.
        /// </summary>
        public int TowId = 0;

        private int UserId = 0;
        /// <summary>
        /// Set when the submit button is clicked; while true, the pump loop keeps running until j
        /// reaches 2, even if a page already reports Complete, so the result page gets parsed.
        /// </summary>
        private bool querySubmitted = false;
        /// <summary>
        /// Holds an exception from a database call made on the browser thread, where it cannot
        /// reach the request; GetOwnerDetails rethrows it after Join so the request answers with a
        /// 500.
        /// </summary>
        private Exception dmvError = null;

        /// <summary>
        /// When exactly 17 characters long, the form is filled as a VIN query; it is cleared before
        /// the plate pass so that the plate branch is taken.
        /// </summary>
        public string Vin;
        /// <summary>
        /// Only set before the second pass, so on the first pass a VIN that is not 17 characters
        /// leaves the form unfilled.
        /// </summary>
        public string Licenseplate;
        #endregion

        #region:"DMV details"
        /// <summary>
        /// Rows returned by SaveDMVRequest1; stays null when the result page had no "LIC " text or
        /// the save failed, and that null is what triggers the plate pass.
        /// </summary>
        public List<SaveDMVRequest1_Result> lstDmvResponse;
        /// <summary>
        /// Method to get owner details
        /// </summary>
        /// <returns>owner details</returns>
        [HttpGet]
        [Route("Owner/GetOwnerDetails")]
        public HttpResponseMessage GetOwnerDetails(int TowingId, string LicensePlate,string VIN,int UsrId)
        {
            // Any failure, including a rethrown database error, becomes a 500 with a fixed
            // message; success returns the saved rows, which are null if neither pass produced a
            // record.
            try
            {
                Thread t;
                // Under Mono, WinForms needs a display. Without one, making the browser fails on its
                // thread, and the half-made control then ends the process when it is finalized: this
                // fails here first, before any control is made, and the lookup answers an error.
                System.Windows.Forms.Application.DoEvents();
                // Both passes load this same configured start page.
                string _url = System.Configuration.ConfigurationManager.AppSettings.Get("QuickVTRURL");
                
                // Copied into fields because DocumentCompleted runs on the browser thread and
                // reads them from there.
                TowId = TowingId;
                Vin = VIN;
                UserId = UsrId;
                // WebBrowser is an ActiveX control that needs a single-threaded apartment and a
                // message pump, so it runs on a dedicated thread set to STA. Join blocks the
                // request until the whole pass has ended.
                t = new Thread(() =>
                 {
                     webBrowser1 = new WebBrowser();
                     using (webBrowser1)
                     {
                         webBrowser1.AllowNavigation = true;
                         webBrowser1.Navigate(_url);
                         // Navigate only starts the load; the page finishes while DoEvents pumps
                         // below, so the handler attached here still receives the first
                         // DocumentCompleted.
                         webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(DocumentCompleted);
                         // Pumps until the page reports Complete and, once a query was submitted,
                         // until DocumentCompleted has parsed the result (j == 2). If no submit
                         // button matched, querySubmitted stays false and the loop ends as soon as
                         // the form page is loaded.
                         while (webBrowser1.ReadyState != WebBrowserReadyState.Complete || (querySubmitted && j < 2))
                             System.Windows.Forms.Application.DoEvents();
                    }
                });
                // The apartment state must be set before Start.
                t.SetApartmentState(ApartmentState.STA);
                t.Start();
                t.Join();
                // A database error recorded on the browser thread surfaces here and goes to the
                // catch below.
                if (dmvError != null) throw dmvError;

                // No record came from the VIN pass, or no VIN query was sent at all, so the lookup
                // is rerun by plate.
                if (lstDmvResponse == null)
                {
                    // Clearing Vin sends DocumentCompleted into the plate branch; resetting j and
                    // querySubmitted restarts the form-then-result sequence.
                    Vin = "";
                    Licenseplate = LicensePlate;
                    j = 0;
                    querySubmitted = false;

                    // Same browser cycle as the first pass, on a new thread with a new control.
                    Thread t1 = new Thread(() =>
                {
                    webBrowser1 = new WebBrowser();
                    using (webBrowser1)
                    {
                        webBrowser1.AllowNavigation = true;
                        webBrowser1.Navigate(_url);
                        webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(DocumentCompleted);
                        while (webBrowser1.ReadyState != WebBrowserReadyState.Complete || (querySubmitted && j < 2))
                            System.Windows.Forms.Application.DoEvents();
                    }
                });

                    t1.SetApartmentState(ApartmentState.STA);
                    t1.Start();
                    t1.Join();
                    if (dmvError != null) throw dmvError;
                }


                // Answers OK with a null body when both passes found nothing.
                return Request.CreateResponse(HttpStatusCode.OK, lstDmvResponse);
                
            }
            catch
            {
                return Request.CreateResponse(HttpStatusCode.InternalServerError, "There was some error.");
            }
        }

        /// <summary>
        /// Method to submit the query form and parse the response shown in the webbrowser.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // A new context for each event; it is used only on the result page.
            TALRATOEntities dbContext = new TALRATOEntities();
                        
            // This test comes before the form step, so the j = 1 set by the form step is seen only
            // on the next event, which is the page loaded after the click.
            if (j == 1)
            {
                // The full PRE text is saved as it is, before it is trimmed to the last record.
                returnmessage = ResponseComplete();
                if (TowId > 0)
                {
                    try
                    {
                        // Kept in dmvError rather than thrown, since it is raised on the browser
                        // thread; parsing continues regardless.
                        dbContext.SaveDMV(returnmessage, TowId, null);
                    }
                    catch (Exception ex)
                    {
                        dmvError = ex;
                    }
                }

                // Without "LIC " nothing is parsed, lstDmvResponse stays null and j still moves
                // on.
                if (returnmessage.IndexOf("LIC ") != -1)
                {
                    // The text may hold several records; only the part from the last "LIC " onward
                    // is kept, so each get helper's first IndexOf lands in that record.
                    var indexes = IndexOfAll(returnmessage, "LIC ");
                    int latestTitle = indexes.Last();
                    returnmessage = returnmessage.Substring(latestTitle).Trim();

                    string licenseNo = getLicensePlate(returnmessage);
                    if (licenseNo != "" && licenseNo != null)
                    {
                        // Strips tabs and line breaks, then the loop deletes spaces two at a time,
                        // so "A  B" becomes "AB" while "A   B" keeps one space. The same cleanup
                        // is repeated for each field below.
                        licenseNo = System.Text.RegularExpressions.Regex.Replace(licenseNo, @"\t|\n|\r", "");
                        while (licenseNo.Contains("  "))
                        {
                            licenseNo = licenseNo.Replace("  ", "");
                        }
                    }

                    string vin = getVin(returnmessage);
                    if (vin != "" && vin != null)
                    {
                        vin = System.Text.RegularExpressions.Regex.Replace(vin, @"\t|\n|\r", "");
                        while (vin.Contains("  "))
                        {
                            vin = vin.Replace("  ", "");
                        }
                    }

                    string EXPLicenseMonth = getLicenseMonth(returnmessage);
                    if (EXPLicenseMonth != "" && EXPLicenseMonth != null)
                    {
                        EXPLicenseMonth = System.Text.RegularExpressions.Regex.Replace(EXPLicenseMonth, @"\t|\n|\r", "");
                        while (EXPLicenseMonth.Contains("  "))
                        {
                            EXPLicenseMonth = EXPLicenseMonth.Replace("  ", "");
                        }
                    }

                    string EXPLicenseyear = getLicenseYear(returnmessage);
                    if (EXPLicenseyear != "" && EXPLicenseyear != null)
                    {
                        EXPLicenseyear = System.Text.RegularExpressions.Regex.Replace(EXPLicenseyear, @"\t|\n|\r", "");
                        while (EXPLicenseyear.Contains("  "))
                        {
                            EXPLicenseyear = EXPLicenseyear.Replace("  ", "");
                        }
                    }

                    string make = getMake(returnmessage);
                    if (make != "" && make != null)
                    {
                        make = System.Text.RegularExpressions.Regex.Replace(make, @"\t|\n|\r", "");
                        while (make.Contains("  "))
                        {
                            make = make.Replace("  ", "");
                        }
                    }

                    string model = getModel(returnmessage);
                    if (model != "" && model != null)
                    {
                        model = System.Text.RegularExpressions.Regex.Replace(model, @"\t|\n|\r", "");
                        while (model.Contains("  "))
                        {
                            model = model.Replace("  ", "");
                        }
                    }

                    string style = getStyle(returnmessage);
                    if (style != "" && style != null)
                    {
                        style = System.Text.RegularExpressions.Regex.Replace(style, @"\t|\n|\r", "");
                        while (style.Contains("  "))
                        {
                            style = style.Replace("  ", "");
                        }
                    }

                    string year = getYear(returnmessage);
                    if (year != "" && year != null)
                    {
                        year = System.Text.RegularExpressions.Regex.Replace(year, @"\t|\n|\r", "");
                        while (year.Contains("  "))
                        {
                            year = year.Replace("  ", "");
                        }
                    }

                    string ownername = getOwnerName(returnmessage);
                    if (ownername != "" && ownername != null)
                    {
                        ownername = System.Text.RegularExpressions.Regex.Replace(ownername, @"\t|\n|\r", "");
                        while (ownername.Contains("  "))
                        {
                            ownername = ownername.Replace("  ", "");
                        }
                    }

                    string owneraddress1 = getOwnerAddress1(returnmessage);
                    if (owneraddress1 != "" && owneraddress1 != null)
                    {
                        owneraddress1 = System.Text.RegularExpressions.Regex.Replace(owneraddress1, @"\t|\n|\r", "");
                        while (owneraddress1.Contains("  "))
                        {
                            owneraddress1 = owneraddress1.Replace("  ", "");
                        }
                    }

                    string owneraddress2 = getOwnerAddress2(returnmessage);
                    if (owneraddress2 != "" && owneraddress2 != null)
                    {
                        owneraddress2 = System.Text.RegularExpressions.Regex.Replace(owneraddress2, @"\t|\n|\r", "");
                        while (owneraddress2.Contains("  "))
                        {
                            owneraddress2 = owneraddress2.Replace("  ", "");
                        }
                    }

                    string lienname = getLienName(returnmessage);
                    if (lienname != "" && lienname != null)
                    {
                        lienname = System.Text.RegularExpressions.Regex.Replace(lienname, @"\t|\n|\r", "");
                        while (lienname.Contains("  "))
                        {
                            lienname = lienname.Replace("  ", "");
                        }
                    }

                    string lienaddress1 = getLienAddress1(returnmessage);
                    if (lienaddress1 != "" && lienaddress1 != null)
                    {
                        lienaddress1 = System.Text.RegularExpressions.Regex.Replace(lienaddress1, @"\t|\n|\r", "");
                        while (lienaddress1.Contains("  "))
                        {
                            lienaddress1 = lienaddress1.Replace("  ", "");
                        }
                    }

                    string lienaddress2 = getLienAddress2(returnmessage);
                    if (lienaddress2 != "" && lienaddress2 != null)
                    {
                        lienaddress2 = System.Text.RegularExpressions.Regex.Replace(lienaddress2, @"\t|\n|\r", "");
                        while (lienaddress2.Contains("  "))
                        {
                            lienaddress2 = lienaddress2.Replace("  ", "");
                        }
                    }

                    string color = getColor(returnmessage);
                    if (color != "" && color != null)
                    {
                        color = System.Text.RegularExpressions.Regex.Replace(color, @"\t|\n|\r", "");
                        while (color.Contains("  "))
                        {
                            color = color.Replace("  ", "");
                        }
                    }


                    string doubleowner = getSecondOwnerName(returnmessage);
                    if (doubleowner != "" && doubleowner != null)
                    {
                        doubleowner = System.Text.RegularExpressions.Regex.Replace(doubleowner, @"\t|\n|\r", "");
                        while (doubleowner.Contains("  "))
                        {
                            doubleowner = doubleowner.Replace("  ", "");
                        }
                    }

                    string doubleowneraddress1 = getSecondOwnerAddress1(returnmessage);
                    if (doubleowneraddress1 != "" && doubleowneraddress1 != null)
                    {
                        doubleowneraddress1 = System.Text.RegularExpressions.Regex.Replace(doubleowneraddress1, @"\t|\n|\r", "");
                        while (doubleowneraddress1.Contains("  "))
                        {
                            doubleowneraddress1 = doubleowneraddress1.Replace("  ", "");
                        }
                    }

                    string doubleowneraddress2 = getSecondOwnerAddress2(returnmessage);
                    if (doubleowneraddress2 != "" && doubleowneraddress2 != null)
                    {
                        doubleowneraddress2 = System.Text.RegularExpressions.Regex.Replace(doubleowneraddress2, @"\t|\n|\r", "");
                        while (doubleowneraddress2.Contains("  "))
                        {
                            doubleowneraddress2 = doubleowneraddress2.Replace("  ", "");
                        }
                    }


                    bool stolen = false;
                    // A yes/no flag set when the word STOLEN appears anywhere in the trimmed
                    // record.
                    string stolen1 = getStolen(returnmessage);

                    if (stolen1 == "STOLEN")
                    {
                        stolen = true;
                    }


                    // The trimmed record text is stored, not the full PRE text saved earlier.
                    string lastresponse = returnmessage;
                    try
                    {
                        // ToList materializes the rows so they stay usable after the event
                        // returns; whether this is null decides if GetOwnerDetails tries the plate
                        // pass.
                        lstDmvResponse = dbContext.SaveDMVRequest1(licenseNo, vin, EXPLicenseMonth, EXPLicenseyear,
                            make, model, year, color, style, ownername, owneraddress1, owneraddress2, lienname, lienaddress1,
                            lienaddress2, lastresponse, doubleowner, doubleowneraddress1, doubleowneraddress2, TowId, stolen,UserId).ToList();
                    }
                    catch (Exception ex)
                    {
                        dmvError = ex;
                    }
                }

                // Moves to 2 whether or not a record was saved, which lets the pump loop exit.
                j = j + 1;
            }

            // Form page: fill in the query and login inputs and press the matching submit button.
            if (j == 0)
            {
                HtmlDocument doc = webBrowser1.Document;
                HtmlElementCollection elc = doc.GetElementsByTagName("input");
                // Login values come from app settings and go into the admin user id and password
                // boxes.
                string QuickVTRUserame = System.Configuration.ConfigurationManager.AppSettings.Get("QuickVTRUserame");
                string QuickVTRPwd = System.Configuration.ConfigurationManager.AppSettings.Get("QuickVTRPwd");

                // Inputs are matched by their exact OuterHtml as the control renders it. Any
                // difference in attribute order, case or values leaves the field unfilled or the
                // button unclicked.
                for (int p = 0; p < elc.Count; p++)
                {
                    // A 17-character Vin selects the VIN form. Otherwise a non-empty Licenseplate
                    // selects the plate form, which differs only in the rec_1 input and the submit
                    // button label.
                    if (Vin != "" && Vin != null && Vin.Length == 17)
                    {
                        if (elc[p].OuterHtml == "<INPUT maxLength=17 name=rec_1>")
                        {
                            HtmlElement txtVin = elc[p];
                            txtVin.SetAttribute("Value", Vin);
                        }
                        if (elc[p].OuterHtml == "<INPUT maxLength=7 size=8 name=admin_userid>")
                        {
                            HtmlElement txtusername = elc[p];
                            txtusername.SetAttribute("Value", QuickVTRUserame);
                        }
                        if (elc[p].OuterHtml == "<INPUT size=8 type=password value=\"\" name=admin_passwd>")
                        {
                            HtmlElement txtpassword = elc[p];
                            txtpassword.SetAttribute("Value", QuickVTRPwd);
                        }

                        if (elc[p].OuterHtml == "<INPUT type=submit value=\"Submit VIN Query\">")
                        {
                            HtmlElement cmd_Search = elc[p];
                            // The click starts loading the result page, and querySubmitted keeps
                            // the pump loop alive for it. The 3-second sleep blocks this STA
                            // thread, so nothing is pumped during it.
                            cmd_Search.InvokeMember("Click");
                            querySubmitted = true;
                            Thread.Sleep(3000);
                        }

                    }
                    else if (Licenseplate != "" && Licenseplate != null)
                    {
                        if (elc[p].OuterHtml == "<INPUT maxLength=7 size=7 name=rec_1>")
                        {
                            HtmlElement txtlic = elc[p];
                            txtlic.SetAttribute("Value", Licenseplate);
                        }
                        if (elc[p].OuterHtml == "<INPUT maxLength=7 size=8 name=admin_userid>")
                        {
                            HtmlElement txtusername = elc[p];
                            txtusername.SetAttribute("Value", QuickVTRUserame);
                        }
                        if (elc[p].OuterHtml == "<INPUT size=8 type=password value=\"\" name=admin_passwd>")
                        {
                            HtmlElement txtpassword = elc[p];
                            txtpassword.SetAttribute("Value", QuickVTRPwd);
                        }

                        if (elc[p].OuterHtml == "<INPUT type=submit value=\"Submit REG Query\">")
                        {
                            HtmlElement cmd_Search = elc[p];
                            cmd_Search.InvokeMember("Click");
                            querySubmitted = true;
                            Thread.Sleep(3000);
                        }
                    }
                }
                // Set to 1 even if no submit button matched; querySubmitted then stays false and
                // the pump loop ends.
                j = j + 1;
            }
        }


        /// <summary>
        /// Method to get complete response from the page loaded in the webbrowser.
        /// </summary>
        /// <returns></returns>
        private string ResponseComplete()
        {
            // Returns the OuterText of the first PRE element, or an empty string if there is none
            // or the document cannot be read; an empty result has no "LIC " and so yields no
            // record.
            try
            {
                HtmlDocument doc = webBrowser1.Document;
                string responseMsg = "";
                HtmlElementCollection elcres = doc.GetElementsByTagName("PRE");
                if (elcres.Count > 0)
                {
                    HtmlElement preres = elcres[0];
                    responseMsg = preres.OuterText;
                }

                return responseMsg;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get color
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getColor(string response)
        {
            try
            {
                // Takes the text between "COLOR: " and "PREV", minus one trailing character. For
                // "COLOR: BLK PREV", row becomes 7, PREV is at 11 and the length is 3, giving
                // "BLK".
                int row = response.IndexOf("COLOR: ");
                int row1 = response.IndexOf("PREV");
                row = row + 7;
                int rows = (row1 - row) - 1;
                return response.Substring(row, rows).Trim();
            }
            catch
            {
                return "";
            }

        }

        private string getRegMonth(string response)
        {
            try
            {
                int row = response.IndexOf("LIC ");
                int row1 = response.IndexOf("OLD ");
                string name = response.Substring(row, row1 + 3);
                string[] separate = name.Split(' ');
                string result = separate[2];

                string[] separate1 = result.Split('/');
                return separate1[0];
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Method to get license platre number
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getLicensePlate(string response)
        {
            try
            {
                // Takes the text after "LIC " up to the first space. For "LIC ABC123 EXPIRES
                // 05/2021 OLD", the window is "ABC123 EXPIRES 05/2021" and the result is "ABC123".
                // The catch returns "" when a marker or the space is missing.
                int row = response.IndexOf("LIC ");
                int row1 = response.IndexOf("OLD ");
                row += 4;
                int rows = (row1 - row) - 1;
                string plate = response.Substring(row, rows);
                int spaceIndex = plate.IndexOf(' ');
                return plate.Substring(0, spaceIndex);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get license plate year
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getLicenseYear(string response)
        {
            try
            {
                // Same window as getLicensePlate; returns the four characters after the first '/',
                // so "05/2021" gives "2021".
                int row = response.IndexOf("LIC ");
                int row1 = response.IndexOf("OLD ");
                row += 4;
                int rows = (row1 - row) - 1;
                string plate = response.Substring(row, rows);
                int spaceIndex = plate.IndexOf('/');
                return plate.Substring(spaceIndex + 1, 4);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get license plate month
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getLicenseMonth(string response)
        {
            try
            {
                // Takes the text from "EXPIRES " to "OLD " and returns what lies between "EXPIRES
                // " and the first '/'. "EXPIRES 05/2021 OLD" gives "05".
                int row3 = response.IndexOf("EXPIRES ");
                int row1 = response.IndexOf("OLD ");
                int rows1 = (row1 - row3);
                string plate1 = response.Substring(row3, rows1);
                int spaceIndex = plate1.IndexOf("EXPIRES ");
                spaceIndex += 8;
                int spaceIndex2 = plate1.IndexOf("/");
                int size = (spaceIndex2 - spaceIndex);
                return plate1.Substring(spaceIndex, size);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get vehicle year
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getYear(string response)
        {
            try
            {
                // Returns a fixed four characters after "YR:"; the catch returns "" when the text
                // is too short.
                int row = response.IndexOf("YR:");
                return response.Substring(row + 3, 4);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get car's make name
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getMake(string response)
        {
            try
            {
                // Returns a fixed four characters after "MAK:", whatever the make's real length;
                // the caller's cleanup only strips tabs, line breaks and space pairs.
                int row2 = response.IndexOf("MAK:");
                return response.Substring(row2 + 4, 4);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get car's model name
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getModel(string response)
        {
            try
            {
                // Returns a fixed three characters after "MODL:", with the same fixed-width
                // behaviour as getMake.
                int row3 = response.IndexOf("MODL:");
                return response.Substring(row3 + 5, 3);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get car model's style
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getStyle(string response)
        {
            try
            {
                // Takes a window after "STYL:" sized from the distance to "VEH" and returns it up
                // to the first space. The catch returns "" when there is no space or the window
                // runs past the end.
                int row3 = response.IndexOf("STYL:");
                int row1 = response.IndexOf("VEH");
                int rows = (row1 - row3) - 1;
                string style = response.Substring(row3 + 5, rows);
                int spaceIndex = style.IndexOf(' ');
                return style.Substring(0, spaceIndex);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get vinnumber
        /// </summary>
        /// <param name="response"></param>
        /// <returns></returns>
        private string getVin(string response)
        {
            try
            {
                // Slices from the first "VIN: " to the first "COLOR", then returns the text after
                // "VIN: " up to the next space. If "COLOR" is missing or comes first, the negative
                // length lands in the catch and "" is returned.
                int row = response.IndexOf("VIN: ");
                int row1 = response.IndexOf("BODY VIN:");
                int row2 = response.IndexOf("COLOR");
                int rows = row2 - row;
                string vin1 = response.Substring(row, rows);
               
                int row3 = vin1.IndexOf("VIN: ");
                row3 += 5;
                vin1 = vin1.Substring(row3);
                int spaceIndex = vin1.IndexOf(" ");
                return vin1.Substring(0, spaceIndex).Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get owner name
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getOwnerName(string response1)
        {
            try
            {
                // Skips "OWNER" and its five spaces, then takes the text up to the first ",,". If
                // that part has a comma, the name is everything before its last comma. For
                // "NAME,ADDR,,CITY,,", the part is "NAME,ADDR" and the result is "NAME".
                int row6 = response1.IndexOf("OWNER     ");
                row6 += 10;
                string ownerName = response1.Substring(row6);
                int row7 = ownerName.IndexOf(",,");
                int rows = row7;
                string ownername = ownerName.Substring(0, rows);
                if (ownername.LastIndexOf(',') == -1)
                {
                    ownerName = ownername;
                }
                else
                {
                    rows = ownername.LastIndexOf(',');
                    ownerName = ownername.Substring(0, rows);
                }
                return ownerName;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Method to get owner address 1
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getOwnerAddress1(string response1)
        {
            try
            {
                string ownerAddress = "";
                // Uses the same part as getOwnerName. If it has a comma, the address is what
                // follows the last comma, so "NAME,ADDR,,CITY,," gives "ADDR". Otherwise it is the
                // text between the first and second ",,", so "NAME,,ADDR,,CITY,," also gives
                // "ADDR".
                int row6 = response1.IndexOf("OWNER     ");
                row6 += 10;
                string ownerName = response1.Substring(row6);
                int row7 = ownerName.IndexOf(",,");
                int rows = row7;
                string ownername = ownerName.Substring(0, rows);
                if (ownername.IndexOf(',') == -1)
                {
                    int row8 = (rows + 2);
                    string originalOwnr = ownerName.Substring(row8);
                    int row9 = originalOwnr.IndexOf(",,");
                    int rows1 = row9;
                    ownerAddress = originalOwnr.Substring(0, rows1);
                }
                else
                {
                    int row9 = ownername.LastIndexOf(',');
                    ownerAddress = ownername.Substring(row9 + 1);
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Method to get owner address 2
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getOwnerAddress2(string response1)
        {
            try
            {
                // Skips the name and first address found the same way as getOwnerAddress1, then
                // keeps the rest up to a following section marker. Line breaks are removed and the
                // remaining pieces are tidied by SplitArrayTrim.
                int row6 = response1.IndexOf("OWNER     ");
                row6 += 10;
                string ownerName = response1.Substring(row6);
                int row7 = ownerName.IndexOf(",,");
                int rows = row7;
                string ownername = ownerName.Substring(0, rows);
                string originalOwnr = "";
                if (ownername.IndexOf(',') == -1)
                {
                    int row8 = (rows + 2);
                    originalOwnr = ownerName.Substring(row8);
                    int row9 = originalOwnr.IndexOf(",,");
                    int rows1 = row9;
                    rows1 = rows1 + 2;
                    
                    originalOwnr = originalOwnr.Substring(rows1);
                }
                else
                {
                    int row8 = (rows + 2);
                    originalOwnr = ownerName.Substring(row8);
                }
                // Markers are tried in this fixed order, and the first one present wins even if a
                // later one appears earlier in the text. If none is found, an empty string is
                // returned.
                int row10 = originalOwnr.IndexOf("RNWL RCP");

                if (row10 == -1)
                {
                    row10 = originalOwnr.IndexOf("LIEN      ");
                }
                if (row10 == -1)
                {
                    row10 = originalOwnr.IndexOf("VEHL LOC");
                }
                if (row10 == -1)
                {
                    row10 = originalOwnr.IndexOf("PLATE AGE:");
                }

                string ownerAddress = "";
                if (row10 != -1)
                {
                    ownerAddress = originalOwnr.Substring(0, row10);
                    ownerAddress = ownerAddress.Replace("\r\n", "");
                    ownerAddress = SplitArrayTrim(ownerAddress);
                }

                return ownerAddress.Trim();
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get second owner name.
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getSecondOwnerName(string response1)
        {
            try
            {
                string ownerName = "";
                // Second owner block: the text after "RNWL RCP" plus two spaces up to the first
                // comma, or "" when the marker is absent.
                int row6 = response1.IndexOf("RNWL RCP  ");
                if (row6 != -1)
                {
                    row6 += 10;
                    ownerName = response1.Substring(row6);
                    int row7 = ownerName.IndexOf(",");
                    int rows = row7;
                    string ownername = ownerName.Substring(0, rows);
                    if (ownername.LastIndexOf(',') == -1)
                    {
                        ownerName = ownername;
                    }
                    else
                    {
                        rows = ownername.LastIndexOf(',');
                        ownerName = ownername.Substring(0, rows);
                    }
                }
                return ownerName;
            }
            catch
            {
                return "";
            }

        }


        /// <summary>
        /// Method to get second owner address 1
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getSecondOwnerAddress1(string response1)
        {
            try
            {
                string ownerAddress = "";
                // Skips the name up to the first comma plus one more character, then takes the
                // text up to the next ",,". For "RNWL RCP  NAME,,ADDR,,", this gives "ADDR".
                int row6 = response1.IndexOf("RNWL RCP  ");
                if (row6 != -1)
                {
                    row6 += 10;
                    string ownerName = response1.Substring(row6);
                    int row7 = ownerName.IndexOf(",");
                    int rows = row7;
                    string ownername = ownerName.Substring(0, rows);
                    if (ownername.IndexOf(',') == -1)
                    {
                        int row8 = (rows + 2);
                        string originalOwnr = ownerName.Substring(row8);
                        int row9 = originalOwnr.IndexOf(",,");
                        int rows1 = row9;
                        ownerAddress = originalOwnr.Substring(0, rows1);
                    }
                    else
                    {
                        int row9 = ownername.LastIndexOf(',');
                        ownerAddress = ownername.Substring(row9 + 1);
                    }
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }

        }

        

        /// <summary>
        /// Method to get second owner address 2
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getSecondOwnerAddress2(string response1)
        {
            try
            {
                string ownerAddress = "";
                // Same steps as getOwnerAddress2, but anchored on the second owner block; its end
                // markers start at the lien section.
                int row6 = response1.IndexOf("RNWL RCP  ");
                if (row6 != -1)
                {
                    row6 += 10;
                    string ownerName = response1.Substring(row6);
                    int row7 = ownerName.IndexOf(",,");
                    int rows = row7;
                    string ownername = ownerName.Substring(0, rows);
                    string originalOwnr = "";
                    if (ownername.IndexOf(',') == -1)
                    {
                        int row8 = (rows + 2);
                        originalOwnr = ownerName.Substring(row8);
                        int row9 = originalOwnr.IndexOf(",,");
                        int rows1 = row9;
                        rows1 = rows1 + 2;
                        originalOwnr = originalOwnr.Substring(rows1);
                    }
                    else
                    {
                        int row8 = (rows + 2);
                        originalOwnr = ownerName.Substring(row8);
                        
                    }
                    int row10 = originalOwnr.IndexOf("LIEN      ");
                    if (row10 == -1)
                    {
                        row10 = originalOwnr.IndexOf("VEHL LOC");
                    }
                    if (row10 == -1)
                    {
                        row10 = originalOwnr.IndexOf("PLATE AGE:");
                    }

                    string ownerAddress1 = "";
                    if (row10 != -1)
                    {
                        ownerAddress1 = originalOwnr.Substring(0, row10);
                        ownerAddress1 = ownerAddress1.Replace("\r\n", "");
                        ownerAddress1 = SplitArrayTrim(ownerAddress1);
                    }
                    ownerAddress = ownerAddress1.Trim();
                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Method to get LIEN name
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getLienName(string response1)
        {
            try
            {
                // Returns the text from 21 characters past the start of the lien marker up to the
                // next comma. It returns null, not "", when there is no lien marker; the caller's
                // checks accept both.
                int row6 = response1.IndexOf("LIEN      ");
                string ownerName = null;
                if (row6 != -1)
                {
                    row6 += 21;
                    string ownerNames = response1.Substring(row6);
                    int row7 = ownerNames.IndexOf(",");
                    int rows = row7;
                    ownerName = ownerNames.Substring(0, rows);
                }
                return ownerName;
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// Method to get lien rnd poa address 1
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getLienAddress1(string response1)
        {
            try
            {
                // Searches for "PO" first, then "P O", and takes from there up to the next ",,".
                int row6 = response1.IndexOf("LIEN      ");
                string ownerAddress = null;
                if (row6 != -1)
                {
                    row6 += 21;
                    string ownerNames = response1.Substring(row6);
                    int row = ownerNames.IndexOf("PO");
                    if (row == -1)
                    {
                        row = ownerNames.IndexOf("P O");
                    }
                    // A match at position 0 is treated like no match, and the result is "".
                    if (row > 0)
                    {
                        string lien = ownerNames.Substring(row);
                        int row7 = lien.IndexOf(",,");
                        int rows = row7;

                        if (rows > 0)
                        {
                            ownerAddress = lien.Substring(0, rows);
                        }
                        else
                        {
                            ownerAddress = "";
                        }

                    }
                    else
                    {
                        ownerAddress = "";
                    }
                    


                }
                return ownerAddress;
            }
            catch
            {
                return "";
            }
            
        }

        /// <summary>
        /// Method to get lien rnc poa address 2
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getLienAddress2(string response1)
        {
          try
           {
                // Each "++" moves just past the first comma of a ",," pair, so each slice starts
                // with the remaining comma. For "A,,B,,C PLATE AGE:", lien1 is ",C " and
                // SplitArrayTrim drops the empty leading piece, giving "C".
                int row6 = response1.IndexOf("LIEN      ");
                string ownerAddress = null;
                if (row6 != -1)
                {
                    row6 += 21;
                    string ownerNames = response1.Substring(row6);
                    int row7 = ownerNames.IndexOf(",,");
                    row7++;
                    string lien = ownerNames.Substring(row7);
                    int row9 = lien.IndexOf(",,");
                    row9++;
                    string lien1 = lien.Substring(row9);
                    int row10 = lien1.IndexOf("PLATE AGE:");

                    string ownerAddress2 = "";
                    if (row10 != -1)
                    {
                        ownerAddress2 = lien1.Substring(0, row10);
                        ownerAddress2 = ownerAddress2.Replace("\r\n", "");
                        ownerAddress2 = SplitArrayTrim(ownerAddress2);
                    }
                    ownerAddress = ownerAddress2.Trim();
                }
                return ownerAddress;
           }
            catch
           {
               return "";
           }
        }

        /// <summary>
        /// Method to split the '\r\n,'
        /// </summary>
        /// <param name="res"></param>
        /// <returns></returns>
        private string SplitArrayTrim(string res)
        {
            try
            {
                // Splits on commas, drops empty pieces, trims each piece, collapses runs of spaces
                // to one and rejoins with commas, so "A  B,,C " becomes "A B,C". If every piece is
                // empty, removing the last character fails and the catch returns "".
                string[] separate = res.Split(new char[] { ',' });
                string newres = "";
                for (int i = 0; i < separate.Length; i++)
                {
                    if (separate[i] != null && separate[i] != "")
                    {
                        newres = newres + Regex.Replace(separate[i].Trim(), " +", " ") + ',';
                    }
                }
                newres = newres.Substring(0, newres.Length - 1);
                return newres;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Method to check whether the vehicle is reported stolen
        /// </summary>
        /// <param name="response1"></param>
        /// <returns></returns>
        private string getStolen(string response1)
        {
            try
            {
                // Any occurrence of STOLEN counts, including one inside a longer word.
                int row6 = response1.IndexOf("STOLEN");

                if (row6 != -1)
                {
                    return "STOLEN";
                }
                else
                {
                    return "";
                }
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Escapes the text so it is matched literally, and lazily yields the start index of each
        /// non-overlapping occurrence; DocumentCompleted takes the last one.
        /// </summary>
        public IEnumerable<int> IndexOfAll(string sourceString, string matchString)
        {
            matchString = Regex.Escape(matchString);
            return from Match match in Regex.Matches(sourceString, matchString)
                   select match.Index;
        }
        #endregion
    }
}
