/*
 * Links one bill entry to its source bill entry and form, with base-unit quantities for the entry,
 * its source, the allocated and summed amounts, a price and a direction flag.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditRelation
    {
        public long BillId { get; set; }
        public long EntryId { get; set; }
        public long SrcBillId { get; set; }
        public long SrcEntryId { get; set; }
        public string SrcFormId { get; set; }
        public decimal BaseUnitQty { get; set; }
        public decimal SrcBaseUnitQty { get; set; }
        public decimal AllocBaseUnitQty { get; set; }
        public decimal SumBaseUnitQty { get; set; }
        public decimal Price { get; set; }
        /// <summary>
        /// C表示正向；U表示反向
        /// </summary>
        public string Flag { get; set; }
    }
}
