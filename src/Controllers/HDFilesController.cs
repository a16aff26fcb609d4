/*
 * Serves vehicle photos in three ways: it downloads one stored image by id, lists the photo
 * gallery for a TCN, and accepts multipart uploads. Each upload part is checked for a duplicate,
 * resized, re-encoded and saved through a stored procedure. The download reads Mob_SP_Select_Image
 * with the image id first. The upload reads the same procedure with the owner id second, to find
 * earlier images of the same type. Every upload is buffered in memory, passes through ImageFactory
 * into a MemoryStream, and is turned into bytes by StreamToByteArray before
 * Mob_SP_Save_PhotoGallery stores it.
 */
using DLMSWebAPI.Models;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data.Entity.Core.Objects;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Mvc;

namespace DLMSWebAPI.Controllers
{
    public class HDFilesController : ApiController
    {
        private const string UploadFolder = "uploads";
        /// <summary>
        /// Logger used by Post; the GET actions do not log.
        /// </summary>
        log4net.ILog log = log4net.LogManager.GetLogger(typeof(HDFilesController));
        // GET api/<controller>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public HttpResponseMessage GET([System.ComponentModel.DataAnnotations.DataType(DataType.PhoneNumber, ErrorMessage = "Input type must be integer")]
        [System.ComponentModel.DataAnnotations.RegularExpression("^([0-9])$", ErrorMessage = "Invalid Data")]
        [Display(Description = "Get HD File Details", ShortName = "Get HD File Details")]
        [Required]
        int? ImageId)
        {
            byte[] arrFile = null;
            HttpResponseMessage result = null;
            try
            {
                // Without an ImageId nothing is looked up, result stays null, and null is what the
                // action returns.
                if (ImageId.HasValue)
                {
                    Mob_SP_Select_Image_Result _Mob_SP_Select_Image_Result = null;
                    using (TALRATOEntities objDataContext = new TALRATOEntities())
                    {
                        // Passes the image id first and 0 second; Post calls the same procedure
                        // the other way round, with 0 first and the part's numeric name second.
                        List<Mob_SP_Select_Image_Result> _Images_Result = objDataContext.Mob_SP_Select_Image(ImageId, 0).ToList();
                        _Mob_SP_Select_Image_Result = _Images_Result.FirstOrDefault();
                    }
                    // Only the first row is used, and an empty result gives 404.
                    if (_Mob_SP_Select_Image_Result == null)
                        return Request.CreateResponse(HttpStatusCode.NotFound);
                    arrFile = _Mob_SP_Select_Image_Result.Image_Content;
                    // The stream is left open because StreamContent reads from it when the
                    // response body is sent.
                    System.IO.MemoryStream _Ret = new System.IO.MemoryStream(arrFile);
                    result = new HttpResponseMessage(HttpStatusCode.OK);
                    result.Content = new StreamContent(_Ret);
                    result.Content.Headers.ContentType = new MediaTypeHeaderValue("application/octet-stream");
                    result.Content.Headers.ContentDisposition = new ContentDispositionHeaderValue("attachment");
                    // The download name is the bare id, so ImageId 17 gives the file name "17"
                    // with no extension.
                    result.Content.Headers.ContentDisposition.FileName = ImageId.ToString();
                }
            }
            catch (Exception ex)
            {
                // Rethrows unchanged, so the original exception and its stack trace reach Web API.
                throw;
            }
            return result;
        }

        [ValidateInput(true)]
        [System.Web.Http.HttpPost]
        public async Task<HttpResponseMessage> Post()
        {
            log.Info("Starting Post method...");
            TALRATOEntities objDataContext = new TALRATOEntities();
            List<Status> objStatus = new List<Status>();
            int result = 0; string message = "";
            try
            {
                 // The HttpResponseException thrown here sits inside the outer try, so the outer
                 // catch replaces it with a 400 carrying Status(0, "Failure").
                 if (!Request.Content.IsMimeMultipartContent())
                        throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);

                    // Every part is buffered in memory before any part is processed.
                    var provider = new MultipartMemoryStreamProvider();
                    List<string> _filesname = new List<string>();
                    try
                    {
                    await Request.Content.ReadAsMultipartAsync(provider);
                    // result and message are overwritten for each part, so the single response
                    // reports only the last part's outcome; with no parts it is Status(0, "").
                    foreach (var file in provider.Contents)
                    {
                        // The form field name carries the numeric owner id: a name of "42", once
                        // its quotes are stripped, becomes the text 42 and then the int 42 below.
                        // A non-numeric name makes Convert.ToInt32 throw, which ends as a 400.
                        string filename = Convert.ToString(file.Headers.ContentDisposition.Name);
                        filename = filename.Replace("%22", "");
                        filename = filename.Replace("'", "");
                        filename = filename.Replace("\"", "");                        
                        // The part's file name, with quotes removed, is stored as the image type
                        // and is the key for the duplicate check.
                        string photoType = file.Headers.ContentDisposition.FileName.Replace("\"", "");

                        Mob_SP_Select_Image_Result _Mob_SP_Select_Image_Result = null;
                        List<Mob_SP_Select_Image_Result> _Images_Result = objDataContext.Mob_SP_Select_Image(0, Convert.ToInt32(filename)).ToList();
                        // A part counts as a duplicate when the owner already has an image whose
                        // Image_Type equals this exact string; a duplicate is skipped, not
                        // replaced.
                        Mob_SP_Select_Image_Result prevrecord = _Images_Result.Where(x => x.Image_Type == photoType).FirstOrDefault();
                        if (prevrecord != null)
                        {
                            result = 0; message = "Duplicate Image";
                        }
                        else
                        {
                            // The part content is already buffered by
                            // MultipartMemoryStreamProvider, so blocking on Result here only
                            // copies it out.
                            var dataStreamValue = file.ReadAsByteArrayAsync().Result;
                            int compression = 100;
                            ImageFormat type = ImageFormat.Jpeg;
                            // Each stored image goes through ImageProcessor at 500 by 500 and
                            // quality 100, so the stored bytes differ from the uploaded ones.
                            Size scale = new Size(500, 500);

                            using (var ms = new MemoryStream(dataStreamValue))
                            using (var msOutput = new MemoryStream())
                            {
                                using (var imageFactory = new ImageProcessor.ImageFactory(false))
                                {
                                    imageFactory
                                        .Load(ms)
                                        .Resize(scale)
                                        .Quality(compression)
                                        .Save(msOutput);
                                }
                                // msOutput is a MemoryStream, which StreamToByteArray requires,
                                // and ToArray copies the full content whatever position Save left.
                                dataStreamValue = StreamToByteArray(msOutput);
                            }

                            // Output parameter that the save procedure fills with the new image
                            // id.
                            ObjectParameter imageId = new ObjectParameter("imageId", typeof(int));
                            objDataContext.Mob_SP_Save_PhotoGallery(dataStreamValue, Convert.ToInt32(filename), photoType, imageId);
                            // An id above zero counts as success; 0 or a negative id reports
                            // Failed, still with HTTP 200, and a DBNull value throws and ends as a
                            // 400.
                            if (Convert.ToInt32(imageId.Value) > 0)
                            {
                                result = 1; message = "Success";
                            }
                            else
                            {
                                result = 0; message = "Failed";
                            }

                        }
                    }
                    return Request.CreateResponse(System.Net.HttpStatusCode.OK, new Status(result, message));
                }
                catch (Exception exx)
                {
                    // Logs only the message, then rethrows to the outer catch, which logs the full
                    // exception again and answers 400.
                    log.Error(exx.Message);
                    throw;
                }

            }

            catch (Exception ex)
            {
                log.Error(ex);
                // Every failure, whatever its cause, becomes a 400 carrying Status(0, "Failure").
                throw new HttpResponseException(Request.CreateResponse(HttpStatusCode.BadRequest, new Status(0, "Failure")));
            }
        }

        /// <summary>
        /// Web API chooses between the two GET actions by query parameter name: TCN routes here and
        /// ImageId routes to the download action.
        /// </summary>
        [System.Web.Http.HttpGet]
        [ValidateInput(true)]
        public List<Photo_Gallery> GET(
        [Required]
        [Display(Description = "Get Photo Gallery Details", ShortName = "Get Photo Gallery Details")]
        [System.ComponentModel.DataAnnotations.DataType(DataType.Text, ErrorMessage = "Input type must be string")]
        string TCN)
        {
            List<Photo_Gallery> Ret = new List<Photo_Gallery>();
            try
            {
                TALRATOEntities objDataContext = new TALRATOEntities();
                List<Photo_Gallery> objPhotoGallery = objDataContext.FI_PhotoGallery(TCN).ToList();
                foreach (Photo_Gallery item in objPhotoGallery)
                {
                    // Each row is rebuilt with only its id and type, and the TCN attached is the
                    // one from the request, not a value read from the row.
                    Ret.Add(new Photo_Gallery(item.Image_Id, item.Image_Type, TCN));
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            return Ret;
        }

        /// <summary>
        /// Accepts any Stream but casts it to MemoryStream, so any other stream type throws
        /// InvalidCastException.
        /// </summary>
        public static byte[] StreamToByteArray(System.IO.Stream stream)
        {
            System.IO.MemoryStream ms = (System.IO.MemoryStream)stream;
            return ms.ToArray();


        }
    }

    /// <summary>
    /// Plain holder that pairs a file name string with raw image bytes.
    /// </summary>
    public class AllImages
    {
        private string fileNames;

        public string FileNames
        {
            get { return fileNames; }
            set { fileNames = value; }
        }
        //Image Base64
        private byte[] imageDatum;

        public byte[] ImageDatum
        {
            get { return imageDatum; }
            set { imageDatum = value; }
        }
    }
}
