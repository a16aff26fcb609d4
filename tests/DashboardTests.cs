using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>The dashboard's tests run alone, so that only their own rows move the counts.</summary>
    [CollectionDefinition("Dashboard", DisableParallelization = true)]
    public class DashboardCollection { }

    /// <summary>
    /// The dashboard summaries (routes without "api/"): each test reads the counts, stores a few rows with
    /// known dates and reasons through the routes that make them, and checks that the counts moved by
    /// exactly those rows. Dates are now and a year ago, so the tests hold on any day.
    /// </summary>
    [Collection("Dashboard")]
    public class DashboardTests
    {
        static readonly DateTime Now = DateTime.Now;
        static readonly DateTime YearAgo = Now.AddYears(-1);
        static readonly string Month = Now.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture) + "Count";

        static JsonElement Read(string route)
        {
            var response = Site.Get(route);
            Assert.True(response.IsSuccessStatusCode, route + ": " + response.Text());
            return response.Json();
        }

        // The moves of a one-row summary's counts.
        static Dictionary<string, int> Delta(JsonElement before, JsonElement after) =>
            after.EnumerateObject().ToDictionary(p => p.Name, p => p.Value.GetInt32() - before.GetProperty(p.Name).GetInt32());

        // A list summary's count of each group (TowReason, Section, FeeType), and its total, repeated on each row.
        static int Group(JsonElement list, string key, string name, string count) =>
            list.EnumerateArray().Where(e => e.GetProperty(key).GetString() == name).Select(e => e.GetProperty(count).GetInt32()).SingleOrDefault();
        static int Total(JsonElement list, string total) =>
            list.EnumerateArray().Select(e => e.GetProperty(total).GetInt32()).Distinct().SingleOrDefault();

        static void Moved(Dictionary<string, int> delta, params (string Name, int By)[] moved)
        {
            foreach (var (name, by) in delta.Select(d => (d.Key, d.Value)))
                Assert.True((moved.Where(m => m.Name == name).Select(m => m.By).SingleOrDefault()) == by, $"{name} moved by {by}");
        }

        // A dispatch to the north lot (it makes its tow, towed at the request date).
        static JsonElement NewDispatch(string tag, int reasonId, DateTime requested)
        {
            var saved = Site.Send(HttpMethod.Post, "api/Dispatch", new
            {
                DispatchId = 0, WreckerId = 0, RotationalType = 0, OperaterName = "J SMITH", Tow_Reason_Id = reasonId,
                Tag = tag, State = 1, Vin = "1HGCM82633A00" + tag.Substring(tag.Length - 4), Year = 2019, Make = 1, Model = 2,
                Color = 2, Tow_From = "12 ELM ST", Storage_Lot = 1, UserId = 1, Operater_Id = 1, wreckerypeId = 1, towToId = 1,
                requestDateTime = requested.ToString("yyyy-MM-ddTHH:mm:ss")
            }).Json();
            Assert.Equal("Success", saved.GetProperty("Message").GetString());
            return saved;
        }

        static void RecentYearMoves(JsonElement before, JsonElement after, string total, int current, int previous)
        {
            Assert.Equal(Now.Year, after.GetProperty("CurrentYear").GetInt32());
            Assert.Equal(Now.Year - 4, after.GetProperty("PreviousFourYear").GetInt32());
            Moved(Delta(before, after), (total, current + previous), ("CurrentYearCount", current), ("PreviousYearCount", previous));
        }

        [Fact]
        public void DispatchCountsMoveByTheNewDispatches()
        {
            var details = Read("GetDispatchDetails");
            var months = Read("GetDispatchSummaryMonthWise");
            var years = Read("GetDispatchSummaryRecentYear");
            var reasons = Read("GetDispatchSummaryTowReasonWise");

            NewDispatch("DSB1001", 2, Now);
            NewDispatch("DSB1002", 3, YearAgo);

            Moved(Delta(details, Read("GetDispatchDetails")), ("TotalDispatchCount", 2), ("TotalDispatchYearCount", 1),
                ("TotalDispatchMonthCount", 1), ("TotalDispatchDayCount", 1));
            Moved(Delta(months, Read("GetDispatchSummaryMonthWise")), ("TotalDispatchYearCount", 1), (Month, 1));
            RecentYearMoves(years, Read("GetDispatchSummaryRecentYear"), "TotalDispatchYearCount", 1, 1);
            var after = Read("GetDispatchSummaryTowReasonWise");
            Assert.Equal(1, Group(after, "TowReason", "ABANDONED", "TowReasonCount") - Group(reasons, "TowReason", "ABANDONED", "TowReasonCount"));
            Assert.Equal(1, Group(after, "TowReason", "ILLEGALLY PARKED", "TowReasonCount") - Group(reasons, "TowReason", "ILLEGALLY PARKED", "TowReasonCount"));
            Assert.Equal(0, Group(after, "TowReason", "ACCIDENT", "TowReasonCount") - Group(reasons, "TowReason", "ACCIDENT", "TowReasonCount"));
            Assert.Equal(2, Total(after, "TotalDispatches") - Total(reasons, "TotalDispatches"));
        }

        [Fact]
        public void TowingCountsMoveByTheNewTows()
        {
            var details = Read("GetTowingDetails");

            NewDispatch("DSB2001", 1, Now);
            NewDispatch("DSB2002", 1, Now.AddMonths(-1));
            NewDispatch("DSB2003", 1, YearAgo);

            bool monthAgoThisYear = Now.AddMonths(-1).Year == Now.Year;
            Moved(Delta(details, Read("GetTowingDetails")), ("TotalTowingCount", 3), ("TotalTowingYearCount", monthAgoThisYear ? 2 : 1),
                ("TotalTowingMonthCount", 1), ("TotalTowingDayCount", 1));
        }

        [Fact]
        public void ReleasedCountsMoveByTheNewReleases()
        {
            var details = Read("GetReleasedDetails");
            var months = Read("GetReleasedSummaryMonthWise");
            var years = Read("GetReleasedSummaryRecentYear");
            var reasons = Read("GetReleasedSummaryTowReasonWise");

            // One tow released with a payment today, one released from impound a year ago.
            int today = NewDispatch("DSB3001", 2, Now.AddDays(-3)).GetProperty("TowingId").GetInt32();
            int yearAgo = NewDispatch("DSB3002", 1, YearAgo.AddDays(-3)).GetProperty("TowingId").GetInt32();
            Assert.Equal("Success", Site.Send(HttpMethod.Post, "api/ReleasePaymentInfo", new
            {
                TowingId = today, ReleasedBy = "lotclerk", ReleasedDate = Now.ToString("MM/dd/yyyy"), ReleasedTime = Now.ToString("HH:mm"),
                ReleasedTo = "JANE ROE", OwnerFirstName = "JANE", ActionTaken = "RELEASED TO OWNER",
                PaymentStruct = new[] { new { PaymentId = 0, TowingId = today, PayeeType = 1, PayeeId = 0, OtherPayee = (string)null,
                                              PaymentTypeId = 1, PaymentAmount = 160.0, CreatedBy = 1 } }
            }).Json().GetProperty("Message").GetString());
            Assert.Equal("Success", Site.Send(HttpMethod.Post, "api/ImpoundRelease",
                new { TowingId = yearAgo, DriverMode = "DRIVER", ImpReleaseDate = YearAgo.ToString("MM/dd/yyyy HH:mm"), UserId = 1 })
                .Json().GetProperty("Message").GetString());

            Moved(Delta(details, Read("GetReleasedDetails")), ("TotalReleasedCount", 2), ("TotalReleasedYearCount", 1),
                ("TotalReleasedMonthCount", 1), ("TotalReleasedDayCount", 1));
            Moved(Delta(months, Read("GetReleasedSummaryMonthWise")), ("TotalReleasedYearCount", 1), (Month, 1));
            RecentYearMoves(years, Read("GetReleasedSummaryRecentYear"), "TotalReleasedRecentYearsCount", 1, 1);
            var after = Read("GetReleasedSummaryTowReasonWise");
            Assert.Equal(1, Group(after, "TowReason", "ABANDONED", "TowReasonCount") - Group(reasons, "TowReason", "ABANDONED", "TowReasonCount"));
            Assert.Equal(1, Group(after, "TowReason", "ACCIDENT", "TowReasonCount") - Group(reasons, "TowReason", "ACCIDENT", "TowReasonCount"));
            Assert.Equal(2, Total(after, "TotalReleased") - Total(reasons, "TotalReleased"));
        }

        [Fact]
        public void ReceivedCountsMoveByTheNewReceivedTows()
        {
            var months = Read("GetReceivedSummaryMonthWise");
            var years = Read("GetReceivedSummaryRecentYear");
            var reasons = Read("GetReceivedSummaryTowReasonWise");
            var sections = Read("GetReceivedSummarySectionWise");

            // Two tows a tow company's system sends as received, today and a year ago; today's is parked in
            // the south lot's section A (space 1001, kept free for this test).
            int NewReceivedTow(string plate, DateTime received) => Site.Send(HttpMethod.Post, "Dispatch/WTSaveNewTow", new
            {
                StorageStatusId = 2, LicensePlate = plate, StateName = "NY", Vin = "1FAHP3F20CL12" + plate.Substring(3), Year = "2015",
                MakeName = "FORD", ModelName = "FOCUS", TopColorName = "RED", TowReasonName = "ILLEGALLY PARKED",
                TowCompanyName = "ACE TOWING", StorageLotName = "SOUTH LOT", TowedFromAddress = "77 BIRCH RD",
                VehicleTowedDateTime = received.AddHours(-1).ToString("yyyy-MM-dd HH:mm"),
                VehicleReceivedDateTime = received.ToString("yyyy-MM-dd HH:mm"), WTGUID = "wt-" + plate
            }).Json().GetProperty("TowingId").GetInt32();
            int today = NewReceivedTow("DSB4001", Now);
            Assert.True(NewReceivedTow("DSB4002", YearAgo) > 0);
            var parked = Site.Send(HttpMethod.Post, "api/CurrentStorageLoc", new { Towing_Id = today, Space_Id = 1001 }).Json();
            Assert.Equal("A9-01", parked.GetProperty("Space").GetString());

            Moved(Delta(months, Read("GetReceivedSummaryMonthWise")), ("TotalReceivedYearCount", 1), (Month, 1));
            RecentYearMoves(years, Read("GetReceivedSummaryRecentYear"), "TotalReceivedRecentYearsCount", 1, 1);
            var after = Read("GetReceivedSummaryTowReasonWise");
            Assert.Equal(2, Group(after, "TowReason", "ILLEGALLY PARKED", "TowReasonCount") - Group(reasons, "TowReason", "ILLEGALLY PARKED", "TowReasonCount"));
            Assert.Equal(2, Total(after, "TotalReceived") - Total(reasons, "TotalReceived"));
            var sectionsAfter = Read("GetReceivedSummarySectionWise");
            Assert.Equal(1, Group(sectionsAfter, "Section", "SOUTH LOT - A", "TowSectionCount") - Group(sections, "Section", "SOUTH LOT - A", "TowSectionCount"));
            Assert.Equal(0, Group(sectionsAfter, "Section", "NORTH LOT - B", "TowSectionCount") - Group(sections, "Section", "NORTH LOT - B", "TowSectionCount"));
            Assert.Equal(2, Total(sectionsAfter, "TotalReceivedCount") - Total(sections, "TotalReceivedCount"));
        }

        [Fact]
        public void FeeCountsAndAmountsMoveByTheNewFeeLines()
        {
            var months = Read("GetFeesSummaryMonthWise");
            var years = Read("GetFeesSummaryRecentYear");
            var types = Read("GetFeesSummaryFeeTypeWise");

            int towingId = NewDispatch("DSB5001", 1, Now).GetProperty("TowingId").GetInt32();
            object Line(int chargeId, decimal total) => new
            {
                Description = (string)null, Towing_Id = towingId, Rate = total, Quantity = "1", Amount = total, Tax = 0m,
                Total = total, Actual_Id = 0, Modified_By = 1, Charge_Id = chargeId, Admin_Fees = 0m
            };
            Assert.Equal("Success", Site.Send(HttpMethod.Post, "api/Rates", new[] { Line(1, 125.50m), Line(2, 70m) })
                .Json().GetProperty("Message").GetString());

            Moved(Delta(months, Read("GetFeesSummaryMonthWise")), ("TotalFeesYearCount", 2), (Month, 2));
            RecentYearMoves(years, Read("GetFeesSummaryRecentYear"), "TotalFeesRecentYearsCount", 2, 0);
            var after = Read("GetFeesSummaryFeeTypeWise");
            decimal Amount(JsonElement list, string type) =>
                list.EnumerateArray().Where(e => e.GetProperty("FeeType").GetString() == type).Select(e => e.GetProperty("Amount").GetDecimal()).SingleOrDefault();
            Assert.Equal(125.50m, Amount(after, "TOW FEE") - Amount(types, "TOW FEE"));
            Assert.Equal(70m, Amount(after, "STORAGE FEE") - Amount(types, "STORAGE FEE"));
            Assert.Equal(0m, Amount(after, "ADMIN FEE") - Amount(types, "ADMIN FEE"));
            Assert.Equal(2, Total(after, "TotalFeesCount") - Total(types, "TotalFeesCount"));
        }

        [Fact]
        public void AuctionedCountsAndAmountsMoveByTheNewSales()
        {
            var amounts = Read("GetAuctionFeesDetails");
            var months = Read("GetAuctionedSummaryMonthWise");
            var years = Read("GetAuctionedSummaryRecentYear");
            var reasons = Read("GetAuctionedSummaryTowReasonWise");

            // Three tows on auctions of today and of a year ago; two of them sold (a bid saved), one not.
            int Scheduled(string tag, int reasonId, DateTime auction)
            {
                int towingId = NewDispatch(tag, reasonId, auction.AddDays(-40)).GetProperty("TowingId").GetInt32();
                var saved = Site.Send(HttpMethod.Post, "api/AuctionSchedule", new[]
                {
                    new { AuctionId = 0, TowingId = towingId, AuctionDate = auction.ToString("MM/dd/yyyy"), SaleNum = "S" + tag, UserId = 1, ConditionId = 1 }
                }).Json();
                Assert.Equal("Success", saved.GetProperty("Message").GetString());
                return towingId;
            }
            void Sold(int towingId, decimal amount)
            {
                int auctionId = Site.Get($"api/AuctionSchedule?TowingId={towingId}").Json().EnumerateArray().Single().GetProperty("Schedule_Id").GetInt32();
                var request = new HttpRequestMessage(HttpMethod.Post, "api/Auction/SaveAuctionBidder")
                {
                    Content = new StringContent(JsonSerializer.Serialize(new
                    {
                        schedule_Id = auctionId, towing_Id = towingId, first_Name = "DAN", last_Name = "BOARD", state = "NY",
                        driver_License = "D" + towingId, created_By = 1, bid_Amount = amount
                    }), System.Text.Encoding.UTF8, "application/json")
                };
                request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic",
                    Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes("lotclerk:Tow#2026")));
                Assert.Equal("Success", Site.Client.SendAsync(request).Result.Json().GetProperty("Message").GetString());
            }
            Sold(Scheduled("DSB6001", 1, Now), 1200.25m);
            Sold(Scheduled("DSB6002", 3, YearAgo), 800m);
            Scheduled("DSB6003", 1, Now);

            var amountsAfter = Read("GetAuctionFeesDetails");
            double AmountMoved(string name) => amountsAfter.GetProperty(name).GetDouble() - amounts.GetProperty(name).GetDouble();
            Assert.Equal(2000.25, AmountMoved("TotalAuctionAmount"), 2);
            Assert.Equal(1200.25, AmountMoved("TotalAuctionYear"), 2);
            Assert.Equal(1200.25, AmountMoved("TotalAuctionMonth"), 2);
            Assert.Equal(1200.25, AmountMoved("TotalAuctionDay"), 2);
            Moved(Delta(months, Read("GetAuctionedSummaryMonthWise")), ("TotalAuctionedYearCount", 1), (Month, 1));
            RecentYearMoves(years, Read("GetAuctionedSummaryRecentYear"), "TotalAuctionedYearCount", 1, 1);
            var after = Read("GetAuctionedSummaryTowReasonWise");
            Assert.Equal(1, Group(after, "TowReason", "ACCIDENT", "TowReasonCount") - Group(reasons, "TowReason", "ACCIDENT", "TowReasonCount"));
            Assert.Equal(1, Group(after, "TowReason", "ILLEGALLY PARKED", "TowReasonCount") - Group(reasons, "TowReason", "ILLEGALLY PARKED", "TowReasonCount"));
            Assert.Equal(2, Total(after, "TotalAuctionedCount") - Total(reasons, "TotalAuctionedCount"));
        }
    }
}
