// Stand-in for the e-mail HTTP API (AppSettings EmailApi): sends nothing, but writes each mail it is given as files into a folder.
// POST api/email/sendemail takes the JSON of Models.EmailAttachmentEntity.
// Each mail becomes <stem>.txt (headers and body); an attachment becomes <stem>-<fileName> beside it.
// Listens on http://127.0.0.1:8025/ (env DLMS_MAIL_URL); the folder is env DLMS_MAIL_DIR, by default .run/mail of the repo.
using System.Net;
using System.Text;
using System.Text.Json;

namespace EmailApiStandIn
{
    /// <summary>The mail as the site posts it (the members of Models.EmailAttachmentEntity that a mail has).</summary>
    public class Mail
    {
        public string FromEmail { get; set; }
        public string ToReceipent { get; set; }
        public string PersonName { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string Application { get; set; }
        public string Code { get; set; }
        public string Guid { get; set; }
        public string screenType { get; set; }
        public byte[] attachment { get; set; }
        public string fileName { get; set; }
    }

    public static class Program
    {
        static readonly JsonSerializerOptions Json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        static int sequence;

        public static void Main()
        {
            string url = Environment.GetEnvironmentVariable("DLMS_MAIL_URL") ?? "http://127.0.0.1:8025/";
            string folder = Environment.GetEnvironmentVariable("DLMS_MAIL_DIR")
                ?? Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../.run/mail"));
            Directory.CreateDirectory(folder);

            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Console.WriteLine($"e-mail stand-in on {url}, writing mails into {folder}");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Task.Run(() => Handle(context, folder));
            }
        }

        static void Handle(HttpListenerContext context, string folder)
        {
            HttpListenerRequest request = context.Request;
            string path = request.Url.AbsolutePath.Trim('/').ToLowerInvariant();
            int status;
            string answer;
            try
            {
                if (request.HttpMethod != "POST" || path != "api/email/sendemail")
                {
                    status = 404; answer = "{\"responseMessage\":\"Not found\"}";
                }
                else
                {
                    string body;
                    using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    Mail mail = JsonSerializer.Deserialize<Mail>(body, Json);
                    if (mail == null || string.IsNullOrWhiteSpace(mail.ToReceipent))
                    {
                        status = 400; answer = "{\"responseMessage\":\"No recipient\",\"Failed\":1}";
                    }
                    else
                    {
                        string file = Write(mail, folder);
                        Console.WriteLine($"mail to {mail.ToReceipent}: {mail.Subject} -> {file}");
                        status = 200; answer = "{\"responseMessage\":\"Delivered\",\"Delivered\":1}";
                    }
                }
            }
            catch (JsonException ex)
            {
                status = 400; answer = JsonSerializer.Serialize(new { responseMessage = "Bad JSON: " + ex.Message, Failed = 1 });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                status = 500; answer = JsonSerializer.Serialize(new { responseMessage = ex.Message, Failed = 1 });
            }

            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>Writes the mail (and its attachment) and answers the mail file's path.</summary>
        static string Write(Mail mail, string folder)
        {
            string stem = $"{DateTime.UtcNow:yyyyMMdd-HHmmss-fff}-{Interlocked.Increment(ref sequence):D4}";
            var text = new StringBuilder();
            text.AppendLine($"From: {mail.FromEmail}");
            text.AppendLine($"To: {mail.PersonName} <{mail.ToReceipent}>");
            text.AppendLine($"Subject: {mail.Subject}");
            text.AppendLine($"Application: {mail.Application}");
            text.AppendLine($"Code: {mail.Code}");
            if (mail.attachment != null)
            {
                string name = SafeName(mail.fileName ?? "attachment");
                File.WriteAllBytes(Path.Combine(folder, $"{stem}-{name}"), mail.attachment);
                text.AppendLine($"Attachment: {name} ({mail.attachment.Length} bytes) in {stem}-{name}");
            }
            text.AppendLine();
            text.AppendLine(mail.Body);
            string file = Path.Combine(folder, stem + ".txt");
            File.WriteAllText(file, text.ToString());
            return file;
        }

        static string SafeName(string name)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
                name = name.Replace(c, '_');
            return name;
        }
    }
}
