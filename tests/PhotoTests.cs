using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>Photos of a tow (api/HDFiles): uploaded as multipart parts named by the tow, one a photo type.</summary>
    public class PhotoTests
    {
        // A 24x16 JPEG and a 16x24 PNG.
        internal static readonly byte[] Jpeg = Convert.FromBase64String("/9j/4AAQSkZJRgABAQAAAQABAAD/2wBDAAgGBgcGBQgHBwcJCQgKDBQNDAsLDBkSEw8UHRofHh0aHBwgJC4nICIsIxwcKDcpLDAxNDQ0Hyc5PTgyPC4zNDL/2wBDAQkJCQwLDBgNDRgyIRwhMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjIyMjL/wAARCAAQABgDASIAAhEBAxEB/8QAHwAAAQUBAQEBAQEAAAAAAAAAAAECAwQFBgcICQoL/8QAtRAAAgEDAwIEAwUFBAQAAAF9AQIDAAQRBRIhMUEGE1FhByJxFDKBkaEII0KxwRVS0fAkM2JyggkKFhcYGRolJicoKSo0NTY3ODk6Q0RFRkdISUpTVFVWV1hZWmNkZWZnaGlqc3R1dnd4eXqDhIWGh4iJipKTlJWWl5iZmqKjpKWmp6ipqrKztLW2t7i5usLDxMXGx8jJytLT1NXW19jZ2uHi4+Tl5ufo6erx8vP09fb3+Pn6/8QAHwEAAwEBAQEBAQEBAQAAAAAAAAECAwQFBgcICQoL/8QAtREAAgECBAQDBAcFBAQAAQJ3AAECAxEEBSExBhJBUQdhcRMiMoEIFEKRobHBCSMzUvAVYnLRChYkNOEl8RcYGRomJygpKjU2Nzg5OkNERUZHSElKU1RVVldYWVpjZGVmZ2hpanN0dXZ3eHl6goOEhYaHiImKkpOUlZaXmJmaoqOkpaanqKmqsrO0tba3uLm6wsPExcbHyMnK0tPU1dbX2Nna4uPk5ebn6Onq8vP09fb3+Pn6/9oADAMBAAIRAxEAPwCTTtO+3+Z+98vZj+HOc59/ap7zRvslq8/2jdtxxsxnJx61Rt7ye03eRJt3YzwDnH1p82pXdxE0Usu5G6jaB/Srr0M2eNU6VWKo3WnW2l/s9dev3HJSq4BYblnBupZ69L626+nQq0UUV7h5h//Z");
        internal static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAABAAAAAYCAYAAADzoH0MAAAABGdBTUEAALGPC/xhBQAAAAFzUkdCAK7OHOkAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAFFJREFUOI1jZEhh+M9AAWCiRDNVDGDBJfF/NiqfMRW7Okb0MEDXiKEBzSDqhgEh27GpGfhYoK4BuKIKnxqKXYCRDmCA7IREKhhksTBqwIg1AABibQ+7k5P0owAAAABJRU5ErkJggg==");

        internal static HttpResponseMessage Upload(params (string towingId, string photoType, byte[] image)[] parts)
        {
            var form = new MultipartFormDataContent();
            foreach (var (towingId, photoType, image) in parts)
            {
                var part = new ByteArrayContent(image);
                part.Headers.ContentDisposition = new ContentDispositionHeaderValue("form-data") { Name = towingId, FileName = photoType };
                form.Add(part);
            }
            return Site.Client.PostAsync("api/HDFiles", form).Result;
        }

        [Fact]
        public void TwoPhotosAreSavedResizedAndReadBack()
        {
            var saved = Upload(("9001", "front", Jpeg), ("9001", "rear", Png));
            Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
            Assert.Equal("Success", saved.Json().GetProperty("Message").GetString());

            var photos = Site.Get("api/HDFiles?TCN=T26009001").Json().EnumerateArray().ToList();
            Assert.Equal(new[] { "front", "rear" }, photos.Select(p => p.GetProperty("Image_Type").GetString()));
            Assert.All(photos, p => Assert.Equal("T26009001", p.GetProperty("TCN").GetString()));

            var front = Site.Get("api/HDFiles?ImageId=" + photos[0].GetProperty("Image_Id").GetInt64());
            Assert.Equal(HttpStatusCode.OK, front.StatusCode);
            byte[] jpeg = front.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, jpeg.Take(2));
            byte[] png = Site.Get("api/HDFiles?ImageId=" + photos[1].GetProperty("Image_Id").GetInt64()).Content.ReadAsByteArrayAsync().Result;
            Assert.Equal("PNG", Encoding.ASCII.GetString(png, 1, 3));
            // resized to 500 x 500 (the PNG header holds width and height)
            Assert.Equal(new byte[] { 0, 0, 1, 0xF4, 0, 0, 1, 0xF4 }, png.Skip(16).Take(8));
        }

        [Fact]
        public void APhotoTypeTheTowHasAlreadyIsRefused()
        {
            Assert.Equal("Success", Upload(("9002", "left", Jpeg)).Json().GetProperty("Message").GetString());
            var again = Upload(("9002", "left", Png));
            Assert.Equal(HttpStatusCode.OK, again.StatusCode);
            Assert.Equal(0, again.Json().GetProperty("StatusId").GetInt32());
            Assert.Equal("Duplicate Image", again.Json().GetProperty("Message").GetString());
            Assert.Single(Site.Get("api/HDFiles?TCN=T26009002").Json().EnumerateArray());
        }

        [Fact]
        public void AnUploadThatIsNotMultipartFails()
        {
            var response = Site.Send(HttpMethod.Post, "api/HDFiles", new { TowingId = 9001 });
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            Assert.Equal("Failure", response.Json().GetProperty("Message").GetString());
        }

        [Fact]
        public void APartNotNamedByATowIsRefused()
        {
            foreach (var refused in new[] { Upload(("front", "front", Jpeg)), Upload(("424242", "front", Jpeg)) })
            {
                Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
                Assert.Equal("Failure", refused.Json().GetProperty("Message").GetString());
            }
        }

        [Fact]
        public void AnUnknownPhotoOrTcnGivesNothing()
        {
            Assert.Equal(HttpStatusCode.NotFound, Site.Get("api/HDFiles?ImageId=424242").StatusCode);
            Assert.Empty(Site.Get("api/HDFiles?TCN=T00000000").Json().EnumerateArray());
        }
    }

    /// <summary>The vehicle information report (PDFGenerator/GetTowDetails): a PDF, also mailed to the user asking.</summary>
    public class VehicleReportTests
    {
        /// <summary>The text of the PDF's content streams, inflated.</summary>
        static string PdfText(byte[] pdf)
        {
            string raw = Encoding.Latin1.GetString(pdf);
            var text = new StringBuilder();
            for (int at = raw.IndexOf("stream"); at >= 0; at = raw.IndexOf("stream", at + 1))
            {
                if (at >= 3 && raw.Substring(at - 3, 3) == "end") continue;
                int start = raw.IndexOf('\n', at) + 1, end = raw.IndexOf("endstream", start);
                if (end < 0) break;
                try
                {
                    using var inflate = new ZLibStream(new MemoryStream(pdf, start, end - start), CompressionMode.Decompress);
                    using var reader = new StreamReader(inflate, Encoding.Latin1);
                    text.Append(reader.ReadToEnd());
                }
                catch (InvalidDataException) { }
                at = end + "endstream".Length;
            }
            return text.ToString();
        }

        [Fact]
        public void TheReportIsAPdfOfTheTowAndIsMailedToTheUser()
        {
            Assert.Equal("Success", PhotoTests.Upload(("9003", "front", PhotoTests.Jpeg), ("9003", "rear", PhotoTests.Png))
                .Json().GetProperty("Message").GetString());
            int userId = Site.Send(HttpMethod.Post, "api/Register", new { UserName = "yardreports", Password = "Tow#2026", Pin = 0 })
                .Json().GetProperty("UserId").GetInt32();
            Assert.Equal("Success", Site.Send(HttpMethod.Post, "api/AuctionSchedule", new[]
            {
                new { AuctionId = 0, TowingId = 9003, AuctionDate = "04/15/2027", SaleNum = "S9003", UserId = 1, ConditionId = 1 }
            }).Json().GetProperty("Message").GetString());

            var response = Site.Get($"PDFGenerator/GetTowDetails?TowingId=9003&userId={userId}");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("T26009003", response.Content.Headers.ContentDisposition.FileName);
            byte[] pdf = response.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal("%PDF-", Encoding.ASCII.GetString(pdf, 0, 5));
            string text = PdfText(pdf);
            Assert.Contains("(Record Id T26009003)", text);
            Assert.Contains("(DOE JANE)", text);
            Assert.Contains("(FIRST EXAMPLE BANK)", text);
            Assert.Contains("(04/15/2027)", text);   // the auction date
            Assert.Contains("(2)Tj", text);   // "Page N of 2": the photos are on the second page

            string attachment = Directory.GetFiles(Site.MailFolder, "*-VehicleInformationReport_T26009003.pdf").Single();
            Assert.Equal(pdf, File.ReadAllBytes(attachment));
            string mail = File.ReadAllText(attachment.Substring(0, attachment.Length - "-VehicleInformationReport_T26009003.pdf".Length) + ".txt");
            Assert.Contains("To: Yard Reports <yard.reports@example.com>", mail);
            Assert.Contains("Subject: VEHICLE INFORMATION REPORT T26009003", mail);
        }

        [Fact]
        public void AReportOfNoTowFails()
        {
            Assert.Equal(HttpStatusCode.InternalServerError, Site.Get("PDFGenerator/GetTowDetails?TowingId=424242&userId=1").StatusCode);
        }
    }

    /// <summary>The DMV owner lookup's controller (Owner): its browser can't run here, so only what runs without it.</summary>
    public class OwnerTests
    {
        [Fact]
        public void IndexOfAllAnswersTheOffsetsOfEachMatch()
        {
            var response = Site.Send(HttpMethod.Post, "api/Owner?sourceString=LIC%20AB1%20OLD%20LIC%20CD2&matchString=LIC%20", new { });
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal(new[] { 0, 12 }, response.Json().EnumerateArray().Select(e => e.GetInt32()));
        }
    }
}
