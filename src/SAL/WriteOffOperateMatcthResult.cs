using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 核销操作匹配结果集
    /// </summary>
    public class WriteOffOperateMatcthResult
    {
        /// <summary>
        /// 出库单单据体
        /// </summary>
        public List<DynamicObject> outStockMatchRow { get; set; }

        /// <summary>
        /// 退货单单据体
        /// </summary>
        public List<DynamicObject> returnMatchRow { get; set; }
    }
}
