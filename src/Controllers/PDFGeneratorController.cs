/*
 * Builds a vehicle information report PDF for one tow record and returns it as a download,
 * emailing a copy when the record has an email address. GetTowDetails loads the record through
 * PDFGeneratorRepository and passes it to ExportVehicleInfoPdf. That method lays out title,
 * vehicle, owner, lien and VIN tables, adds downloaded photos on a later page, and renders
 * everything into a MemoryStream. The nested ITextEvents page handler draws the header block, the
 * "Page N of" text and the rule lines on every page. Once the document closes, it writes the total
 * page count into a template shared by all pages.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web.Http;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf.draw;
using iTextSharp.text.pdf;
using log4net;
using DLMSWebAPI.Models;
using DLMSWebAPI.Repository;
using System.Configuration;
namespace DLMSWebAPI.Controllers
{
    /// <summary>
    /// Web API controller. Each request gets its own instance, so the logger and repository below
    /// are per request, while the static imgCount is shared by every request.
    /// </summary>
    public class PDFGeneratorController : ApiController
    {
        /// <summary>
        /// Logger for this controller. The method below writes both its progress markers and its
        /// caught exception messages at Error level.
        /// </summary>
        ILog log = log4net.LogManager.GetLogger(typeof(PDFGeneratorController));
        DLMSWebAPI.Repository.PDFGeneratorRepository pdfRepo = new DLMSWebAPI.Repository.PDFGeneratorRepository();

        /// <summary>
        /// Static, so every request and thread shares it. Each report resets it to 0 and sets it to
        /// 1 once an image cell has been added.
        /// </summary>
        private static int imgCount = 0;

        /// <summary>
        /// Generates the vehicle information report PDF for a tow record and returns it as an attachment.
        /// </summary>
        [HttpGet]
        [Route("PDFGenerator/GetTowDetails")]
        public HttpResponseMessage GetTowDetails(int TowingId, int userId)        {
            
            //get data by specified Id
            var towDetails = pdfRepo.GetTowDetails(TowingId, userId).First();
            
            //calling the PDF Generator Function
            byte[] bytes = ExportVehicleInfoPdf(towDetails, TowingId);        
                       
            // Reaching here means the repository returned at least one row, because First throws
            // when it returns none. Any exception from ExportVehicleInfoPdf also propagates out of
            // this action, after being logged there.
            HttpResponseMessage result = null;
            MemoryStream stream = new MemoryStream(bytes);

            result = new HttpResponseMessage(HttpStatusCode.OK);
            result.Content = new StreamContent(stream);
            // The generic binary content type and an attachment disposition make clients save the
            // bytes as a file rather than display them inline.
            result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
            result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
            // The download name is the bare impound_num with no extension, while the emailed copy
            // is named through FPath with a .pdf suffix.
            result.Content.Headers.ContentDisposition.FileName = towDetails.impound_num;

            return result;
        }

        /// <summary>
        /// Lays out every table first, then binds a PdfWriter, opens the document, adds the
        /// sections in order, and closes it to render into memory. The finished bytes go out by
        /// email when data.Email is set, and are then returned to the caller. data is dynamic, so a
        /// missing member or an unusable member type fails only at run time, inside the try blocks.
        /// </summary>
        private byte[] ExportVehicleInfoPdf(dynamic data, int TowingId)
        {
            try
            {
                // This marker and the TowingId2 and TowingId3 entries below trace how far a
                // request got before it failed.
                log.Error("TowingId=" + TowingId.ToString());
                // A4 is 595 by 842 points, with margins of 10 left, right and bottom and 140 on
                // top. The 140-point top margin keeps body content below y = 702, clear of the
                // header block and the rule at y = 742 that ITextEvents draws on every page.
                using (Document document = new Document(PageSize.A4, 10f, 10f, 140f, 10f))
                {
                    try
                    {
                        var valueFont = new iTextSharp.text.Font();
                        valueFont.Size = 10;

                        // Single borderless column holding the "Record Id" line. Its 90 percent
                        // width matches every other body table, so all edges line up.
                        PdfPTable reportIdTbl = new PdfPTable(1);
                        reportIdTbl.WidthPercentage = 90f;
                        reportIdTbl.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        reportIdTbl.DefaultCell.VerticalAlignment = 1;
                        reportIdTbl.DefaultCell.BorderWidth = 0;
                        reportIdTbl.SpacingAfter = 6f;

                        Font boldTableFont = new Font(Font.TIMES_ROMAN, 13f, Font.BOLD);
                        Phrase reportIdChunk = new Phrase();
                        var reportIdBoldChunk = new Chunk("Record Id " + data.impound_num, boldTableFont);
                        reportIdChunk.Add(reportIdBoldChunk);
                        reportIdTbl.AddCell(reportIdChunk);
                        // A 0.5-point rule spanning 90 percent of the width, so it lines up with
                        // the tables. It is added between the record id and the vehicle table.
                        LineSeparator ls = new LineSeparator(0.5F, 90, iTextSharp.text.BaseColor.Black, Element.ALIGN_CENTER, 1);

                        // The report title. It is built after the record id table, but
                        // document.Add places it first.
                        var mainheaderData = new PdfPTable(1);
                        mainheaderData.WidthPercentage = 90f;
                        mainheaderData.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        mainheaderData.DefaultCell.VerticalAlignment = 1;
                        mainheaderData.DefaultCell.BorderWidth = 0;
                        mainheaderData.SpacingBefore = 6f;
                        mainheaderData.SpacingAfter = 10;

                        Font headerFont = new Font(Font.TIMES_ROMAN, 18f, Font.BOLD);
                        var HeaderChunk = new Chunk("Vehicle Information Report", headerFont);
                        Phrase mainheaderDataChunk = new Phrase();

                        mainheaderDataChunk.Add(HeaderChunk);
                        mainheaderData.AddCell(mainheaderDataChunk);
                        
                        // Lighter border for data section
                        PdfPTable vehicleInfoTable = new PdfPTable(4);

                        vehicleInfoTable.DefaultCell.Padding = 5;
                        vehicleInfoTable.WidthPercentage = 90f;
                        vehicleInfoTable.DefaultCell.BorderColor = iTextSharp.text.BaseColor.LightGray;

                        Font boldSectionFont = new Font(Font.TIMES_ROMAN, 11f, Font.BOLD);

                        // -- License Plate ----
                        vehicleInfoTable.AddCell(new Phrase("License Plate", boldSectionFont));
                        // Values are passed straight from the dynamic record, so the Phrase
                        // constructor is chosen at run time from each member's actual type.
                        vehicleInfoTable.AddCell(new Phrase(data.License_PlateNum, valueFont));

                        // --VIN----
                        vehicleInfoTable.AddCell(new Phrase("VIN", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase(data.Vehicle_VinNum, valueFont));

                        //-- Year ---
                        vehicleInfoTable.AddCell(new Phrase("Year", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase(data.Year_of_Make, valueFont));

                        //--Make ---
                        vehicleInfoTable.AddCell(new Phrase("Make", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase(data.MakeDesc, valueFont));

                        //--Model ---
                        vehicleInfoTable.AddCell(new Phrase("Model", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase(data.ModDesc, valueFont));

                        //--- Odometer ---    
                        vehicleInfoTable.AddCell(new Phrase("Odometer", boldSectionFont));
                        // Odometer, Body Style and Impound Date take no value from data, so they
                        // always print as blank value cells.
                        vehicleInfoTable.AddCell(new Phrase("", valueFont));

                        //--Body Style ----
                        vehicleInfoTable.AddCell(new Phrase("Body Style", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase("", valueFont));

                        //--- Color ----
                        vehicleInfoTable.AddCell(new Phrase("Color", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase(data.Color, valueFont));

                        //--- Impound Date ---
                        vehicleInfoTable.AddCell(new Phrase("Impound Date", boldSectionFont));
                        vehicleInfoTable.AddCell(new Phrase("", valueFont));

                        //--- Auction Date ---
                        vehicleInfoTable.AddCell(new Phrase("Auction Date", boldSectionFont));
                        // The date is converted with Convert.ToString, so it follows the server's
                        // current culture, and a null prints as an empty cell.
                        vehicleInfoTable.AddCell(new Phrase(Convert.ToString(data.Auction_Date), valueFont));
                        
                        //owner Info starts
                        PdfPTable OwnerInfoTable = new PdfPTable(1);
                        OwnerInfoTable.WidthPercentage = 90f;
                        vehicleInfoTable.DefaultCell.Padding = 5;
                        OwnerInfoTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        OwnerInfoTable.DefaultCell.VerticalAlignment = 1;
                        OwnerInfoTable.DefaultCell.BorderWidth = 0;
                        OwnerInfoTable.SpacingBefore = 8f;
                        OwnerInfoTable.SpacingAfter = 10f;

                        // The font from FontFactory is then changed in place to black, normal
                        // style and 14 points. The lien and VIN headings below repeat the same
                        // steps.
                        Chunk ownerInfoChunk = new Chunk("Owner Information", FontFactory.GetFont("Times New Roman"));
                        ownerInfoChunk.Font.Color = new BaseColor(0, 0, 0);
                        ownerInfoChunk.Font.SetStyle(Font.NORMAL);
                        ownerInfoChunk.Font.Size = 14;

                        Phrase ownerInfoPhrase = new Phrase();
                        ownerInfoPhrase.Add(ownerInfoChunk);
                        OwnerInfoTable.AddCell(ownerInfoPhrase);

                        // Each row is a bold label cell plus a value cell spanning the other three
                        // columns, so every row fills all four columns.
                        PdfPTable OwnerInfoTable1 = new PdfPTable(4);
                        OwnerInfoTable1.DefaultCell.Padding = 5;
                        OwnerInfoTable1.WidthPercentage = 90f;
                        OwnerInfoTable1.DefaultCell.BorderColor = iTextSharp.text.BaseColor.LightGray;

                        OwnerInfoTable1.AddCell(new Phrase("Name", boldSectionFont));
                        // A PdfPCell added directly does not take the table's DefaultCell
                        // settings, so its light-gray border is set on the cell itself. The same
                        // applies to the other spanned cells below.
                        PdfPCell OwnNameCell = new PdfPCell(new Phrase(data.Owner_Name, valueFont)) { Colspan = 3 };
                        OwnNameCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        OwnerInfoTable1.AddCell(OwnNameCell);

                        OwnerInfoTable1.AddCell(new Phrase("Address", boldSectionFont));
                        PdfPCell OwnAddCell = new PdfPCell(new Phrase(data.OwnerAddress, valueFont)) { Colspan = 3 };
                        OwnAddCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        OwnerInfoTable1.AddCell(OwnAddCell);


                        OwnerInfoTable1.AddCell(new Phrase("Notification Date", boldSectionFont));
                        // The notification date is turned into text by Convert.ToString, which
                        // gives an empty cell for null.
                        PdfPCell OwnNotiCell = new PdfPCell(new Phrase(Convert.ToString(data.OwnerNotDate), valueFont)) { Colspan = 3 };
                        OwnNotiCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        OwnerInfoTable1.AddCell(OwnNotiCell);


                        //Lien info section
                        PdfPTable LienInfoTable = new PdfPTable(1);
                        LienInfoTable.WidthPercentage = 90f;
                        vehicleInfoTable.DefaultCell.Padding = 5;
                        LienInfoTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        LienInfoTable.DefaultCell.VerticalAlignment = 1;
                        LienInfoTable.DefaultCell.BorderWidth = 0;
                        LienInfoTable.SpacingBefore = 8f;
                        LienInfoTable.SpacingAfter = 10f;

                        Chunk lienInfoChunk = new Chunk("Lien Information", FontFactory.GetFont("Times New Roman"));
                        lienInfoChunk.Font.Color = new BaseColor(0, 0, 0);
                        lienInfoChunk.Font.SetStyle(Font.NORMAL);
                        lienInfoChunk.Font.Size = 14;

                        Phrase lienInfoPhrase = new Phrase();
                        lienInfoPhrase.Add(lienInfoChunk);
                        LienInfoTable.AddCell(lienInfoPhrase);


                        // Same label and three-column value layout as the owner details table,
                        // filled from the lien holder fields.
                        PdfPTable LienInfoTable1 = new PdfPTable(4);
                        LienInfoTable1.WidthPercentage = 90f;
                        LienInfoTable1.DefaultCell.Padding = 5;
                        LienInfoTable1.DefaultCell.BorderColor = iTextSharp.text.BaseColor.LightGray;

                        LienInfoTable1.AddCell(new Phrase("Name", boldSectionFont));
                        PdfPCell LNameCell = new PdfPCell(new Phrase(data.Lien_Holder_Name, valueFont)) { Colspan = 3 };
                        LNameCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        LienInfoTable1.AddCell(LNameCell);

                        LienInfoTable1.AddCell(new Phrase("Address", boldSectionFont));
                        PdfPCell LAddCell = new PdfPCell(new Phrase(data.LienAddress, valueFont)) { Colspan = 3 };
                        LAddCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        LienInfoTable1.AddCell(LAddCell);

                        LienInfoTable1.AddCell(new Phrase("Notification Date", boldSectionFont));
                        PdfPCell LNotiCell = new PdfPCell(new Phrase((Convert.ToString(data.LienNotDate)), valueFont)) { Colspan = 3 };
                        LNotiCell.BorderColor = iTextSharp.text.BaseColor.LightGray;
                        LienInfoTable1.AddCell(LNotiCell);


                        // --- VIN Description section start -----
                        PdfPTable VinInfoTable = new PdfPTable(1);
                        VinInfoTable.WidthPercentage = 90f;
                        VinInfoTable.DefaultCell.Padding = 5;
                        VinInfoTable.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        VinInfoTable.DefaultCell.VerticalAlignment = 1;
                        VinInfoTable.DefaultCell.BorderWidth = 0;
                        VinInfoTable.SpacingBefore = 8f;
                        VinInfoTable.SpacingAfter = 10f;

                        Chunk vinInfoChunk = new Chunk("VIN Information", FontFactory.GetFont("Times New Roman"));
                        vinInfoChunk.Font.Color = new BaseColor(0, 0, 0);
                        vinInfoChunk.Font.SetStyle(Font.NORMAL);
                        vinInfoChunk.Font.Size = 14;

                        Phrase vinInfoPhrase = new Phrase();
                        vinInfoPhrase.Add(vinInfoChunk);
                        VinInfoTable.AddCell(vinInfoPhrase);



                        // The description is one centered, borderless cell, so long text wraps
                        // across the full 90 percent width.
                        PdfPTable VinInfoTable2 = new PdfPTable(1);
                        VinInfoTable2.DefaultCell.Padding = 5;
                        VinInfoTable2.WidthPercentage = 90f;
                        VinInfoTable2.DefaultCell.BorderWidth = 0;
                        VinInfoTable2.DefaultCell.HorizontalAlignment = Element.ALIGN_CENTER;
                        VinInfoTable2.DefaultCell.VerticalAlignment = 1;
                        VinInfoTable2.AddCell(new Phrase(data.vin_Description, valueFont));


                        //Create MemoryStream to Hold the generated PDF
                        string FPath = "VehicleInformationReport_" + data.impound_num + ".pdf";
                        // Credentials read from appSettings. They are sent with every image
                        // download below.
                        string MediaURLUserName = System.Configuration.ConfigurationManager.AppSettings.Get("MediaURLUserName");
                        string MediaURLPassword = System.Configuration.ConfigurationManager.AppSettings.Get("MediaURLPassword");
                        // Receives the rendered PDF, and is read back with ToArray after the
                        // document closes.
                        MemoryStream memoryStream = new MemoryStream();

                        //Create Instance of PDFWriter
                        PdfWriter writer = PdfWriter.GetInstance(document, memoryStream);
                        // Without this, closing the document would also close memoryStream, and
                        // the Seek before ToArray would then fail on a closed stream.
                        writer.CloseStream = false;
                        //Fire the Event when PDF is Opened and Closed



                        writer.PageEvent = new ITextEvents();

                        //Open the Document
                        document.Open();

                        // Order of the first page: title, record id, separator rule, then the
                        // vehicle table.
                        document.Add(mainheaderData);
                        document.Add(reportIdTbl);
                        //Add LineSeparator Object to the Document
                        document.Add(ls);
                        // Add the Vehicle Info to the Document
                        document.Add(vehicleInfoTable);


                        // Convert.ToString maps null to an empty string, so a null or empty key
                        // field omits the whole section. For example, with Owner_Name null, both
                        // owner tables are skipped even if OwnerAddress holds text.
                        if (!String.IsNullOrEmpty(Convert.ToString(data.Owner_Name)))
                        {
                            document.Add(OwnerInfoTable);
                            document.Add(OwnerInfoTable1);
                        }
                        if (!String.IsNullOrEmpty(Convert.ToString(data.Lien_Holder_Name)))
                        {
                            document.Add(LienInfoTable);
                            document.Add(LienInfoTable1);
                        }
                        if (!String.IsNullOrEmpty(Convert.ToString(data.vin_Description)))
                        {
                            document.Add(VinInfoTable);
                            document.Add(VinInfoTable2);
                        }

                        // Starts the photo grid on a fresh page, after the data sections.
                        document.NewPage();

                        log.Error("TowingId2=" + TowingId.ToString());
                        // add images from that folder.
                        var imgPdfPTable = new PdfPTable(2);
                        imgPdfPTable.DefaultCell.Border = 0;
                        // Each returned item must expose a FilePath that WebClient can download.
                        var images = pdfRepo.Select_Image(0, TowingId);
                        imgCount = 0;
                        // Process the multiple images
                        foreach (var image in images)
                        {
                            byte[] imageBytes;
                            // A new WebClient per image. A failed download throws, which passes
                            // through both catch blocks, so no PDF is returned and no email is
                            // sent.
                            using (WebClient client = new WebClient())
                            {
                                client.Credentials = new NetworkCredential(MediaURLUserName, MediaURLPassword);
                                imageBytes = client.DownloadData(image.FilePath);
                            }
                            // The image format is detected from the downloaded bytes, not from the
                            // file path.
                            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(imageBytes);
                            // Resize the bitmap to ensure the image will fit
                            jpg.ScaleToFit(ToPoints(80f), ToPoints(80f));
                            //Create the cell and use it instead of using new PdfPCell(image)
                            PdfPCell cell = new PdfPCell();

                            // Set the fixed height of this row
                            cell.MinimumHeight = 20f;
                            cell.Image = jpg;
                            // A box border in white is invisible on the white page, so the images
                            // appear borderless.
                            cell.Border = Rectangle.BOX;
                            cell.BorderColor = BaseColor.White;
                            // 2.5 mm converts to about 7.09 points of padding on every side.
                            cell.Padding = ToPoints(2.5f);

                            // Center the image horizontally within the cell
                            cell.HorizontalAlignment = iTextSharp.text.Image.ALIGN_CENTER;


                            imgPdfPTable.AddCell(cell);
                            imgCount = 1;
                        }
                        // The grid is added once, after all downloads have finished.
                        document.Add(imgPdfPTable);

                        log.Error("TowingId3=" + TowingId.ToString());
                        // Closing renders the remaining content into memoryStream and fires
                        // OnCloseDocument, which fills in the total page count on every page.
                        document.Close();

                        //Read the String as a Bytes and Write to Output Stream
                        memoryStream.Seek(0, System.IO.SeekOrigin.Begin);

                        // The same byte array is attached to the email and returned, so both
                        // copies are identical.
                        byte[] res = memoryStream.ToArray();
                        // Email is sent only when data.Email converts to non-empty text. The call
                        // passes UserFullName, a subject and body built from impound_num, the
                        // recipient, the bytes and FPath as the attachment name.
                        if (!String.IsNullOrEmpty(Convert.ToString(data.Email)))
                        {
                            SmtpMail mailObj = new SmtpMail();
                            memoryStream.Position = 0;
                            mailObj.SendVehicleInfoEmailWithPdf(data.UserFullName, "VEHICLE INFORMATION REPORT " + Convert.ToString(data.impound_num), "Please find the attached vehicle information report for the record " + Convert.ToString(data.impound_num), data.Email, res, FPath);
                        }
                        //flush the buffer   persist the results
                        memoryStream.Flush();

                        //close the handle  free up the memory
                        memoryStream.Dispose();

                        // Returned from inside the using block. The finally block and the Document
                        // dispose still run before the caller receives the bytes.
                        return res;
                    }
                    catch (Exception ex)
                    {
                        // Logs and rethrows. The outer catch then logs the same message a second
                        // time.
                        log.Error(ex.Message);
                        throw;
                    }
                    finally
                    {
                        // Runs on success and on failure, so the document is also closed when an
                        // exception happens before the earlier Close.
                        document.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                log.Error(ex.Message);
                throw;
            }
            
        }


        // Simple function to convert millimeters into the points format
        // the PdfPCell.setFixedHeight function will accept
        private float ToPoints(float millimeters)
        {
            // One millimeter is 72 / 25.4 points, so 80 mm gives about 226.77 points.
            return Utilities.MillimetersToPoints(millimeters);
        }

        /// <summary>
        /// Page event handler that draws the same header block, page counter and rule lines on
        /// every page. OnOpenDocument prepares the shared font and templates, OnEndPage draws each
        /// page, and OnCloseDocument writes the final page total.
        /// </summary>
        public class ITextEvents : PdfPageEventHelper
        {
            /// <summary>
            /// The writer's direct content, captured at open and drawn on by OnEndPage for every
            /// page.
            /// </summary>
            PdfContentByte cb;
            /// <summary>
            /// footerTemplate is placed on every page while still empty, and written only once at
            /// close, so one drawing supplies the total to all pages.
            /// </summary>
            PdfTemplate headerTemplate, footerTemplate;
            /// <summary>
            /// Reset in OnOpenDocument, so every page of one report shows the same report time.
            /// </summary>
            DateTime PrintTime = DateTime.Now;
            BaseFont bf = null;
            string _header;

            public string Header
            {
                get { return this._header; }
                set { _header = value; }
            }

            /// <summary>
            /// Runs once when the document opens, before any page ends. Only DocumentException and
            /// IOException are caught, and the fields stay unset when one of them occurs.
            /// </summary>
            public override void OnOpenDocument(PdfWriter writer, Document document)
            {
                try
                {
                    PrintTime = DateTime.Now;
                    // Times-Roman is a standard Type 1 font, used with Cp1252 encoding and not
                    // embedded in the file.
                    bf = BaseFont.CreateFont("Times-Roman", "Cp1252", false);
                    cb = writer.DirectContent;
                    headerTemplate = cb.CreateTemplate(100, 100);
                    // A 50 by 50 area is ample for the digits of the page total.
                    footerTemplate = cb.CreateTemplate(50, 50);
                }
                catch (DocumentException de)
                {

                }
                catch (System.IO.IOException ioe)
                {

                }
            }

            /// <summary>
            /// Called as each page finishes, so the header and footer are drawn over content that
            /// is already laid out.
            /// </summary>
            public override void OnEndPage(PdfWriter writer, Document document)
            {
                base.OnEndPage(writer, document);
                Font blackFont = new Font(Font.TIMES_ROMAN, 12, Font.NORMAL, BaseColor.Black);
                Font blackFont1 = new Font(Font.TIMES_ROMAN, 10, Font.NORMAL, BaseColor.Black);
                Font blackFontBold = new Font(Font.TIMES_ROMAN, 12, Font.BOLD, BaseColor.Black);
                //Footer Defintion
                string pageN = "Page " + writer.PageNumber.ToString() + " of ";
                Phrase ph = new Phrase("BELTERIA Vehicle Impound Lot", blackFontBold);
                PdfPTable Headertbl = new PdfPTable(3);
                PdfPCell headerspacerleft = new PdfPCell();
                PdfPCell header = new PdfPCell(ph);
                PdfPCell headerspacertop = new PdfPCell();

                //Page number
                cb.BeginText();
                cb.SetFontAndSize(bf, 12);
                // On A4 the counter text starts at x = 495, 100 points from the right edge, and y
                // = 30.
                cb.SetTextMatrix(document.PageSize.GetRight(100), document.PageSize.GetBottom(30));
                cb.ShowText(pageN);
                cb.EndText();


                // Width of the "Page N of " text at 12 points. The template is placed right after
                // it, so the total reads on the same line.
                float len = bf.GetWidthPoint(pageN, 12);
                Rectangle pageSize = document.PageSize;
                cb.AddTemplate(footerTemplate, pageSize.GetRight(100) + len, pageSize.GetBottom(30));
                //Row 1 Footer 
                PdfPCell footer2 = new PdfPCell(new Phrase("100 Example Ave.", blackFont));
                PdfPCell footer3 = new PdfPCell(new Phrase("Sampletown, ST 00000", blackFont));
                PdfPCell footer5 = new PdfPCell();
                PdfPCell footer6 = new PdfPCell();

                // 12-hour clock with AM or PM, taken from PrintTime, so it is the same on every
                // page.
                PdfPCell footerDate = new PdfPCell(new Phrase("Report Date: " + PrintTime.ToString("MM/dd/yyyy hh:mm tt"), blackFont1));

                //Row1 footer cell Alignment
                footer2.HorizontalAlignment = Element.ALIGN_CENTER;
                footer3.HorizontalAlignment = Element.ALIGN_CENTER;
                footer5.HorizontalAlignment = Element.ALIGN_CENTER;
                footer6.HorizontalAlignment = Element.ALIGN_CENTER;

                headerspacerleft.HorizontalAlignment = Element.ALIGN_CENTER;
                header.HorizontalAlignment = Element.ALIGN_CENTER;
                headerspacertop.HorizontalAlignment = Element.ALIGN_CENTER;
                footerDate.HorizontalAlignment = Element.ALIGN_CENTER;

                //Row 1 Footer Vertical allignment
                footer2.VerticalAlignment = Element.ALIGN_TOP;
                footer3.VerticalAlignment = Element.ALIGN_TOP;
                footer5.VerticalAlignment = Element.ALIGN_MIDDLE;
                footer6.VerticalAlignment = Element.ALIGN_MIDDLE;

                headerspacertop.VerticalAlignment = Element.ALIGN_MIDDLE;
                header.VerticalAlignment = Element.ALIGN_BOTTOM;
                footerDate.VerticalAlignment = Element.ALIGN_MIDDLE;


                //Set Footer Spanning
                headerspacerleft.Colspan = 1;
                headerspacertop.Colspan = 1;
                // Layout in three columns: row one is spacer, name, spacer. Rows two and three are
                // the full-width address lines. Row four holds two empty cells and the report
                // date.
                footer2.Colspan = 3;
                footer3.Colspan = 3;

                //Set Footer border widths
                headerspacerleft.Border = 0;
                header.Border = 0;
                headerspacertop.Border = 0;
                footer2.Border = 0;
                footer3.Border = 0;
                footer5.Border = 0;
                footer6.Border = 0;
                footerDate.Border = 0;

                //Add 
                Headertbl.AddCell(headerspacerleft);
                Headertbl.AddCell(header);
                Headertbl.AddCell(headerspacertop);
                Headertbl.AddCell(footer2);
                Headertbl.AddCell(footer3);
                Headertbl.AddCell(footer5);
                Headertbl.AddCell(footer6);
                Headertbl.AddCell(footerDate);

                // Writing at an absolute position uses TotalWidth, which is 595 - 80 = 515 points
                // on A4, matching the 40-point insets below.
                Headertbl.TotalWidth = document.PageSize.Width - 80f;
                Headertbl.WidthPercentage = 70;
                // Writes all rows, with the table's top-left corner at x = 40 and y = 842 - 30 =
                // 812 on A4.
                Headertbl.WriteSelectedRows(0, -1, 40, document.PageSize.Height - 30, writer.DirectContent);

                //Move the pointer and draw line to separate footer section from rest of page
                cb.MoveTo(40, document.PageSize.Height - 100);
                cb.LineTo(document.PageSize.Width - 40, document.PageSize.Height - 100);
                cb.Stroke();

                // Rule at y = 50, just above the page counter drawn at y = 30.
                cb.MoveTo(40, document.PageSize.GetBottom(50));
                cb.LineTo(document.PageSize.Width - 40, document.PageSize.GetBottom(50));
                cb.Stroke();


            }

            /// <summary>
            /// Fires once, during document.Close, after the last page has ended.
            /// </summary>
            public override void OnCloseDocument(PdfWriter writer, Document document)
            {
                base.OnCloseDocument(writer, document);
                footerTemplate.BeginText();
                footerTemplate.SetFontAndSize(bf, 12);
                // The template's origin was already placed at the end of the "Page N of " text, so
                // drawing at 0,0 continues that line.
                footerTemplate.SetTextMatrix(0, 0);
                // Closing has already begun the page after the last one, so the count is one less
                // (an empty image page is not begun again and so is not counted either).
                
                footerTemplate.ShowText((writer.PageNumber-1).ToString());
                footerTemplate.EndText();
            }
        }
    }
}
