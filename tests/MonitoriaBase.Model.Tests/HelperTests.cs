/*
 * Tests the helper extension methods and the BSON mapping of the stored documents. It checks the
 * UF select list, string splitting, GB formatting, and a StationInfo round trip through a
 * BsonDocument.
 */
using MonitoriaBase.Model.Helpers;
using MongoDB.Bson;
using MongoDB.Bson.Serialization;
using System;
using System.Linq;
using Xunit;

namespace MonitoriaBase.Model.Tests
{
    public class HelperTests
    {
        [Fact]
        public void SelectListHasNoneFirstAndEveryUF()
        {
            // Each item's Id is the enum's number as text and Name is its name. The list has 28
            // items: NONE at 0, then 27 more, with SP at 25.
            var list = ExtensionMethods.ToSelectList<UFs>().ToList();
            Assert.Equal(("0", "NONE"), (list[0].Id, list[0].Name));
            Assert.Equal(28, list.Count);
            Assert.Equal(("25", "SP"), (list[25].Id, list[25].Name));

            // Empty pieces between and after the commas are dropped.
            Assert.Equal(new[] { "a", "b" }, ExtensionMethods.SplitStr("a,,b,"));
        }

        [Fact]
        public void GbStringRoundsUp()
        {
            // A single byte still shows as "1 GB", so any part of a gigabyte counts as a whole
            // one.
            Assert.Equal("1 GB", 1ul.ToGbString());
        }

        [Fact]
        public void DocumentsRoundTripThroughBson()
        {
            // The constructor creates StationId, which is stored as the document's "_id".
            var station = new StationInfo("AB:C:D:", "CAIXA01");
            var document = station.ToBsonDocument();
            Assert.Equal(station.StationId, document["_id"].AsGuid);

            // Reading the document back gives the same id and text fields and a Status of ACTIVE.
            var read = BsonSerializer.Deserialize<StationInfo>(document);
            Assert.Equal((station.StationId, "AB:C:D:", "CAIXA01", StationInfoStatus.ACTIVE), (read.StationId, read.SerialNumber, read.Name, read.Status));

            // A boolean stored in Status cannot be read into UserInfo, and the read fails with
            // FormatException.
            Assert.Throws<FormatException>(() => BsonSerializer.Deserialize<UserInfo>(
                new BsonDocument { { "Email", "a@b.c" }, { "Role", "ADMIN" }, { "Status", true } }));
        }
    }
}
