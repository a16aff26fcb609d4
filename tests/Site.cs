using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace DLMSWebAPI.Tests
{
    /// <summary>The running site, as its callers reach it over HTTP.</summary>
    public static class Site
    {
        public static readonly HttpClient Client = new HttpClient
        {
            BaseAddress = new Uri(Environment.GetEnvironmentVariable("DLMS_URL") ?? "http://127.0.0.1:8080/"),
            Timeout = TimeSpan.FromSeconds(120)
        };

        public static HttpResponseMessage Get(string path) => Client.GetAsync(path).Result;

        public static HttpResponseMessage Send(HttpMethod method, string path, object body) =>
            Client.SendAsync(new HttpRequestMessage(method, path)
            {
                Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json")
            }).Result;

        public static string Text(this HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        public static JsonElement Json(this HttpResponseMessage response) => JsonDocument.Parse(response.Text()).RootElement;

        /// <summary>Where the e-mail stand-in writes each mail; the BizTalk CAD stand-in's log is beside it.</summary>
        public static string MailFolder =>
            Environment.GetEnvironmentVariable("DLMS_MAIL_DIR")
            ?? Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../.run/mail"));

        /// <summary>The event types CAD got for a tag, in order (the sixth word of each line of the CAD stand-in's log).</summary>
        public static IEnumerable<string> CadEvents(string tag) =>
            File.ReadLines(Path.Combine(MailFolder, "../biztalkcad.log"))
                .Where(line => line.Contains(" tag " + tag + " ")).Select(line => line.Split(' ')[5]);
    }
}
