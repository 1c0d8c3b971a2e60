/*
 * One bill's remaining permitted amounts under a permit entry: order number, start year and
 * period, entry and credit organization, over and overdue amounts, overdue days, remaining
 * amounts, and the bill's form, number and id.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class RestAmountPermitDetail
    {
        public long OrderNumber { get; set; }
        public int StartYear { get; set; }

        public int StartPeriod { get; set; }

        public long PermitEntryId { get; set; }

        public long CreditOrgId { get; set; }

        public decimal OverCreditAmount { get; set; }

        public decimal OverDueCreditAmount { get; set; }

        public int OverDays { get; set; }

        public decimal RestAmount { get; set; }

        public decimal RestDueAmount { get; set; }

        public string BillFormId { get; set; }

        public string BillNo { get; set; }

        public long BillId { get; set; }
    }
}
