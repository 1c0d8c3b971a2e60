/*
 * Holds one permit entry: credit organization, start year and period, a monthly-roll flag,
 * currency, and the permitted overdue days, over amount and overdue amount, plus IsNeedInputMM
 * with StrJmmm and Salt.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditAmountPermitDetail
    {
        public long EntryId { get; set; }

        public long CreditOrgId { get; set; }
        public int StartYear { get; set; }

        public int StartPeriod { get; set; }

        public bool IsMonthlyRoll { get; set; }

        public long CurrencyId { get; set; }
        public int PermissionOverDays { get; set; }
        public decimal PermissionOverAmount { get; set; }

        public decimal PermissionOverDueAmount { get; set; }

        public bool IsNeedInputMM { get; set; }

        public string StrJmmm { get; set; }

        public string Salt { get; set; }
    }
}
