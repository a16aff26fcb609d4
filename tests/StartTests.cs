using System.Net;
using System.Net.Http;
using Xunit;

namespace DLMSWebAPI.Tests
{
    public class StartTests
    {
        [Fact]
        public void HomePageIsShown()
        {
            var response = Site.Get("");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<h1>DLMS Web API</h1>", response.Text());
        }

        [Fact]
        public void DirectUploadPageIsShown()
        {
            var response = Site.Get("DirectUpload");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Contains("<h1>Direct upload</h1>", response.Text());
        }

        [Fact]
        public void ValuesAnswerEachVerb()
        {
            Assert.Equal(new[] { "value1", "value2" }, Site.Get("api/values").Json().EnumerateArray().Select(e => e.GetString()));
            Assert.Equal("value", Site.Get("api/values/5").Json().GetString());
            Assert.Equal(HttpStatusCode.NoContent, Site.Send(HttpMethod.Post, "api/values", "a").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Site.Send(HttpMethod.Put, "api/values/5", "b").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Site.Client.DeleteAsync("api/values/5").Result.StatusCode);
        }

        [Fact]
        public void ValuesRejectAnIdThatIsNoNumber()
        {
            Assert.Equal(HttpStatusCode.BadRequest, Site.Get("api/values/abc").StatusCode);
        }
    }
}
