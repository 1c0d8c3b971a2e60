/*
 * Describes one consignment write-off that pairs a delivery transfer entry with a return transfer
 * entry. It holds the quantity in its own unit, the base unit and a secondary unit, plus each
 * unit's precision. The Should methods only compare unit ids to signal whether a conversion step
 * is needed; they convert nothing.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    public class ConsignWriteOffRecord
    {
        public decimal WriteOffQty
        {
            get; set;
        }

        public long MaterialId
        {
            get; set;
        }

        public long MaterialMasterId
        {
            get; set;
        }

        public long UnitId
        {
            get; set;
        }

        public long ReturnTransferUnitId
        {
            get; set;
        }

        public int UnitPrecision
        {
            get; set;
        }

        public decimal WriteOffBaseQty
        {
            get; set;
        }

        public long BaseUnitId
        {
            get; set;
        }

        public int BaseUnitPrecision
        {
            get; set;
        }

        public long SecUnitId
        {
            get; set;
        }

        public int SecUnitPrecision
        {
            get;set;
        }

        public decimal WriteOffSecQty
        {
            get;set;
        }

        public long DeliverTransferEntryId
        {
            get; set;
        }

        public long ReturnTransferEntryId
        {
            get; set;
        }

        public string DeliverTransferBillNo
        {
            get; set;
        }

        public DateTime DeliverTransferDate
        {
            get; set;
        }

        public string ReturnTransferBillNo
        {
            get; set;
        }

        public DateTime ReturnTransferDate
        {
            get; set;
        }

        public bool ShouldConvert()
        {
            // Returns false only when the write-off unit equals the base unit. Example: UnitId 5
            // and BaseUnitId 5 gives false; UnitId 5 and BaseUnitId 6 gives true.
            if (this.UnitId == this.BaseUnitId)
                return false;
            return true;
        }

        /// <summary>
        /// output base unit转return base unit
        /// </summary>
        /// <returns></returns>
        public bool ShouldConvertBetweenRetAndOutBase()
        {
            // True whenever the return transfer's unit differs from the base unit, regardless of
            // UnitId.
            return this.ReturnTransferUnitId != this.BaseUnitId;
        }

        /// <summary>
        /// output base unit转return sec unit
        /// </summary>
        /// <returns></returns>
        public bool ShouldConvertBetweenSecAndOutBase()
        {
            // Uses the same id comparison, for the secondary unit; a SecUnitId left at 0 also
            // counts as different from a nonzero base unit.
            return this.SecUnitId != this.BaseUnitId;
        }
    }
}
