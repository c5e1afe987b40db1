/*
 * Checks the SQL text and the @p-style parameters that entity reads and writes build, seeding each
 * exact text because StandInFactory.Seed matches it by ordinal comparison.
 */
using System;
using System.Data;
using System.Linq;
using DAL.Entities;
using SqlServerStandIn;
using Xunit;

namespace DAL.Tests
{
    public class EntityTests : Start
    {
        [Fact]
        public void GetByPredicateWithCapturedValueReadsTheFirstRow()
        {
            var iso = new DataTable();
            iso.Columns.Add("PageCode", typeof(string));
            iso.Rows.Add("PO");
            // The seed key must equal the built text character for character, or FindSeed finds
            // nothing for it.
            StandInFactory.Instance.Seed("SELECT TOP 1 * FROM ISONumbering WHERE PageCode = @p0", iso);

            var detail = Factory.GetDataProvider<ISONumberingDataProvider>().GetISODetail("PO");

            Assert.Equal("SELECT TOP 1 * FROM ISONumbering WHERE PageCode = @p0", LastCommand.CommandText);
            Assert.Equal(new[] { "p0=PO" }, Inputs(LastCommand));
            Assert.Equal("PO", detail.PageCode);
        }

        [Fact]
        public void GetAllByPredicateWithAndAndOrReadsEveryRow()
        {
            var ledgerId = Guid.NewGuid();
            var ledgers = new DataTable();
            ledgers.Columns.Add("LedgerId", typeof(Guid));
            ledgers.Columns.Add("SrNo", typeof(int));
            ledgers.Rows.Add(ledgerId, 2);
            ledgers.Rows.Add(Guid.NewGuid(), 5);
            // The predicate keeps C# precedence, so the && pair is bracketed inside the OR;
            // constants are numbered left to right, so 1 is @p0, the captured ledgerId is @p1 and
            // 5 is @p2.
            const string sql = "SELECT * FROM LedgerMaster WHERE ((SrNo > @p0 AND LedgerId = @p1) OR SrNo = @p2)";
            StandInFactory.Instance.Seed(sql, ledgers);

            var result = Factory.GetDataProvider<LedgerDataProvider>().GetLedgerMaster(x => x.SrNo > 1 && x.LedgerId == ledgerId || x.SrNo == 5).ToList();

            Assert.Equal(sql, LastCommand.CommandText);
            Assert.Equal(new[] { "p0=1", "p1=" + ledgerId, "p2=5" }, Inputs(LastCommand));
            // Both seeded rows come back in seeded order, mapped onto the entity's SrNo and
            // LedgerId.
            Assert.Equal(new[] { 2, 5 }, result.Select(x => x.SrNo));
            Assert.Equal(ledgerId, result[0].LedgerId);
        }

        [Fact]
        public void GetByKeyReadsTheEntity()
        {
            var users = new DataTable();
            users.Columns.Add("UserId", typeof(int));
            users.Columns.Add("UserName", typeof(string));
            users.Rows.Add(7, "admin");
            // A read by key uses the bracketed key column and a parameter named id, not p0.
            StandInFactory.Instance.Seed("SELECT * FROM UserMaster WHERE [UserId] = @id", users);

            var name = Factory.GetDataProvider<UserDataProvider>().GetUserName(7);

            Assert.Equal("SELECT * FROM UserMaster WHERE [UserId] = @id", LastCommand.CommandText);
            Assert.Equal(new[] { "id=7" }, Inputs(LastCommand));
            Assert.Equal("admin", name);
        }

        [Fact]
        public void UpdateWritesTheEntityByItsKey()
        {
            var updated = Factory.GetDataProvider<AccountDataProvider>().UpdateTallyCOnfiguration(new TallyConfiguration { Id = 3, EntityId = 1 });

            // Update sets EntityId and matches the row on the key Id; its inputs list the SET
            // value before the key, and with nothing seeded it reports true.
            Assert.Equal("UPDATE TallyConfiguration SET [EntityId] = @EntityId WHERE [Id] = @Id", LastCommand.CommandText);
            Assert.Equal(new[] { "EntityId=1", "Id=3" }, Inputs(LastCommand));
            Assert.True(updated);
        }
    }
}
