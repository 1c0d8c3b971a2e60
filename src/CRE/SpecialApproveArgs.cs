/*
 * Collects the inputs of a special approval step: whether amount control is on and whether results
 * were already written, a user id and password, an organization and its parent, a currency with
 * its precision, the bill date, and overdue days and amounts. Both lists, the return infos and the
 * excessive objects, start null and must be assigned before use.
 */
using Kingdee.K3.SCM.Common.BusinessEntity.Credit.Update;
using System.Collections.Generic;
using System;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class SpecialApproveArgs
    {
        public bool startCreditAmountCtrl {
            get; set;
        }
        public bool haveBeenWritten {
            get; set;
        }
        public long userId {
            get; set;
        }
        public string password {
            get; set;
        }
        public long orgId {
            get; set;
        }
        public long parentOrgId {
            get; set;
        }
        public long currencyId {
            get; set;
        }
        public int currencyPercision {
            get; set;
        }
        public DateTime billDate {
            get; set;
        }
        public int overDays {
            get; set;
        }
        public decimal tmpCreditAmount {
            get; set;
        }
        public decimal overDueCreditAmount {
            get; set;
        }
        public List<CreditAmountPermitReturnInfo> lstReturnInfo {
            get; set;
        }
        public List<CreditExcessive> lstExcessiveObj {
            get; set;
        }
    }
}
