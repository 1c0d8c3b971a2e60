/*
 * Serializable holder of a channel's id and its organization, customer, supplier and department
 * ids, so instances can go through binary serialization.
 */
using Kingdee.BOS.Core.Metadata;
using System;

namespace Kingdee.K3.SCM.Core.DRP
{
    /// <summary>
    /// 渠道组织信息
    /// </summary>
    [Serializable]
    public class ChannelOrg
    {
        public long ChannelId { get; set; }
        public long ChannelOrgId { get; set; }
        public long ChannelCustId { get; set; }
        public long ChannelSupplyId { get; set; }
        public long ChannelDeptId { get; set; }
    }
}
