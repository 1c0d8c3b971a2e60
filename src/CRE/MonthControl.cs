/*
 * Plain row of monthly credit figures for one organization and object: status, currency, credit
 * amount and a temporary amount, receivable, overProof, year, month and fid. Year and month are
 * strings, so any comparison on them is textual, e.g. "10" sorts before "9".
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class MonthControl
    {
        public long orgID
        {
            get; set;
        }

        public long objectID
        {
            get; set;
        }
        public string creditStatus
        {
            get; set;
        }

        public int currencyId
        {
            get; set;
        }
        public decimal creditAmount
        {
            get; set;
        }
        public decimal tmpCreditAmount
        {
            get; set;
        }
        public decimal arReceivable
        {
            get; set;
        }
        public string overProof
        {
            get; set;
        }
        public string year
        {
            get; set;
        }
        public string month
        {
            get; set;
        }
        public string fid
        {
            get; set;
        }
    }
}
