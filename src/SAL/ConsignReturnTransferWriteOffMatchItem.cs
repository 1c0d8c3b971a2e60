/*
 * Describes one return-transfer entry that a consignment write-off can be matched against. It
 * holds a current and an original writable base quantity, and the stock, location, lot, org,
 * keeper and dating attributes of both transfer sides.
 */
using System;

namespace Kingdee.K3.SCM.Core.SAL
{
    public class ConsignReturnTransferWriteOffMatchItem
    {
        public long ReturnTransferEntryId { get; set; }

        public decimal CanWriteOffBaseQty { get; set; }

        public decimal OriginalCanWriteOffBaseQty { get; set; }

        public string ReturnTransferBillNo { get; set; }

        public DateTime ReturnTransferDate { get; set; }

        public long ReturnTransferUnitId { get; set; }

        public long MaterialId { get; set; }

        public long TransferInStockId { get; set; }

        public long TransferInStockLocId { get; set; }

        public long TransferOutStockId { get; set; }

        public long TransferOutStockLocId { get; set; }

        public long TransferOutLotId { get; set; }

        public long AuxPropId { get; set; }

        public long TransferInStockOrgId { get; set; }

        public long TransferOutStockOrgId { get; set; }

        public long TransferInKeeperId { get; set; }

        public long TransferOutKeeperId { get; set; }
        /// <summary>
        /// ProduceDate and ExpiryDate are nullable, so an entry may carry no dates. ExpPeriod is a
        /// plain decimal whose unit is not stated here.
        /// </summary>
        public DateTime? ProduceDate { get; set; }
        public DateTime? ExpiryDate { get; set; }
        public decimal ExpPeriod { get; set; }

    }
}
