/*
 * Carries what a permit check returns for one credit object: bill currency, special approval id,
 * amounts over credit and over due credit, overdue days, update amount, credit amount, and the
 * object type and id.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditAmountPermitReturnInfo
    {
        public long BillCurrencyId { get; set; }
        public long SpecialApproveId { get; set; }
        public decimal OverCreditAmount { get; set; }
        public decimal UpdateAmount { get; set; }
        public decimal OverDueCreditAmount { get; set; }

        public decimal CreditAmount { get; set; }

        public int OverDays { get; set; }

        public string ObjectType { get; set; }

        public long ObjectId { get; set; }

        /// <summary>
        /// Leaves every property at its default, for use with object initializers.
        /// </summary>
        public CreditAmountPermitReturnInfo()
        {
        }

        /// <summary>
        /// Sets every property except CreditAmount, which stays 0 unless assigned afterwards;
        /// overDays comes before updateAmount in the argument list, so positional callers must keep
        /// that order.
        /// </summary>
        public CreditAmountPermitReturnInfo(long currencyId, long specialApproveId, decimal overCreditAmount, decimal overDueCreditAmount, int overDays, decimal updateAmount, string objectType,long objectId)
        {
            this.BillCurrencyId = currencyId;
            this.SpecialApproveId = specialApproveId;
            this.OverCreditAmount = overCreditAmount;
            this.OverDueCreditAmount = overDueCreditAmount;
            this.OverDays = overDays;
            this.UpdateAmount = updateAmount;
            this.ObjectType = objectType;
            this.ObjectId = objectId;
        }
    }
}
