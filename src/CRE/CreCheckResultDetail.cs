/*
 * One bill listed in a check result, with its form, organization, id, number and date.
 */
using System;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CRECheckResultDetail
    {
        public string BillFormId;
        public long OrgId;
        public long BillId;
        public string BillNo;
        public DateTime BillDate;
    }
}
