/*
 * Holds what is needed to fetch 1688 quotations for one purchase-request entry and to turn it into
 * purchase orders, including the quantity already ordered and the orders that reference the entry.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    public class AliPriceDataEntry
    {
        // 采购申请单分录ID
        public long PurReqEntryId;

        // 询价单ID
        public long QueryPriceBillId;

        // 单据类型
        public string BillTypeId;

        // 物料ID
        public long MaterialId;

        // 需求组织
        public long RequireOrgId;

        // 采购组织
        public long PurchaseOrgId;

        // 收货组织
        public long ReceiveOrgId;

        // 币别
        public long CurrencyId;

        // 计划确认
        public char PlanConfirm;

        // 获取报价结果
        public QuoteResult Result;

        // 查询报价按钮是否可用
        public bool CanGetquotation
        {
            get
            {
                // Quotations can be requested only once an inquiry bill is linked
                // (QueryPriceBillId not zero) and while HasPermission stays true; the permission
                // flags below start as true.
                return QueryPriceBillId != 0 && HasPermission;
            }
        }

        public bool SystemParamIsUseful = true;
        public bool HasPermission = true;
        public bool HasGenerateOrderPermission = true;

        // 引用采购订单内部ID
        public List<long> PurchaseOrderIds;

        // 引用采购订单编码
        public List<string> PurchaseOrderBillNos;

        // 已下单量
        public decimal OrderJoinQty;

        // 下单数量
        public decimal OrderQty;

        // 采购申请单编码
        public string PurReqBillNo;

        // 采购申请单ID
        public long PurReqBillId;
    }
}
