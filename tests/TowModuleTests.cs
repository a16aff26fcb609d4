using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>
    /// Tows pushed by the Tow Module (api/TowModule, sent on to CAD through the BizTalk stand-in), tow
    /// companies, the wreckers of a user and their request notifications, zone rotations, agency
    /// communications and complaints. Rotations are saved in the SOUTH ZONE only (served by the SOUTH LOT,
    /// seed wreckers 601 and 602), whose dispatches no other test picks by rotation.
    /// </summary>
    public class TowModuleTests
    {
        static HttpResponseMessage Signed(HttpMethod method, string path, object body = null)
        {
            var request = new HttpRequestMessage(method, path);
            request.Headers.Authorization = new AuthenticationHeaderValue("Basic",
                Convert.ToBase64String(Encoding.UTF8.GetBytes("lotclerk:Tow#2026")));
            if (body != null)
                request.Content = new StringContent(JsonSerializer.Serialize(body), Encoding.UTF8, "application/json");
            return Site.Client.SendAsync(request).Result;
        }

        // A tow as the Tow Module pushes it, valid against the seed's lookups; one value can be changed.
        static Dictionary<string, string> Tow(string id, string field = null, string value = null)
        {
            var tow = new Dictionary<string, string>
            {
                ["Id"] = id, ["TowType"] = "Impound", ["TowTruckId"] = "TRUCK 7", ["TowReason"] = "ACC",
                ["Make"] = "FORD", ["Model"] = "F150", ["Color"] = "BLACK", ["Year"] = "2019",
                ["LicensePlate"] = "TM" + id, ["LicensePlateState"] = "NEW YORK", ["VIN"] = "1FTFW1ET5DFC0" + id,
                ["TowFromLocation"] = "44 HARBOR RD", ["TowTruckType"] = "FLATBED", ["TowTruckOperatorName"] = "Tom Mover",
                ["TowCompany"] = "ACE TOWING", ["ArrivalOnSceneDateTime"] = "2026-12-10 09:00"
            };
            if (field != null) tow[field] = value;
            return tow;
        }

        [Fact]
        public void APushedTowIsSavedSentToCadAndAnsweredWithItsTcn()
        {
            var response = Site.Send(HttpMethod.Post, "api/TowModule", Tow("6101"));
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            var body = response.Json();
            Assert.Equal(0, body.GetProperty("code").GetInt32());
            Assert.Matches("^T26[0-9]{6}$", body.GetProperty("TCN").GetString());
            // CAD got the reason's CAD reason and the truck's CAD unit (stand-in log, one line a request).
            Assert.Contains(File.ReadLines(Path.Combine(Site.MailFolder, "../biztalkcad.log")),
                line => line.Contains("tag TM6101 NEWTOW ACCIDENT TOW unit ACE07 "));
        }

        [Fact]
        public void APushedTowOfAReasonThatCadClosesAfterItsTransportIsClosedInCad()
        {
            var response = Site.Send(HttpMethod.Post, "api/TowModule", Tow("6104", "TowReason", "RLC"));
            Assert.Equal(HttpStatusCode.Created, response.StatusCode);
            Assert.Equal("Vehicle Received Successfully. Event Closed in CAD.", response.Json().GetProperty("response").GetString());
            Assert.Equal(new[] { "NEWTOW", "RELOCTOW", "CLOSETOW" }, Site.CadEvents("TM6104"));
        }

        [Fact]
        public void APushWithoutItsMandatoryFieldsIs400()
        {
            var tow = Tow("6102");
            tow.Remove("Color");
            tow.Remove("TowTruckType");
            var response = Site.Send(HttpMethod.Post, "api/TowModule", tow);
            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var body = response.Json();
            Assert.Equal(4001, body.GetProperty("code").GetInt32());
            Assert.Equal("Empty Mandatory Fields: Color,TowTruckType,", body.GetProperty("response").GetString());
        }

        [Theory]
        [InlineData("Id", "61O3", 4002)]
        [InlineData("LicensePlateState", "NY", 4003)]
        [InlineData("Make", "FORDX", 4009)]
        [InlineData("Model", "CAMRY", 4012)]
        [InlineData("TowReason", "XYZ", 4018)]
        [InlineData("TowTruckOperatorName", "Nobody Here", 4024)]
        [InlineData("ArrivalOnSceneDateTime", "yesterday", 4030)]
        [InlineData("TowCompany", "NO SUCH TOWING", 4036)]
        public void APushWithAValueNotInTheLookupsIs406WithItsCode(string field, string value, int code)
        {
            var response = Site.Send(HttpMethod.Post, "api/TowModule", Tow("6103", field, value));
            Assert.Equal(HttpStatusCode.NotAcceptable, response.StatusCode);
            var body = response.Json();
            Assert.Equal(code, body.GetProperty("code").GetInt32());
            Assert.Equal("", body.GetProperty("TCN").GetString());
        }

        [Fact]
        public void TheTemplateActionsAnswerAsWritten()
        {
            Assert.Equal(new[] { "value1", "value2" },
                Site.Get("api/TowModule").Json().EnumerateArray().Select(e => e.GetString()));
            Assert.Equal("value", Site.Get("api/TowModule/5").Json().GetString());
            Assert.Equal(HttpStatusCode.NoContent, Site.Send(HttpMethod.Put, "api/TowModule/5", "x").StatusCode);
            Assert.Equal(HttpStatusCode.NoContent, Site.Client.DeleteAsync("api/TowModule/5").Result.StatusCode);
        }

        [Fact]
        public void ATowCompanyIsAddedChangedAndListed()
        {
            var company = new Dictionary<string, object>
            {
                ["TowCompanyId"] = 0, ["TowCompanyName"] = "RIVERSIDE TOWING", ["CityLicAslNum"] = "ASL-61", ["CityLicAslExpMonth"] = "06",
                ["CityLicAslExpYear"] = "2027", ["StateLicAslNum"] = "TDLR-61", ["Address1"] = "8 RIVER RD", ["City"] = "EASTON",
                ["State"] = 1, ["Zip"] = "10001", ["Telephone"] = "555-0611", ["ContactName"] = "RITA RIVERS", ["NumOfUnits"] = 4
            };
            int id = Site.Send(HttpMethod.Post, "api/TowCompany", company).Json().GetInt32();
            Assert.True(id > 0);
            company["TowCompanyId"] = id;
            company["TowCompanyName"] = "RIVERSIDE TOWING AND RECOVERY";
            Assert.Equal(id, Site.Send(HttpMethod.Post, "api/TowCompany", company).Json().GetInt32());

            var listed = Site.Get("api/TowCompany").Json().EnumerateArray().Single(e => e.GetProperty("TowCompanyId").GetInt32() == id);
            Assert.Equal("RIVERSIDE TOWING AND RECOVERY", listed.GetProperty("TowCompanyName").GetString());
            Assert.Equal("ASL-61", listed.GetProperty("CityLicAslNum").GetString());
            Assert.Equal("TDLR-61", listed.GetProperty("StateLicAslNum").GetString());
            Assert.Equal("RITA RIVERS", listed.GetProperty("ContactName").GetString());
        }

        [Fact]
        public void ATowCompanyWithoutANameOrOfNoIdIsNotSaved()
        {
            Assert.Equal(-1, Site.Send(HttpMethod.Post, "api/TowCompany", new { TowCompanyId = 0, City = "EASTON" }).Json().GetInt32());
            Assert.Equal(0, Site.Send(HttpMethod.Post, "api/TowCompany", new { TowCompanyId = 999999, TowCompanyName = "GHOST TOWING" })
                .Json().GetInt32());
        }

        [Fact]
        public void AUsersWreckersAreTheCompanyTheyWorkFor()
        {
            var wreckers = Site.Get("api/Wreckers?UserId=601").Json().EnumerateArray().ToList();
            Assert.Equal("EAST TOWING", Assert.Single(wreckers).GetProperty("Wrecker_Name").GetString());
            Assert.Equal(0, Site.Get("api/Wreckers?UserId=999999").Json().GetArrayLength());
        }

        [Fact]
        public void ARequestAndItsNotesAreNotifiedUntilSeen()
        {
            // a dispatch given by hand to ACE TOWING, the lot clerk's (user 1) company
            int dispatchId = Site.Send(HttpMethod.Post, "api/Dispatch", new
            {
                DispatchId = 0, WreckerId = 1, RotationalType = -2, OperaterName = "J SMITH", Tow_Reason_Id = 1, Tag = "NTF611",
                State = 1, Vin = "1HGCM82633A006611", Year = 2018, Make = 1, Model = 1, Color = 1, Tow_From = "61 BAY ST",
                Storage_Lot = 1, UserId = 1, Operater_Id = 1, Comments = "GATE CODE 6611", officerName = "OFC BAY"
            }).Json().GetProperty("StatusId").GetInt32();
            JsonElement Notification() => Signed(HttpMethod.Get, "api/Wreckers/GetWreckerNotification?UserId=1").Json()
                .EnumerateArray().Single(e => e.GetProperty("DispatchId").GetInt32() == dispatchId);

            var before = Notification();
            Assert.True(before.GetProperty("ShowNotification").GetBoolean());
            Assert.Equal("GATE CODE 6611", before.GetProperty("SNote").GetString());
            Assert.Equal("ACE TOWING", before.GetProperty("TowCompany").GetString());

            var seen = new { RequestDetaiId = dispatchId, UserId = 1 };
            Assert.Equal(HttpStatusCode.NoContent, Signed(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", seen).StatusCode);
            Assert.False(Notification().GetProperty("ShowNotification").GetBoolean());
            Assert.Equal("GATE CODE 6611", Notification().GetProperty("SNote").GetString());
            Assert.Equal(HttpStatusCode.NoContent, Signed(HttpMethod.Post, "api/Wrecker/UpdateNotesNotification", seen).StatusCode);
            Assert.Equal(JsonValueKind.Null, Notification().GetProperty("SNote").ValueKind);
        }

        [Fact]
        public void NotificationsNeedSignInAsTheirUserAndAnExistingRequest()
        {
            var seen = new { RequestDetaiId = 1, UserId = 1 };
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Get("api/Wreckers/GetWreckerNotification?UserId=1").StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", seen).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Send(HttpMethod.Post, "api/Wrecker/UpdateNotesNotification", seen).StatusCode);
            // the lot clerk (user 1) can't read or mark those of user 601
            var seenByOther = new { RequestDetaiId = 1, UserId = 601 };
            Assert.Equal(HttpStatusCode.Forbidden, Signed(HttpMethod.Get, "api/Wreckers/GetWreckerNotification?UserId=601").StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Signed(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", seenByOther).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Signed(HttpMethod.Post, "api/Wrecker/UpdateNotesNotification", seenByOther).StatusCode);
            Assert.Equal(HttpStatusCode.InternalServerError,
                Signed(HttpMethod.Post, "api/Wrecker/UpdateRequestNotification", new { RequestDetaiId = 999999, UserId = 1 }).StatusCode);
        }

        [Fact]
        public void ASavedRotationIsListedAndGivesTheZonesDispatchesTheirWrecker()
        {
            object Entry(int wreckerId, bool inRotation) => new
            {
                ZoneId = 2, UserId = 1, IsRegular = 1, EffectiveDate = "2026-01-02T00:00:00", WreckerId = wreckerId,
                Status = inRotation, RotDays = 7
            };
            int rrId = Site.Send(HttpMethod.Post, "api/TowRotation",
                new[] { Entry(602, true), Entry(1, false), Entry(601, true) }).Json().GetInt32();
            Assert.True(rrId > 0);

            var dates = Site.Get("api/TowRotation?WreckerType=1&ZoneId=2").Json().EnumerateArray()
                .Single(e => e.GetProperty("RRId").GetInt32() == rrId);
            Assert.Equal("01/02/2026", dates.GetProperty("EffectiveDate").GetString());
            Assert.Equal(1, dates.GetProperty("EffId").GetInt32());

            var wreckers = Site.Get($"api/TowRotation?WreckerType=1&ZoneId=2&RRId={rrId}&Mode=0").Json().EnumerateArray().ToList();
            Assert.Equal(new[] { 602, 601 }, wreckers.Select(e => e.GetProperty("WreckerId").GetInt32()));
            Assert.Equal(new[] { 1, 2 }, wreckers.Select(e => e.GetProperty("RotationOrder").GetInt32()));
            Assert.All(wreckers, e => Assert.True(e.GetProperty("Status").GetBoolean()));

            // a dispatch to the south lot takes the first wrecker of the rotation
            var dispatch = Site.Send(HttpMethod.Post, "api/Dispatch", new
            {
                DispatchId = 0, WreckerId = 0, RotationalType = 0, OperaterName = "J SMITH", Tow_Reason_Id = 1, Tag = "ROT612",
                State = 1, Vin = "1HGCM82633A006612", Year = 2018, Make = 1, Model = 1, Color = 1, Tow_From = "62 BAY ST",
                Storage_Lot = 2, UserId = 1, Operater_Id = 1
            }).Json();
            Assert.Equal(602, dispatch.GetProperty("WreckerId").GetInt32());
        }

        [Fact]
        public void ARotationOfNoWreckerIsNotSaved()
        {
            Assert.Equal(0, Site.Send(HttpMethod.Post, "api/TowRotation", new[]
            {
                new { ZoneId = 2, UserId = 1, IsRegular = 0, EffectiveDate = "2026-01-03T00:00:00", WreckerId = 601, Status = false, RotDays = 7 }
            }).Json().GetInt32());
        }

        [Fact]
        public void ZonesAndAUsersPageControlsAreListed()
        {
            Assert.Contains("SOUTH ZONE", Site.Get("api/TowRotation").Json().EnumerateArray().Select(e => e.GetProperty("ZoneName").GetString()));
            var controls = Site.Get("api/TowRotation?PageId=41&UserId=1").Json().EnumerateArray().ToList();
            Assert.Equal(new[] { 1, 2 }, controls.Select(e => e.GetProperty("Control_Id").GetInt32()));
            Assert.Equal(new[] { true, false }, controls.Select(e => e.GetProperty("View_Hide").GetBoolean()));
        }

        [Fact]
        public void ACommunicationWithTheAgencyOfADispatchIsLogged()
        {
            string agencyGuid = Site.Send(HttpMethod.Post, "Dispatch/SaveNewTow", new
            {
                TowCompanyRecordId = "TC-COM613", DispatchStatusId = 1, TowCompanyName = "ACE TOWING", TowReasonName = "ACCIDENT",
                TowedFromLocation = "63 BAY ST", ImpoundLotName = "NORTH LOT", LicensePlate = "COM613", AgencyName = "CITY PD"
            }).Json().GetProperty("AgencyGuid").GetString();
            var response = Site.Send(HttpMethod.Post, "Communication/SaveAgencyCommunication", new
            {
                AgencyGuid = agencyGuid, communicationType = "PHONE", communicationDate = "2026-12-11", communicationTime = "14:30",
                receivedBy = "SGT DIAZ", comment = "Owner asked for release hours", actiontaken = "Told the hours",
                communicationStatus = "CLOSED", createdBy = "lotclerk", subject = "Release hours", screen = "Dispatch"
            });
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("Success", response.Json().GetProperty("result").GetString());
        }

        [Theory]
        [InlineData("no-such-guid", "2026-12-11")]
        [InlineData(null, "11th of December")]
        public void ACommunicationOfNoDispatchOrOfAWrongDateIsAnError(string agencyGuid, string date)
        {
            agencyGuid ??= Site.Send(HttpMethod.Post, "Dispatch/SaveNewTow", new
            {
                TowCompanyRecordId = "TC-COM614", DispatchStatusId = 1, TowCompanyName = "ACE TOWING", LicensePlate = "COM614"
            }).Json().GetProperty("AgencyGuid").GetString();
            var response = Site.Send(HttpMethod.Post, "Communication/SaveAgencyCommunication", new
            {
                AgencyGuid = agencyGuid, communicationType = "PHONE", communicationDate = date, communicationTime = "14:30"
            });
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal("There was some error.", response.Json().GetString());
        }

        [Fact]
        public void AComplaintIsSavedAndMailedToTheCitizen()
        {
            var response = Site.Send(HttpMethod.Post, "api/complaint/SaveComplaintDetails", new
            {
                complaintid = 0, Complaint_Type_Id = 1, Name = "Carla Compton", Email = "carla.compton@example.com", Phone = "555-0615",
                ComplaintDate = "2026-12-11", Description = "A scratch on the rear door after the tow"
            });
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.True(response.Json().GetProperty("Id").GetInt32() > 0);

            string mail = Directory.GetFiles(Site.MailFolder, "*.txt").Select(File.ReadAllText)
                .Single(m => m.Contains("To: Carla Compton <carla.compton@example.com>"));
            Assert.Contains("Subject: FindMyTowedCar", mail);
            Assert.Contains("Dear Carla Compton,", mail);
        }

        [Fact]
        public void ChangingAComplaintThatDoesNotExistFails()
        {
            var response = Site.Send(HttpMethod.Post, "api/complaint/SaveComplaintDetails", new
            {
                complaintid = 999999, Complaint_Type_Id = 1, Name = "Nobody", Email = "nobody@example.com", Description = "-"
            });
            Assert.Equal(HttpStatusCode.InternalServerError, response.StatusCode);
            Assert.Equal(-1, response.Json().GetInt32());
        }
    }
}
