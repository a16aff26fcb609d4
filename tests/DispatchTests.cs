using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>
    /// Dispatches (api/Dispatch, api/Request, Dispatch/...), the Basic sign-in of [Authorize] actions and,
    /// with Version Prod, the CAD link through the BizTalk stand-in. Each test makes its own dispatch.
    /// </summary>
    public class DispatchTests
    {
        static HttpResponseMessage Signed(HttpMethod method, string path, object body = null, string password = "Tow#2026")
        {
            var request = new HttpRequestMessage(method, path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes("lotclerk:" + password)));
            if (body != null)
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            return Site.Client.SendAsync(request).Result;
        }

        // A new dispatch to the north lot, whose zone has a rotation of ACE TOWING (1) and BEST WRECKERS (2).
        static JsonElement NewDispatch(string tag, int dispatchId = 0) =>
            Site.Send(HttpMethod.Post, "api/Dispatch", new
            {
                DispatchId = dispatchId, WreckerId = 0, RotationalType = 0, OperaterName = "J SMITH", Tow_Reason_Id = 1,
                Tag = tag, State = 1, Vin = "1HGCM82633A004352", Year = 2019, Make = 1, Model = 2, Color = 2,
                Tow_From = "12 ELM ST", Storage_Lot = 1, UserId = 1, Operater_Id = 1, wreckerypeId = 1, towToId = 1,
                requestDateTime = "2026-12-10T10:00:00", officerName = "OFC LEE", event_Id = "EV-" + tag
            }).Json();

        static JsonElement NewAgencyTow(string plate, int statusId = 1) =>
            Site.Send(HttpMethod.Post, "Dispatch/SaveNewTow", new
            {
                TowCompanyRecordId = "TC-" + plate, DispatchStatusId = statusId, TowCompanyName = "ACE TOWING",
                TowReasonName = "ACCIDENT", WreckerTypeName = "LIGHT DUTY", TowedFromLocation = "9 PINE ST",
                ImpoundLotName = "NORTH LOT", LicensePlate = plate, MakeName = "TOYOTA", ModelName = "CAMRY",
                TopColorName = "WHITE", Year = 2021, LicenseStateName = "NY", AgencyName = "CITY PD", ZoneName = "NORTH ZONE"
            }).Json();

        [Fact]
        public void APostedDispatchGetsATowATcnAndTheRotationsWreckerAndIsReadBack()
        {
            var saved = NewDispatch("DSP101");
            Assert.Equal("Success", saved.GetProperty("Message").GetString());
            int dispatchId = saved.GetProperty("StatusId").GetInt32();
            Assert.True(dispatchId > 0);
            Assert.True(saved.GetProperty("TowingId").GetInt32() > 0);
            Assert.Matches("^T" + DateTime.Now.ToString("yy") + "[0-9]{6}$", saved.GetProperty("TCN").GetString());
            Assert.Contains(saved.GetProperty("WreckerId").GetInt32(), new[] { 1, 2 });

            var read = Site.Get($"api/Dispatch/{dispatchId}?UserId=1").Json().EnumerateArray().Single();
            Assert.Equal("DSP101", read.GetProperty("Tag").GetString());
            Assert.Equal(saved.GetProperty("TCN").GetString(), read.GetProperty("Tcn").GetString());
            Assert.Equal(saved.GetProperty("TowingId").GetInt32(), read.GetProperty("TowingId").GetInt32());
            Assert.Equal(0, read.GetProperty("RotationalType").GetInt32());
            Assert.Equal("ACCIDENT", read.GetProperty("TowReason").GetString());
            Assert.Equal("lotclerk", read.GetProperty("UserName").GetString());
        }

        [Fact]
        public void AnUpdatedDispatchWhoseTowIsInTransportSendsCadNothingMore()
        {
            int dispatchId = NewDispatch("DSP106").GetProperty("StatusId").GetInt32();
            Assert.Equal("Success", NewDispatch("DSP106", dispatchId).GetProperty("Message").GetString());
            Assert.Equal(new[] { "NEWTOW", "RELOCTOW" }, Site.CadEvents("DSP106"));
        }

        [Fact]
        public void AMissingDispatchCannotBeUpdatedNorRead()
        {
            var saved = NewDispatch("DSP102", dispatchId: 999999);
            Assert.Equal("Failure", saved.GetProperty("Message").GetString());
            Assert.Equal(0, saved.GetProperty("StatusId").GetInt32());
            Assert.Equal(0, Site.Get("api/Dispatch/999999?UserId=1").Json().GetArrayLength());
        }

        [Fact]
        public void RejectionReasonsAreListed()
        {
            var reasons = Site.Get("api/Dispatch").Json().EnumerateArray().Select(e => e.GetProperty("Description").GetString());
            Assert.Contains("NO TRUCK AVAILABLE", reasons);
        }

        [Theory]
        [InlineData("GET", "api/Dispatch/GetDispatchTimings?dispatchId=1")]
        [InlineData("GET", "api/Dispatch/GetWreckerType")]
        [InlineData("GET", "api/Dispatch/GetTowedTo")]
        [InlineData("POST", "api/Dispatch/SaveDispatchStatus")]
        [InlineData("POST", "api/Request/SaveDispatchStatus")]
        [InlineData("POST", "api/Dispatch/SaveVehicleInfoDispatch")]
        public void SignedActionsRefuseRequestsWithoutCredentials(string method, string path)
        {
            var response = method == "GET" ? Site.Get(path) : Site.Send(HttpMethod.Post, path, new { });
            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public void AWrongPasswordIsNoSignIn()
        {
            Assert.Equal(HttpStatusCode.Unauthorized, Signed(HttpMethod.Get, "api/Dispatch/GetWreckerType", password: "tow#2026").StatusCode);
        }

        [Fact]
        public void StatusesSetTheDispatchTimings()
        {
            int dispatchId = NewDispatch("DSP103").GetProperty("StatusId").GetInt32();
            foreach (var (status, date) in new[] { (5, "2026-12-10 10:05"), (3, "2026-12-10 10:30") })
            {
                var set = Signed(HttpMethod.Post, "api/Dispatch/SaveDispatchStatus",
                    new { dispatchId, statusId = status, date, ModifiedBy = "1" }).Json();
                Assert.Equal("Success", set.GetProperty("ErrorMessage").GetString());
            }
            var timings = Signed(HttpMethod.Get, $"api/Dispatch/GetDispatchTimings?dispatchId={dispatchId}").Json().EnumerateArray().Single();
            Assert.Equal("12/10/2026 10:00", timings.GetProperty("RequestDate").GetString());
            Assert.Equal("12/10/2026 10:05", timings.GetProperty("AcceptedDate").GetString());
            Assert.Equal("12/10/2026 10:30", timings.GetProperty("ArrivalDate").GetString());
        }

        [Fact]
        public void AStatusWithABadDateFails()
        {
            int dispatchId = NewDispatch("DSP104").GetProperty("StatusId").GetInt32();
            var set = Signed(HttpMethod.Post, "api/Dispatch/SaveDispatchStatus",
                new { dispatchId, statusId = 3, date = "someday", ModifiedBy = "1" }).Json();
            Assert.Equal(-1, set.GetProperty("ErrorLine").GetInt32());
            Assert.Equal("Failure", set.GetProperty("ErrorMessage").GetString());
        }

        [Fact]
        public void WreckerTypesAndTowedToPlacesAreListed()
        {
            var types = Signed(HttpMethod.Get, "api/Dispatch/GetWreckerType").Json().EnumerateArray().Select(e => e.GetProperty("Description").GetString());
            Assert.Contains("HEAVY DUTY", types);
            var places = Signed(HttpMethod.Get, "api/Dispatch/GetTowedTo").Json().EnumerateArray().Select(e => e.GetProperty("Description").GetString());
            Assert.Contains("IMPOUND LOT", places);
        }

        [Fact]
        public void ATowCompanyAcceptsARequestByItsTcn()
        {
            var saved = NewDispatch("DSP105");
            var accepted = Signed(HttpMethod.Post, "api/Request/SaveDispatchStatus",
                new { TCN = saved.GetProperty("TCN").GetString(), Status = 5, ExternalId = "EXT-105" }).Json();
            Assert.Equal("5", accepted.GetProperty("Status").GetString());
            Assert.Equal("Success.", accepted.GetProperty("result").GetString());
            Assert.Equal(saved.GetProperty("WreckerId").GetInt32() == 1 ? "ACE TOWING" : "BEST WRECKERS", accepted.GetProperty("TowCompany").GetString());
            Assert.Equal("12 ELM ST", accepted.GetProperty("TowedFrom").GetString());
        }

        [Fact]
        public void ATowCompanyCannotAnswerAnUnknownTcn()
        {
            var answer = Signed(HttpMethod.Post, "api/Request/SaveDispatchStatus",
                new { TCN = "T00000000", Status = 6, RejectionReason = "NO TRUCK AVAILABLE" }).Json();
            Assert.Equal("0", answer.GetProperty("Status").GetString());
            Assert.NotEqual("Success.", answer.GetProperty("result").GetString());
        }

        [Fact]
        public void AnAgencySystemSendsANewTowAndItsStatusByRecord()
        {
            var tow = NewAgencyTow("AGY201");
            Assert.Equal("Success", tow.GetProperty("Result").GetString());
            Assert.True(tow.GetProperty("TowingId").GetInt32() > 0);
            Assert.Matches("^R" + DateTime.Now.ToString("yy") + "[0-9]{6}$", tow.GetProperty("DispatchRecordId").GetString());

            var status = Site.Send(HttpMethod.Post, "Dispatch/SaveDispatchStatusByRecord",
                new { RecordId = 0, StatusId = 3, Date = "2026-12-11T09:00:00", AgencyGuid = tow.GetProperty("AgencyGuid").GetString() });
            Assert.Equal(HttpStatusCode.OK, status.StatusCode);
            Assert.Equal("Success", status.Json().GetProperty("result").GetString());
        }

        [Fact]
        public void ANewTowWithAnUnknownStatusFails()
        {
            var tow = NewAgencyTow("AGY202", statusId: 99);
            Assert.Equal(-1, tow.GetProperty("TowingId").GetInt32());
            Assert.NotEqual("Success", tow.GetProperty("Result").GetString());
        }

        [Fact]
        public void TheStatusOfAnUnknownAgencyRecordFails()
        {
            var status = Site.Send(HttpMethod.Post, "Dispatch/SaveDispatchStatusByRecord",
                new { RecordId = 0, StatusId = 3, Date = "2026-12-11T09:00:00", AgencyGuid = "no-such-guid" });
            Assert.Equal(HttpStatusCode.InternalServerError, status.StatusCode);
            Assert.Equal("There was some error.", status.Json().GetString());
        }

        [Fact]
        public void VehicleDataIsAddedToAnAgencyDispatch()
        {
            string record = NewAgencyTow("AGY203").GetProperty("DispatchRecordId").GetString();
            var saved = Signed(HttpMethod.Post, "api/Dispatch/SaveVehicleInfoDispatch", new
            {
                RecordNum = record, LicensePlate = "AGY203", Vin = "4T1BF1FK5CU123456", State = "NY", Make = "TOYOTA",
                Model = "CAMRY", Year = 2012, TopColor = "BLACK", TowCompany = "BEST WRECKERS"
            });
            Assert.Equal(HttpStatusCode.OK, saved.StatusCode);
            Assert.Equal("Success", saved.Json().GetProperty("result").GetString());
        }

        [Fact]
        public void VehicleDataOfAnUnknownRecordFails()
        {
            var saved = Signed(HttpMethod.Post, "api/Dispatch/SaveVehicleInfoDispatch", new { RecordNum = "R00000000", LicensePlate = "X" });
            Assert.Equal(HttpStatusCode.InternalServerError, saved.StatusCode);
            Assert.Equal("-1", saved.Text());
        }

        static JsonElement NewTowCompanyTow(string plate, string year) =>
            Site.Send(HttpMethod.Post, "Dispatch/WTSaveNewTow", new
            {
                StorageStatusId = 2, LicensePlate = plate, StateName = "NY", Vin = "1FAHP3F20CL123456", Year = year,
                MakeName = "FORD", ModelName = "FOCUS", TopColorName = "RED", TowReasonName = "ABANDONED",
                TowCompanyName = "ACE TOWING", StorageLotName = "SOUTH LOT", TowedFromAddress = "77 BIRCH RD",
                VehicleTowedDateTime = "2026-12-12 07:45", VehicleReceivedDateTime = "2026-12-12 08:30", WTGUID = "wt-" + plate
            }).Json();

        [Fact]
        public void ATowCompanySystemSendsANewTow()
        {
            var tow = NewTowCompanyTow("WTC301", "2012");
            Assert.Equal("Success", tow.GetProperty("Result").GetString());
            Assert.True(tow.GetProperty("TowingId").GetInt32() > 0);
            Assert.Matches("^R" + DateTime.Now.ToString("yy") + "[0-9]{6}$", tow.GetProperty("RecordId").GetString());
        }

        [Fact]
        public void ATowCompanyTowWithABadYearFails()
        {
            var tow = NewTowCompanyTow("WTC302", "twenty12");
            Assert.Equal(-1, tow.GetProperty("TowingId").GetInt32());
            Assert.NotEqual("Success", tow.GetProperty("Result").GetString());
        }
    }
}
