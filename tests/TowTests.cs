using System.Net;
using System.Net.Http;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>Tows sent by another system (tow/SaveTowDetails) and their status (tow/UpdateTowingStatus).</summary>
    public class TowTests
    {
        static HttpResponseMessage SaveTow(int referenceId, string plate) =>
            Site.Send(HttpMethod.Post, "tow/SaveTowDetails", new
            {
                LicensePlate = plate, ReferenceId = referenceId, SystemId = 7, StorageStatus = "Received", LicState = "NY",
                Vin = "2T1BURHE0JC012345", Year = 2018, Make = "TOYOTA", Model = "CAMRY", StorageLot = "NORTH LOT",
                TowCompany = "ACE TOWING", RecordType = "TOW", TowedDate = "2026-12-05 09:15", TowingId = 1
            });

        [Fact]
        public void SavingATowAnswersItsIdAndSavingItAgainKeepsIt()
        {
            var first = SaveTow(4711, "XYZ100");
            Assert.Equal(HttpStatusCode.OK, first.StatusCode);
            var saved = first.Json();
            Assert.Equal("Success", saved.GetProperty("result").GetString());
            int id = saved.GetProperty("Id").GetInt32();
            Assert.True(id > 0);
            Assert.Equal(id, SaveTow(4711, "XYZ200").Json().GetProperty("Id").GetInt32());
            Assert.NotEqual(id, SaveTow(4712, "XYZ300").Json().GetProperty("Id").GetInt32());
        }

        [Fact]
        public void UpdatingTheStatusSucceeds()
        {
            var response = Site.Get("tow/UpdateTowingStatus?TowingId=1&Status=3&SystemId=7&Date=2026-12-06%2010:00");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("Success", response.Json().GetProperty("result").GetString());
        }

        [Fact]
        public void UpdatingTheStatusWithABadDateFails()
        {
            var response = Site.Get("tow/UpdateTowingStatus?TowingId=1&Status=3&SystemId=7&Date=someday");
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("-1", response.Text());
        }
    }
}
