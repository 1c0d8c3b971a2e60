/*
 * Aggregates write-off records so the quantities they booked against transfer entries can be
 * reversed. CalculateUndoWriteOffQty reads the columns FID, FSOURCEENTRYID, FWRITEOFFQTY,
 * FWRITEOFFBASEQTY, FWRITEOFFSECQTY and FTRANSFERDIRECT. It sums the three quantities per source
 * entry id and returns one item per entry, along with the write-off bill ids to delete.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    public class ConsignWriteOffQtyWritBackItem
    {
        /// <summary>
        /// These are direction values; the aggregation below copies the direction string as read
        /// and never compares it with these constants.
        /// </summary>
        public const string RETURNDIRECT = "RETURN";
        public const string DELIVERYDIRECT = "GENERAL";

        public long TransferEntryId
        {
            get; set;
        }

        public string TransferDirect
        {
            get; set;
        }

        public decimal OffsetWritOffQty
        {
            get; set;
        }

        public decimal OffsetWriteOffBaseQty
        {
            get; set;
        }

        public decimal OffsetWriteOffSecQty
        {
            get; set;
        }

        /// <summary>
        /// 计算前后已核销汇总
        /// </summary>
        /// <param name="writeOffRecords"></param>
        /// <param name="writeOffBillIdsToDelete"></param>
        /// <returns></returns>
        public static List<ConsignWriteOffQtyWritBackItem> CalculateUndoWriteOffQty(DynamicObjectCollection writeOffRecords,out List<long> writeOffBillIdsToDelete)
        {
            // The out list is assigned before the null check, so callers get an empty non-null
            // list when the records are null or empty.
            writeOffBillIdsToDelete = new List<long>();
            var beAffectedTransfers = new List<ConsignWriteOffQtyWritBackItem>();

            if (writeOffRecords != null && writeOffRecords.Count > 0)
            {
                // Groups are visited in the order each FID first appears. Merging is by entry id
                // across all groups, so an entry touched by several bills ends up as one item.
                var recordsGroupById = writeOffRecords.GroupBy(x => Convert.ToInt64(x["FID"]));//按核销单FID分组
                foreach (var iterGroup in recordsGroupById)
                {
                    foreach (var writeOffByInv in iterGroup)
                    {
                        var entryId = Convert.ToInt64(writeOffByInv["FSOURCEENTRYID"]);//对应库存核销单的调拨单出库单据体ID
                        var keepQty = Convert.ToDecimal(writeOffByInv["FWRITEOFFQTY"]);//当前已核销
                        var keepBaseQty = Convert.ToDecimal(writeOffByInv["FWRITEOFFBASEQTY"]);
                        var keepSecQty = Convert.ToDecimal(writeOffByInv["FWRITEOFFSECQTY"]);
                        var transferDirect = Convert.ToString(writeOffByInv["FTRANSFERDIRECT"]);//类型：普通，退货

                        //每个通用单位可能存在多条核销记录，把所有记录合并
                        var existItemInUndoList = beAffectedTransfers.FirstOrDefault(x => x.TransferEntryId == entryId);
                        if (existItemInUndoList != null)
                        {
                            existItemInUndoList.OffsetWriteOffBaseQty += keepBaseQty;
                            existItemInUndoList.OffsetWritOffQty += keepQty;
                            existItemInUndoList.OffsetWriteOffSecQty += keepSecQty;
                        }
                        else
                        {
                            var undoItem = new ConsignWriteOffQtyWritBackItem(entryId, keepQty, keepBaseQty, keepSecQty, transferDirect);
                            beAffectedTransfers.Add(undoItem);
                        }
                    }
                }

                // Ids are taken per record, not per distinct bill, so a bill with several records
                // appears several times.
                writeOffBillIdsToDelete = writeOffRecords.Select(x => Convert.ToInt64(x["FID"])).ToList();
            }

            return beAffectedTransfers;
        }

        public ConsignWriteOffQtyWritBackItem()
        {

        }

        public ConsignWriteOffQtyWritBackItem(long entryId,decimal qty, decimal baseQty, decimal secQty,string transferDirect)
        {
            TransferEntryId = entryId;
            OffsetWritOffQty = qty;
            OffsetWriteOffBaseQty = baseQty;
            OffsetWriteOffSecQty = secQty;
            TransferDirect = transferDirect;
        }
    }
}
