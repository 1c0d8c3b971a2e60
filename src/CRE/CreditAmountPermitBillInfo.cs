/*
 * Describes the bill a credit amount permit is checked against: its id, form, credit object type
 * and id, date, number, its organization and that organization's parent.
 */
using System;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditAmountPermitBillInfo
    {
        public long BillId { get; set; }

        public string BillFormId { get; set; }
        public string ObjectType { get; set; }
        public long ObjectId { get; set; }

        public DateTime BillDate { get; set; }
        public string BillNo { get; set; }

        /// <summary>
        /// 销售组织父级
        /// </summary>
        public long ParentOrgId { get; set; }

        public long BillOrgId { get; set; }
    }
}
