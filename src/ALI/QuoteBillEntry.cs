using System;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 报价单明细
    /// </summary>
    public class QuoteBillEntry
    {
        /// <summary>
        /// 报价单内码
        /// </summary>
        public long QuoteBillId;

        /// <summary>
        /// 报价单明细内码
        /// </summary>
        public long QuoteItemId;

        /// <summary>
        /// 原材料
        /// </summary>
        public string Subject;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty;

        /// <summary>
        /// 不含税价格
        /// </summary>
        public decimal Price;

        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit;

        /// <summary>
        /// 税率
        /// </summary>
        public decimal TaxRate;

        /// <summary>
        /// 需求单据体内码
        /// </summary>
        public long PurReqEntryId;

        /// <summary>
        /// 是否被选中
        /// </summary>
        public bool IsSelect;

        /// <summary>
        /// 序号
        /// </summary>
        public int Index;

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName;

        /// <summary>
        /// 阿里业务数据包内的数据项
        /// </summary>
        public AliPriceDataEntry AliPriceDataEntry;

        /// <summary>
        /// 能否生成阿里订单
        /// </summary>
        public bool CanGenerateOrder
        {
            get
            {
                if(AliPriceDataEntry!=null)
                {
                    // An order may be made only while quoted quantity exceeds quantity already
                    // linked to orders; for example 100 quoted with 100 linked gives false.
                    return (Qty - AliPriceDataEntry.OrderJoinQty) > 0;
                }
                return false;
            }
        }

        /// <summary>
        /// 生成阿里订单错误消息
        /// </summary>
        public string GenerateOrderErrorMsg = string.Empty;
    }
}
