using System;

namespace Kingdee.K3.SCM.Core.DRP
{
    /// <summary>
    /// 动态参照采购申请单列表过滤条件
    /// </summary>
    [Serializable]
    public class OrderCondition
    {

        /// <summary>
        /// 渠道Id
        /// </summary>
        public long ChannelId { get; set; }


        /// <summary>
        /// 物料开始编码
        /// </summary>
        public string MaterialNumberFrom { get; set; }


        /// <summary>
        /// 物料结束编码
        /// </summary>
        public string MaterialNumberTo { get; set; }
    }
}
