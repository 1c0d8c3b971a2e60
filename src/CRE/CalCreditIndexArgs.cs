/*
 * Event arguments that carry the organization and customer ids of one credit-index calculation.
 */
using System;

namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 信用指标事件
    /// </summary>
    public class CalCreditIndexArgs : System.EventArgs
    {
        /// <summary>
        /// Both ids are set once here. Their setters are private.
        /// </summary>
        public CalCreditIndexArgs(long orgId, long custId)
        {
            this.OrgId = orgId;
            this.CustId = custId;
        }

        /// <summary>
        /// 获取信用计算组织内码
        /// </summary>
        public long OrgId
        {
            get;
            private set;
        }

        /// <summary>
        /// 获取当前客户内码
        /// </summary>
        public long CustId
        {
            get;
            private set;
        }
    }
}
