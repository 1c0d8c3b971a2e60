/*
 * Plain row of a bill's form, header and entry ids, with bill, pre, entry and application amounts
 * and an amount precision.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class CREPartionRow
    {
        public string FormId;
        public long BillId;
        public long EntryId;//这个不能为空，用于区分单据体，单据体能为空值，否则行数会减少
        public decimal billAmount;
        public decimal preAmount;
        public int AmountDigits;
        public decimal entryAmount;
        public decimal appAmount;//申请单分录的数量字段
    }
}
