using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里更新价格数据
    /// </summary>
    public class AliPriceUpdataDataEntry
    {
        /// <summary>
        /// 需求订单单据体内码
        /// </summary>
        public long PurReqEntryId;

        /// <summary>
        /// 当前关联采购订单的数量总和
        /// </summary>
        public decimal OrderJoinQty;

        /// <summary>
        /// 关联采购单的内码
        /// </summary>
        public List<long> PurchaseOrderIds;

        /// <summary>
        /// 关联采购单的单号
        /// </summary>
        public List<string> PurchaseOrderBillNos;
    }
}
