using System.Net.Http;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>
    /// Lookups, the yard place of a tow and its damages, on the seed's rows: tow 901 parked in NORTH LOT B/B2/B2-01,
    /// tow 902 not parked (moved here; a damage list that fails to save), tow 903 (damages noted here).
    /// </summary>
    public class LookupTests
    {
        static JsonElement[] List(string path) => Site.Get(path).Json().EnumerateArray().ToArray();

        static string[] Texts(string path, string name) => List(path).Select(e => e.GetProperty(name).GetString()).ToArray();

        static int IdOf(string path, string idName, string description) =>
            List(path).Single(e => e.GetProperty("Description").GetString() == description).GetProperty(idName).GetInt32();

        static void AssertEntry(JsonElement[] list, string idName, int id, string textName, string text)
        {
            var entry = Assert.Single(list);
            Assert.Equal(id, entry.GetProperty(idName).GetInt32());
            Assert.Equal(text, entry.GetProperty(textName).GetString());
        }

        [Fact]
        public void ColoursAreListed() =>
            Assert.Subset(Texts("api/Color", "Description").ToHashSet(), new HashSet<string> { "BLACK", "WHITE", "RED" });

        [Fact]
        public void MakesAreListed() =>
            Assert.Subset(Texts("api/Make", "Description").ToHashSet(), new HashSet<string> { "FORD", "TOYOTA", "HONDA" });

        [Fact]
        public void ModelsOfAMake() =>
            Assert.Equal(new[] { "F150", "FOCUS" }, Texts($"api/Model?MakeId={IdOf("api/Make", "Make_Id", "FORD")}", "Description"));

        [Fact]
        public void AMakeWithoutModelsGivesTheNoRecordEntry() =>
            AssertEntry(List($"api/Model?MakeId={IdOf("api/Make", "Make_Id", "HONDA")}"), "Model_Id", -2, "Description", "No Record Found");

        [Fact]
        public void ModelsWithoutOrWithAWrongMakeIdGiveTheFailureEntry()
        {
            AssertEntry(List("api/Model?MakeId="), "Model_Id", -2, "Description", "Failure: Wrong input Format.");
            AssertEntry(List("api/Model?MakeId=abc"), "Model_Id", -2, "Description", "Failure: Wrong input Format.");
        }

        [Fact]
        public void StatesOfACountry() =>
            Assert.Equal(new[] { "NEW JERSEY", "NEW YORK" }, Texts("api/States?CountryId=1", "StateName"));

        [Fact]
        public void StatesWithoutACountryGiveTheFailureEntry() =>
            AssertEntry(List("api/States?CountryId="), "StateId", -2, "StateName", "Failure: Wrong input Format.");

        [Fact]
        public void CraneOperatorsOfARole()
        {
            var driver = List("api/CraneOperaters?RoleId=3").Single(e => e.GetProperty("UserFLName").GetString() == "Wes Driver");
            Assert.Equal("Driver, Wes", driver.GetProperty("UserName").GetString());
        }

        [Fact]
        public void CraneOperatorsOfARoleWithoutUsersOrWithoutARoleGiveTheirEntries()
        {
            AssertEntry(List("api/CraneOperaters?RoleId=99"), "UserId", -2, "UserName", "No Record Found");
            AssertEntry(List("api/CraneOperaters?RoleId="), "UserId", -2, "UserName", "Failure: Wrong input Format.");
        }

        [Fact]
        public void CraneTypesAreListed() =>
            Assert.Subset(Texts("api/CraneType", "Description").ToHashSet(), new HashSet<string> { "FLATBED", "WHEEL LIFT" });

        [Fact]
        public void UnitsAreListedWithTheirCadUnit() =>
            Assert.Equal("ACE07", List("api/Units").Single(e => e.GetProperty("UnitName").GetString() == "TRUCK 7").GetProperty("CADUnit").GetString());

        [Fact]
        public void PartsAreListed() =>
            Assert.Subset(Texts("api/Parts", "Description").ToHashSet(), new HashSet<string> { "FRONT BUMPER", "HOOD", "REAR BUMPER" });

        [Fact]
        public void SpecialEventsAreListed() => Assert.Contains("CITY MARATHON", Texts("api/SpecialEvents", "Description"));

        [Fact]
        public void StorageStatusesAreListed()
        {
            var received = List("api/StorageStatus").Single(e => e.GetProperty("Description").GetString() == "Received");
            Assert.Equal(2, received.GetProperty("Status_Id").GetInt32());
        }

        [Fact]
        public void WaiveReasonsAreListed() =>
            Assert.Subset(Texts("api/WaiveReason", "Description").ToHashSet(), new HashSet<string> { "OWNER HARDSHIP", "TOWED IN ERROR" });

        [Fact]
        public void TicketTypesAreListed() =>
            Assert.Subset(Texts("GetTicketTypes", "Description").ToHashSet(), new HashSet<string> { "MOVING VIOLATION", "PARKING" });

        [Fact]
        public void TowingReasonsCarryTheirTowModuleAndCadCodes()
        {
            var accident = List("api/TowingReasons").Single(e => e.GetProperty("Description").GetString() == "ACCIDENT");
            Assert.Equal("ACC", accident.GetProperty("TowModuleCode").GetString());
            Assert.Equal("ACCIDENT TOW", accident.GetProperty("CADReason").GetString());
            Assert.Equal(1, accident.GetProperty("CategoryId").GetInt32());
        }

        [Fact]
        public void DmvStatusAnswersTheDmvSwitch()
        {
            var status = Site.Get("GetDMVStatus").Json();
            Assert.Equal("DMVLookup", status.GetProperty("Name").GetString());
            Assert.Equal("ON", status.GetProperty("Value").GetString());
            Assert.True(status.GetProperty("isMobileActive").GetBoolean());
        }

        [Fact]
        public void AVinOnATowAnswersThatTowsVehicle()
        {
            var vin = Site.Get("api/VIN_Check?VIN_Num=4T1BF1FK5HU300901&LicPlate=&TCN=").Json();
            Assert.Equal(IdOf("api/Make", "Make_Id", "TOYOTA"), vin.GetProperty("MakeId").GetInt32());
            Assert.Equal(3, vin.GetProperty("ModelId").GetInt32());
            Assert.Equal("2017", vin.GetProperty("Year").GetString());
            Assert.Equal("T26000901", vin.GetProperty("TCN").GetString());
            Assert.Equal("YRD901", vin.GetProperty("LicPlate").GetString());
        }

        [Fact]
        public void AnUnknownVinAnswersNull() =>
            Assert.Equal("null", Site.Get("api/VIN_Check?VIN_Num=NOSUCHVIN0000000&LicPlate=&TCN=").Text());

        [Fact]
        public void CurrentPlaceOfAParkedTow()
        {
            var place = Site.Get("api/CurrentStorageLoc?Towing_Id=901").Json();
            Assert.Equal(new[] { "NORTH LOT", "B", "B2", "B2-01" },
                new[] { "StorageLot", "Section", "Row", "Space" }.Select(n => place.GetProperty(n).GetString()));
            Assert.Equal(1, place.GetProperty("StatusId").GetInt32());
        }

        [Fact]
        public void CurrentPlaceOfAnUnknownTowOrWithoutATowGivesItsMessage()
        {
            Assert.Equal("No Record Found", Site.Get("api/CurrentStorageLoc?Towing_Id=999999").Json().GetProperty("Message").GetString());
            Assert.Equal("Failure: Wrong input Format.", Site.Get("api/CurrentStorageLoc?Towing_Id=").Json().GetProperty("Message").GetString());
        }

        [Fact]
        public void MovingATowToASpaceAnswersAndKeepsTheNewPlace()
        {
            var moved = Site.Send(HttpMethod.Post, "api/CurrentStorageLoc", new { Towing_Id = 902, Space_Id = 902 }).Json();
            Assert.Equal("B2-02", moved.GetProperty("Space").GetString());
            Assert.Equal(1, moved.GetProperty("StatusId").GetInt32());
            var place = Site.Get("api/CurrentStorageLoc?Towing_Id=902").Json();
            Assert.Equal("B2", place.GetProperty("Row").GetString());
            Assert.Equal("B2-02", place.GetProperty("Space").GetString());
        }

        [Fact]
        public void MovingWithoutATowFails()
        {
            var response = Site.Client.PostAsync("api/CurrentStorageLoc", new StringContent("", System.Text.Encoding.UTF8, "application/json")).Result;
            Assert.Equal("Failure", response.Json().GetProperty("Message").GetString());
        }

        [Fact]
        public void DamageTypesAreListed() =>
            Assert.Subset(Texts("api/DamageType", "Description").ToHashSet(), new HashSet<string> { "BROKEN GLASS", "DENT", "SCRATCH" });

        [Fact]
        public void NotedDamagesShowOnTheTow()
        {
            int dent = IdOf("api/DamageType", "DamageId", "DENT"), hood = IdOf("api/Parts", "PartId", "HOOD");
            int scratch = IdOf("api/DamageType", "DamageId", "SCRATCH"), bumper = IdOf("api/Parts", "PartId", "REAR BUMPER");
            var status = Site.Send(HttpMethod.Post, "api/DamageType", new[]
            {
                new { TowingId = 903, DamageId = dent, PartId = hood, UserId = 1 },
                new { TowingId = 903, DamageId = scratch, PartId = bumper, UserId = 1 }
            }).Json();
            Assert.Equal(1, status.GetProperty("StatusId").GetInt32());
            var noted = List("api/DamageType?TowingId=903").Select(e => (e.GetProperty("TowingId").GetInt32(),
                e.GetProperty("DamageId").GetInt32(), e.GetProperty("PartId").GetInt32()));
            Assert.Equal(new[] { (903, dent, hood), (903, scratch, bumper) }, noted);
        }

        [Fact]
        public void ATowWithoutDamagesGivesTheNoRecordEntry()
        {
            var entry = Assert.Single(List("api/DamageType?TowingId=901"));
            Assert.All(new[] { "DamageNotedId", "TowingId", "DamageId", "PartId" }, n => Assert.Equal(-2, entry.GetProperty(n).GetInt32()));
        }

        [Fact]
        public void NotingAnEmptyListFails()
        {
            var status = Site.Send(HttpMethod.Post, "api/DamageType", Array.Empty<object>()).Json();
            Assert.Equal(0, status.GetProperty("StatusId").GetInt32());
            Assert.Equal("Failure", status.GetProperty("Message").GetString());
        }

        [Fact]
        public void NotingAListWhoseLaterDamageHasNoPartFailsAndNotesNoneOfIt()
        {
            int dent = IdOf("api/DamageType", "DamageId", "DENT"), hood = IdOf("api/Parts", "PartId", "HOOD");
            var status = Site.Send(HttpMethod.Post, "api/DamageType", new object[]
            {
                new { TowingId = 902, DamageId = dent, PartId = hood, UserId = 1 },
                new { TowingId = 902, DamageId = dent, UserId = 1 }
            }).Json();
            Assert.Equal("Failure", status.GetProperty("Message").GetString());
            Assert.Equal(-2, Assert.Single(List("api/DamageType?TowingId=902")).GetProperty("DamageId").GetInt32());
        }
    }
}
