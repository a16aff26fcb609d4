using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>
    /// Auctions (api/Auction/..., [Authorize], Basic credentials of the seed user), auction dates and auction
    /// schedules. Each test puts its own seed tows (7001-7012) on auctions of its own dates, made by
    /// api/AuctionSchedule.
    /// </summary>
    public class AuctionTests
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

        static JsonElement[] List(HttpResponseMessage response) => response.Json().EnumerateArray().ToArray();

        static void AssertStatus(JsonElement status, int statusId, string message)
        {
            Assert.Equal(message, status.GetProperty("Message").GetString());
            Assert.Equal(statusId, status.GetProperty("StatusId").GetInt32());
        }

        static int? AuctionOn(string date) => List(Site.Get("api/AuctionDates"))
            .Where(a => a.GetProperty("AuctionDate").GetString() == date)
            .Select(a => (int?)a.GetProperty("AuctionId").GetInt32()).SingleOrDefault();

        // Puts the tows on the open auction of the date (MM/DD/YYYY), made for them, and answers its id.
        static int Schedule(string date, params int[] tows)
        {
            AssertStatus(Site.Send(HttpMethod.Post, "api/AuctionSchedule", tows.Select(t => new
            {
                AuctionId = 0, TowingId = t, AuctionDate = date, SaleNum = "S" + t, UserId = 1, ConditionId = 1
            }).ToList()).Json(), 1, "Success");
            return AuctionOn(date).Value;
        }

        static JsonElement TowAuction(int towingId) => List(Site.Get($"api/AuctionSchedule?TowingId={towingId}")).Single();

        static JsonElement Bid(int auctionId, int towingId, string licence, decimal amount) =>
            Signed(HttpMethod.Post, "api/Auction/SaveAuctionBidder", new
            {
                schedule_Id = auctionId, towing_Id = towingId, first_Name = "ANN", last_Name = "BUYER", city = "ALBANY",
                state = "NY", zip = "12207", driver_License = licence, phone_Number = "555-0170", address = "1 STATE ST",
                emailAddress = "ann.buyer@example.com", created_By = 1, bid_Amount = amount
            }).Json();

        [Fact]
        public void TowsPutOnAnAuctionAreListedByLotWithTheirAuctionDetail()
        {
            int salvage = List(Site.Get("api/AuctionSchedule")).Single(c => c.GetProperty("Name").GetString() == "SALVAGE")
                .GetProperty("Id").GetInt32();
            AssertStatus(Site.Send(HttpMethod.Post, "api/AuctionSchedule", new[]
            {
                new { AuctionId = 0, TowingId = 7001, AuctionDate = "03/01/2027", SaleNum = "S7001", UserId = 1, ConditionId = salvage },
                new { AuctionId = 0, TowingId = 7002, AuctionDate = "03/01/2027", SaleNum = "S7002", UserId = 1, ConditionId = 1 }
            }).Json(), 1, "Success");
            int auctionId = AuctionOn("03/01/2027").Value;

            var inNorthLot = List(Site.Get($"api/AuctionSchedule?AuctionId={auctionId}&StorageIds=1")).Single();
            Assert.Equal(7001, inNorthLot.GetProperty("TowingId").GetInt32());
            Assert.Equal("S7001", inNorthLot.GetProperty("SaleNum").GetString());
            Assert.Equal("A1-70", inNorthLot.GetProperty("SpaceName").GetString());
            Assert.Equal(salvage, inNorthLot.GetProperty("ConditionId").GetInt32());
            Assert.Equal(2, List(Site.Get($"api/AuctionSchedule?AuctionId={auctionId}&StorageIds=1,2")).Length);

            var detail = TowAuction(7001);
            Assert.Equal(auctionId, detail.GetProperty("Schedule_Id").GetInt32());
            Assert.Equal("03/01/2027", detail.GetProperty("Auction_Date").GetString());
            Assert.Equal(4, detail.GetProperty("Storage_Status").GetInt32());
            Assert.True(detail.GetProperty("IsSalvage").GetBoolean());
        }

        [Fact]
        public void TheAdvertisementDateIsSetOnTheAuctionsVehiclesOfALot()
        {
            int auctionId = Schedule("03/02/2027", 7003);
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/SaveAuctionAdvDate",
                new { scheduleId = auctionId, advDate = "02/20/2027", storageId = "1" }).Json(), 1, "Success");
            var vehicle = List(Signed(HttpMethod.Get, $"api/Auction/SelectAuctionDetails?schedule_Id={auctionId}&storageId=1")).Single();
            Assert.Equal(7003, vehicle.GetProperty("Towing_Id").GetInt32());
            Assert.Equal("02/20/2027", vehicle.GetProperty("Advertisement_Date").GetString());
        }

        [Fact]
        public void ABidderAndBidAreSavedFoundByLicenceAndShownOnTheAuction()
        {
            int auctionId = Schedule("03/03/2027", 7004);
            AssertStatus(Bid(auctionId, 7004, "D7004-NY", 1500.50m), 1, "Success");

            var bidder = List(Signed(HttpMethod.Get, "api/Auction/CheckBidderExists?driver_License=D7004-NY")).Single();
            Assert.Equal("BUYER", bidder.GetProperty("Last_Name").GetString());
            Assert.Equal("ann.buyer@example.com", bidder.GetProperty("EmailAddress").GetString());
            Assert.Equal("0", bidder.GetProperty("Is_Blocked").GetString());

            var vehicle = List(Signed(HttpMethod.Get, $"api/Auction/SelectAuctionDetails?schedule_Id={auctionId}&storageId=")).Single();
            Assert.Equal(bidder.GetProperty("Bidder_Id").GetInt32(), vehicle.GetProperty("Bidder_Id").GetInt32());
            Assert.Equal("ANN BUYER", vehicle.GetProperty("Bidder_Name").GetString());
            Assert.Equal(1500.50m, vehicle.GetProperty("Bid_Amount").GetDecimal());
            Assert.Equal(5, vehicle.GetProperty("Storage_Status_Id").GetInt32());

            var detail = TowAuction(7004);
            Assert.Equal("D7004-NY", detail.GetProperty("RT_DL_No").GetString());
            Assert.Equal("NY", detail.GetProperty("StateCode").GetString());
        }

        [Fact]
        public void ClosingAnAuctionSellsTheTowsWithABidAndReturnsTheOthers()
        {
            int auctionId = Schedule("03/04/2027", 7005, 7006);
            AssertStatus(Bid(auctionId, 7005, "D7005-NY", 900m), 1, "Success");

            AssertStatus(Signed(HttpMethod.Post, $"api/Auction/CloseAuction?auction_Id={auctionId}").Json(), 1, "Success");
            Assert.Null(AuctionOn("03/04/2027"));
            var sold = TowAuction(7005);
            Assert.Equal(900m, sold.GetProperty("Sale_Price").GetDecimal());
            Assert.Equal(5, sold.GetProperty("Storage_Status").GetInt32());
            Assert.Equal(2, TowAuction(7006).GetProperty("Storage_Status").GetInt32());

            AssertStatus(Signed(HttpMethod.Post, $"api/Auction/CloseAuction?auction_Id={auctionId}").Json(), 0, "Auction is already closed");
        }

        [Fact]
        public void ARevertedSaleGoesOnTheNextAuction()
        {
            int auctionId = Schedule("03/05/2027", 7007);
            int nextId = Schedule("03/06/2027", 7008);
            var bid = Bid(auctionId, 7007, "D7007-NY", 700m);
            int reasonId = List(Signed(HttpMethod.Get, "api/Auction/RevertReasonList"))
                .Single(r => r.GetProperty("Reason_Desc").GetString() == "BUYER DID NOT PAY").GetProperty("Reason_Id").GetInt32();
            Assert.Contains(List(Signed(HttpMethod.Get, "api/Auction/GetRevertAuctionDates?auctionDate=03/05/2027")),
                a => a.GetProperty("Auction_Id").GetInt32() == nextId && a.GetProperty("Auction_Date").GetString() == "03/06/2027");

            var reverted = Signed(HttpMethod.Post, "api/Auction/RescheduleAuction", new
            {
                towing_Id = 7007, schedule_Id = auctionId, reason_Id = reasonId, created_By = 1, reason = "no payment in 3 days",
                nextSchedule_Id = nextId
            }).Json();
            Assert.Equal("Success", reverted.GetProperty("Message").GetString());
            Assert.True(reverted.GetProperty("StatusId").GetInt32() > 0);

            var detail = TowAuction(7007);
            Assert.Equal(nextId, detail.GetProperty("Schedule_Id").GetInt32());
            Assert.Equal(JsonValueKind.Null, detail.GetProperty("Bidder_Id").ValueKind);
            Assert.Equal(4, detail.GetProperty("Storage_Status").GetInt32());
        }

        [Fact]
        public void AMovedTowIsListedOnTheOtherAuction()
        {
            int auctionId = Schedule("03/07/2027", 7009);
            int nextId = Schedule("03/08/2027", 7010);
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/MoveVehicle",
                new { towing_Id = 7009, schedule_Id = auctionId, created_By = 1, nextSchedule_Id = nextId }).Json(), 1, "Success");

            Assert.Equal(new[] { 7009, 7010 }, List(Site.Get($"api/AuctionSchedule?AuctionId={nextId}&StorageIds="))
                .Select(t => t.GetProperty("TowingId").GetInt32()).OrderBy(t => t));
            Assert.Equal("No Record Found", List(Site.Get($"api/AuctionSchedule?AuctionId={auctionId}&StorageIds=")).Single()
                .GetProperty("SaleNum").GetString());
        }

        [Fact]
        public void AuctionActionsNeedCredentials() =>
            Assert.Equal(HttpStatusCode.Unauthorized, Site.Get("api/Auction/RevertReasonList").StatusCode);

        [Fact]
        public void AuctionScheduleAnswersWrongInputAndMissingRows()
        {
            var noAuction = List(Site.Get("api/AuctionSchedule?AuctionId=&StorageIds=1")).Single();
            Assert.Equal(-2, noAuction.GetProperty("TowingId").GetInt32());
            Assert.Equal("Failure: Wrong input Format.", noAuction.GetProperty("SaleNum").GetString());
            Assert.Equal("No Record Found", List(Site.Get("api/AuctionSchedule?AuctionId=999999&StorageIds=")).Single()
                .GetProperty("SaleNum").GetString());
            Assert.Equal(-2, TowAuction(999999).GetProperty("Towing_Id").GetInt32());

            AssertStatus(Site.Send(HttpMethod.Post, "api/AuctionSchedule", new object[0]).Json(), 0, "Failure: Wrong input Format.");
            var unknownTow = Site.Send(HttpMethod.Post, "api/AuctionSchedule", new[]
                { new { AuctionId = 0, TowingId = 999999, AuctionDate = "03/10/2027", SaleNum = "S0", UserId = 1, ConditionId = 1 } }).Json();
            Assert.Equal(0, unknownTow.GetProperty("StatusId").GetInt32());
            Assert.StartsWith("Database Error", unknownTow.GetProperty("Message").GetString());
        }

        [Fact]
        public void AuctionProceduresAnswerTheirFailures()
        {
            int auctionId = Schedule("03/09/2027", 7011);
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/SaveAuctionAdvDate",
                new { scheduleId = auctionId, advDate = "next week", storageId = "" }).Json(), 0, "Invalid advertisement date");
            AssertStatus(Bid(auctionId, 7012, "D7012-NY", 100m), 0, "Vehicle is not on this auction");
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/MoveVehicle",
                new { towing_Id = 7011, schedule_Id = auctionId, created_By = 1, nextSchedule_Id = 999999 }).Json(), 0, "Next auction is not open");
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/CloseAuction?auction_Id=").Json(), 0, "Auction not found");
            // lots are given by id: a lot name is an error, not an auction without vehicles
            Assert.Equal(HttpStatusCode.InternalServerError,
                Signed(HttpMethod.Get, $"api/Auction/SelectAuctionDetails?schedule_Id={auctionId}&storageId=NORTH").StatusCode);
            // an unsold tow has no sale to take back: AId 0, and the code's message stays "Success"
            AssertStatus(Signed(HttpMethod.Post, "api/Auction/RescheduleAuction",
                new { towing_Id = 7011, schedule_Id = auctionId, reason_Id = 1, created_By = 1 }).Json(), 0, "Success");
        }
    }
}
