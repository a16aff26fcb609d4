using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>Releases with payments, releases from impound, and the receipt and tow slip reports.</summary>
    public class ReleaseTests
    {
        static string Message(HttpResponseMessage response) => response.Json().GetProperty("Message").GetString();

        static object Payment(int typeId, double amount, int payeeType, string otherPayee) => new
        {
            PaymentId = 0, TowingId = 801, PayeeType = payeeType, PayeeId = 0, OtherPayee = otherPayee,
            PaymentTypeId = typeId, PaymentAmount = amount, CreatedBy = 1
        };

        [Fact]
        public void ATowReleasedWithTwoPaymentsReadsBackWithItsReceiptNumber()
        {
            var saved = Site.Send(HttpMethod.Post, "api/ReleasePaymentInfo", new
            {
                TowingId = 801, ReleasedBy = "lotclerk", ReleasedDate = "12/06/2026", ReleasedTime = "10:15",
                ReleasedTo = "JANE ROE", OwnerFirstName = "JANE", OwnerId = 5, Address1 = "1 MAIN ST", DLNumber = "D1234567",
                CityName = "ALBANY", Zip = "12207", ReleasePhoneNum = "5185550100", State = 33,
                ReleaseSignature = new byte[] { 1, 2, 3 }, ActionTaken = "RELEASED TO OWNER",
                PaymentStruct = new[] { Payment(1, 100.5, 1, null), Payment(2, 24.5, 3, "JOHN ROE") }
            });
            Assert.Equal("Success", Message(saved));

            var release = Site.Get("api/ReleasePaymentInfo?TowingId=801").Json();
            Assert.Equal(801, release.GetProperty("TowingId").GetInt32());
            Assert.Equal("JANE ROE", release.GetProperty("ReleasedTo").GetString());
            Assert.Equal("12/06/2026", release.GetProperty("ReleasedDate").GetString());
            Assert.Equal("D1234567", release.GetProperty("DLNumber").GetString());
            Assert.Equal(33, release.GetProperty("State").GetInt32());
            Assert.Equal(new byte[] { 1, 2, 3 }, release.GetProperty("ReleaseSignature").GetBytesFromBase64());
            Assert.StartsWith("R", release.GetProperty("ReceiptNo").GetString());
            var payments = release.GetProperty("PaymentStruct").EnumerateArray().ToArray();
            Assert.Equal(new[] { 100.5, 24.5 }, payments.Select(p => p.GetProperty("PaymentAmount").GetDouble()));
            Assert.Equal(new[] { 1, 2 }, payments.Select(p => p.GetProperty("PaymentTypeId").GetInt32()));
            Assert.Equal("JOHN ROE", payments[1].GetProperty("OtherPayee").GetString());
        }

        [Fact]
        public void ReleasingWithoutABodyOrAnUnknownTowFails()
        {
            Assert.Equal("Failure", Message(Site.Client.PostAsync("api/ReleasePaymentInfo",
                new StringContent("", Encoding.UTF8, "application/json")).Result));
            Assert.Equal("Failure", Message(Site.Send(HttpMethod.Post, "api/ReleasePaymentInfo",
                new { TowingId = 99999, ReleasedDate = "12/06/2026", PaymentStruct = new object[0] })));
        }

        [Fact]
        public void ATowWithoutAReleaseReadsBackEmpty()
        {
            var release = Site.Get("api/ReleasePaymentInfo?TowingId=99999").Json();
            Assert.Equal(0, release.GetProperty("TowingId").GetInt32());
            Assert.Equal(JsonValueKind.Null, release.GetProperty("ReceiptNo").ValueKind);
            Assert.Empty(release.GetProperty("PaymentStruct").EnumerateArray());
        }

        [Fact]
        public void PaymentModesListTheSeedModes()
        {
            var modes = Site.Get("api/ReleasePaymentInfo").Json().EnumerateArray();
            Assert.Equal(new[] { "CASH", "CHECK", "CREDIT CARD" }, modes.Select(m => m.GetProperty("Description").GetString()));
        }

        [Fact]
        public void ATowIsReleasedFromImpound()
        {
            var response = Site.Send(HttpMethod.Post, "api/ImpoundRelease",
                new { TowingId = 802, DriverMode = "DRIVER", ImpReleaseDate = "12/07/2026 09:00", UserId = 1 });
            Assert.Equal("Success", Message(response));
        }

        [Fact]
        public void ReleasingFromImpoundWithoutABodyOrAnUnknownTowFails()
        {
            Assert.Equal("Failure", Message(Site.Client.PostAsync("api/ImpoundRelease",
                new StringContent("", Encoding.UTF8, "application/json")).Result));
            Assert.Equal("Failure", Message(Site.Send(HttpMethod.Post, "api/ImpoundRelease",
                new { TowingId = 99999, DriverMode = "TOW", ImpReleaseDate = "12/07/2026 09:00", UserId = 1 })));
        }

        [Fact]
        public void TheReleaseReceiptIsAPdfOfTheReportAndTow()
        {
            var receipt = Site.Get("api/ReleaseReceipt?TowingId=801").Json().GetProperty("Receipt").GetBytesFromBase64();
            string text = Encoding.ASCII.GetString(receipt);
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("Print_Receipt", text);
            Assert.Contains("Towing_Id: 801", text);
        }

        [Fact]
        public void TheTowSlipIsAPng()
        {
            var response = Site.Get("api/Barcode?Towingid=801");
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            Assert.Equal("TowSlip801", response.Content.Headers.ContentDisposition.FileName);
            var png = response.Content.ReadAsByteArrayAsync().Result;
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, png.Take(4));
        }
    }

    /// <summary>The fee lines of a tow and the charge types.</summary>
    public class FeeTests
    {
        static string Message(HttpResponseMessage response) => response.Json().GetProperty("Message").GetString();

        static object Line(int actualId, int chargeId, string description, decimal rate, string quantity, decimal total) => new
        {
            Description = description, Towing_Id = 803, Rate = rate, Quantity = quantity, Amount = total, Tax = 0m,
            Total = total, Actual_Id = actualId, Modified_By = 1, Charge_Id = chargeId, Admin_Fees = 10m
        };

        [Fact]
        public void FeeLinesAreSavedReadAndDeleted()
        {
            Assert.Equal("Success", Message(Site.Send(HttpMethod.Post, "api/Rates",
                new[] { Line(0, 1, null, 125m, "1", 125m), Line(0, 2, "STORAGE 2 DAYS", 35m, "2", 70m) })));

            var lines = Site.Get("api/Rates?TowingId=803").Json().EnumerateArray().ToArray();
            Assert.Equal(new[] { "TOW FEE", "STORAGE 2 DAYS" }, lines.Select(l => l.GetProperty("Description").GetString()));
            Assert.Equal(new[] { 125.0, 70.0 }, lines.Select(l => l.GetProperty("Total").GetDouble()));
            Assert.Equal("lotclerk", lines[0].GetProperty("Modified_By").GetString());

            int towFee = lines[0].GetProperty("Actual_Id").GetInt32();
            Assert.Equal("Success", Message(Site.Client.DeleteAsync($"api/Rates?Id={towFee}&Flag=1").Result));
            Assert.Equal(new[] { "STORAGE 2 DAYS" },
                Site.Get("api/Rates?TowingId=803").Json().EnumerateArray().Select(l => l.GetProperty("Description").GetString()));
            Assert.Equal("Failure", Message(Site.Client.DeleteAsync($"api/Rates?Id={towFee}&Flag=1").Result));
        }

        [Fact]
        public void SavingWithoutLinesOrAnUnknownLineFails()
        {
            Assert.Equal("Failure", Message(Site.Client.PostAsync("api/Rates",
                new StringContent("", Encoding.UTF8, "application/json")).Result));
            Assert.Equal("Failure", Message(Site.Send(HttpMethod.Post, "api/Rates",
                new[] { Line(99999, 1, "TOW FEE", 125m, "1", 125m) })));
        }

        [Fact]
        public void ChargeTypesListTheSeedCharges()
        {
            var charge = Site.Get("api/Rates").Json().EnumerateArray().First();
            Assert.Equal(1, charge.GetProperty("Id").GetInt32());
            Assert.Equal("TOW FEE", charge.GetProperty("Description").GetString());
            Assert.Equal("125.00", charge.GetProperty("TowFee").GetString());
        }
    }
}
