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
    }
}
