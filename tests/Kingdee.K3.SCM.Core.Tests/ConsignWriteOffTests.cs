/*
 * Tests consignment write-off helpers. They check that CalculateUndoWriteOffQty merges write-off
 * records into one item per source entry and returns the bill ids it read, and that the
 * ShouldConvert checks on ConsignWriteOffRecord compare unit ids. Each test builds its input in
 * memory, so no database is involved.
 */
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.SCM.Core.SAL;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class ConsignWriteOffTests
    {
        [Fact]
        public void CalculateUndoWriteOffQty_MergesRecordsPerTransferEntry()
        {
            DynamicObjectType type = new DynamicObjectType("WriteOff");
            // Every property is registered as object, so rows accept longs, decimals and the
            // direction constants as they are.
            foreach (string name in new[] { "FID", "FSOURCEENTRYID", "FWRITEOFFQTY", "FWRITEOFFBASEQTY", "FWRITEOFFSECQTY", "FTRANSFERDIRECT" })
            {
                type.RegisterSimpleProperty(name, typeof(object));
            }
            DynamicObjectCollection records = new DynamicObjectCollection(type);
            // Columns are bill id, source entry id, quantity, base quantity, secondary quantity
            // and direction. Entry 7 occurs twice, once per direction, while entry 8 occurs once,
            // so two items are expected.
            object[][] values =
            {
                new object[] { 1L, 7L, 3m, 30m, 0.3m, ConsignWriteOffQtyWritBackItem.DELIVERYDIRECT },
                new object[] { 2L, 8L, 1m, 10m, 0.1m, ConsignWriteOffQtyWritBackItem.DELIVERYDIRECT },
                new object[] { 2L, 7L, 2m, 20m, 0.2m, ConsignWriteOffQtyWritBackItem.RETURNDIRECT },
            };
            foreach (object[] v in values)
            {
                DynamicObject row = new DynamicObject(type);
                row["FID"] = v[0];
                row["FSOURCEENTRYID"] = v[1];
                row["FWRITEOFFQTY"] = v[2];
                row["FWRITEOFFBASEQTY"] = v[3];
                row["FWRITEOFFSECQTY"] = v[4];
                row["FTRANSFERDIRECT"] = v[5];
                records.Add(row);
            }

            List<long> billIds;
            List<ConsignWriteOffQtyWritBackItem> items = ConsignWriteOffQtyWritBackItem.CalculateUndoWriteOffQty(records, out billIds);

            Assert.Equal(2, items.Count);
            ConsignWriteOffQtyWritBackItem merged = items.Find(i => i.TransferEntryId == 7);
            // 3 + 2 = 5, 30 + 20 = 50 and 0.3 + 0.2 = 0.5: the return-direction record is added,
            // not subtracted.
            Assert.Equal(5m, merged.OffsetWritOffQty);
            Assert.Equal(50m, merged.OffsetWriteOffBaseQty);
            Assert.Equal(0.5m, merged.OffsetWriteOffSecQty);
            // The merged item keeps the direction of the first record for entry 7.
            Assert.Equal(ConsignWriteOffQtyWritBackItem.DELIVERYDIRECT, merged.TransferDirect);
            // Bill ids come back one per record in input order, with the duplicate 2 kept.
            Assert.Equal(new List<long> { 1, 2, 2 }, billIds);
        }

        [Fact]
        public void CalculateUndoWriteOffQty_NullAndEmptyGiveEmptyLists()
        {
            List<long> billIds;

            // Null input and an empty collection both give an empty item list and an empty,
            // non-null id list.
            Assert.Empty(ConsignWriteOffQtyWritBackItem.CalculateUndoWriteOffQty(null, out billIds));
            Assert.Empty(billIds);
            Assert.Empty(ConsignWriteOffQtyWritBackItem.CalculateUndoWriteOffQty(new DynamicObjectCollection(new DynamicObjectType("WriteOff")), out billIds));
            Assert.Empty(billIds);
        }

        [Fact]
        public void ShouldConvert_OnlyWhenUnitsDiffer()
        {
            // Order unit and secondary unit equal the base unit 1, and only the return unit 2
            // differs, so only the return-to-base check is true.
            ConsignWriteOffRecord record = new ConsignWriteOffRecord { UnitId = 1, BaseUnitId = 1, ReturnTransferUnitId = 2, SecUnitId = 1 };

            Assert.False(record.ShouldConvert());
            Assert.True(record.ShouldConvertBetweenRetAndOutBase());
            Assert.False(record.ShouldConvertBetweenSecAndOutBase());
            // Order unit 3 now differs from base unit 1, which turns the general check on.
            record.UnitId = 3;
            Assert.True(record.ShouldConvert());
        }
    }
}
