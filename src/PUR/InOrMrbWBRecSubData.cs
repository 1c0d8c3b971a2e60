using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 采购入库单、采购退料单 签收单回写源单入口实体
    /// </summary>
    public class InOrMrbWBRecSubData
    {
        /// <summary>
        /// 签收单分录内码
        /// </summary>
        public long RecSerialSubEntityId;

        /// <summary>
        /// 回写数量
        /// </summary>
        public decimal WriteBackQty;

    }
}
