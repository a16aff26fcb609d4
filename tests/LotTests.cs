using System.Net;
using System.Text.Json;
using Xunit;

namespace DLMSWebAPI.Tests
{
    /// <summary>Incoming tows and the places of the storage lots, on the seed's rows.</summary>
    public class LotTests
    {
        static string[] Texts(JsonElement list, string name) =>
            list.EnumerateArray().Select(e => e.GetProperty(name).GetString()).ToArray();

        [Fact]
        public void IncomingTowsListTheDispatchedTow()
        {
            var tow = Site.Get("api/IncomingTows").Json().EnumerateArray().Single(e => e.GetProperty("TCN").GetString() == "T26000001");
            Assert.Equal("FORD", tow.GetProperty("Make").GetString());
            Assert.Equal("F150", tow.GetProperty("Model").GetString());
            Assert.Equal("Dispatched", tow.GetProperty("Status").GetString());
            Assert.Equal("NORTH LOT", tow.GetProperty("Storage_Location").GetString());
            Assert.Equal("12/01/2026 08:30", tow.GetProperty("Tow_Date").GetString());
        }

        [Fact]
        public void StorageLotsAndImpoundLotsListTheActiveLots()
        {
            Assert.Equal(new[] { "NORTH LOT", "SOUTH LOT" }, Texts(Site.Get("api/StorageLot").Json(), "StorageLotName"));
            Assert.Equal(new[] { "NORTH LOT", "SOUTH LOT" }, Texts(Site.Get("api/ImpoundLots").Json(), "Location_Name"));
        }

        [Fact]
        public void StorageSectionsOfALot()
        {
            Assert.Equal(new[] { "A", "B" }, Texts(Site.Get("api/StorageSection?Storage_Id=1&Towing_Id=0&Select_All=1").Json(), "Section_Desc"));
            Assert.Equal(new[] { "A" }, Texts(Site.Get("api/StorageSection?Storage_Id=2&Towing_Id=0&Select_All=0").Json(), "Section_Desc"));
        }

        [Fact]
        public void StorageSectionWithoutALotGivesTheFailureEntry()
        {
            var entry = Site.Get("api/StorageSection?Storage_Id=&Towing_Id=0&Select_All=1").Json().EnumerateArray().Single();
            Assert.Equal(0, entry.GetProperty("Section_Id").GetInt32());
            Assert.Equal("Failure: Wrong input Format.", entry.GetProperty("Section_Desc").GetString());
        }

        [Fact]
        public void SectionRowsOfASection()
        {
            Assert.Equal(new[] { "A1", "A2" }, Texts(Site.Get("api/SectionRow?storage_Id=1&section_Id=1&select_all=1").Json(), "Row_Desc"));
            Assert.Empty(Site.Get("api/SectionRow?storage_Id=2&section_Id=1&select_all=1").Json().EnumerateArray());
        }

        [Fact]
        public void SectionRowWithoutASectionGivesTheFailureEntry()
        {
            var entry = Site.Get("api/SectionRow?storage_Id=1&section_Id=&select_all=1").Json().EnumerateArray().Single();
            Assert.Equal(-2, entry.GetProperty("Row_Id").GetInt32());
            Assert.Equal("Failure: Wrong input Format.", entry.GetProperty("Row_Desc").GetString());
        }
    }
}
