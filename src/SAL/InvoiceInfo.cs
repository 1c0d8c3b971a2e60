/*
 * Plain record of an invoiced quantity and amount, keyed by org, form id, bill id (kept as a
 * string) and invoice number.
 */
namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 开票信息
    /// </summary>
    public class InvoiceInfo
    {
        public long OrgId { get; set; }

        public string invoiceBillNo { get; set; }

        public string formID { get; set; }

        public string fid { get; set; }

        public decimal invoiceQty { get; set; }

        public decimal invoiceAmount { get; set; }
    }
}
