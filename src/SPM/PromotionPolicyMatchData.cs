using Kingdee.BOS;
using Kingdee.BOS.Util;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SPM
{
    /// <summary>
    /// 促销政策匹配基础数据
    /// </summary>
    [Serializable]
    public class PromotionPolicyMatchData
    {
        /// <summary>
        /// 促销政策ID
        /// </summary>
        public long PromotionPolicyID { get; set; }

        /// <summary>
        /// 促销项目
        /// </summary>
        public string PromotionProject { get; set; }

        /// <summary>
        /// 促销内容
        /// </summary>
        public string PromotionContent { get; set; }

        /// <summary>
        /// 促销政策条目ID
        /// </summary>
        public long PromotionPolicyEntryID { get; set; }

        /// <summary>
        /// 活动方式
        /// </summary>
        public long PromotionModeID { get; set; }

        /// <summary>
        /// 销售组织
        /// </summary>
        public long SaleOrgID { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public long CustomerID { get; set; }

        /// <summary>
        /// 业务时间
        /// </summary>
        public DateTime BizDate { get; set; }

        /// <summary>
        /// 订单币别
        /// </summary>
        public long CurrencyID { get; set; }

        /// <summary>
        /// 组号
        /// </summary>
        public long GroupNumber { get; set; }

        /// <summary>
        /// 物料分组
        /// </summary>
        public long MaterialGroupID { get; set; }

        /// <summary>
        /// 物料
        /// </summary>
        public long MaterialID { get; set; }

        /// <summary>
        /// 计价单位
        /// </summary>
        public long UnitID { get; set; }

        /// <summary>
        /// 基本单位
        /// </summary>
        public long BaseUnitID { get; set; }

        /// <summary>
        /// 辅助属性
        /// </summary>
        public long AttrValueID { get; set; }

        /// <summary>
        /// 赠品类型
        /// </summary>
        public string PresentType { get; set; }

        /// <summary>
        /// 赠品数量
        /// </summary>
        public decimal PresentQty { get; set; }

        /// <summary>
        /// 赠品基本数量
        /// </summary>
        public decimal PresentBaseQty { get; set; }

        /// <summary>
        /// 商品数量
        /// </summary>
        public decimal PurchaseQty { get; set; }
        /// <summary>
        /// 商品基本数量
        /// </summary>
        public decimal PurchaseBaseQty { get; set; }
        /// <summary>
        /// 商品金额
        /// </summary>
        public decimal PurchaseAmount { get; set; }

        /// <summary>
        /// 累计商品数量(汇总同一组)
        /// </summary>
        public decimal CountPurchaseQty { get; set; }

        /// <summary>
        /// 累计商品基本数量(汇总同一组)
        /// </summary>
        public decimal CountPurchaseBaseQty { get; set; }

        /// <summary>
        /// 累计商品金额(汇总同一组)
        /// </summary>
        public decimal CountPurchaseAmount { get; set; }

        /// <summary>
        /// 促销价格
        /// </summary>
        public decimal PromotionPrice { get; set; }

        /// <summary>
        /// 折扣类型
        /// </summary>
        public string DiscountType { get; set; }

        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal DiscountRate { get; set; }

        /// <summary>
        /// 折扣额
        /// </summary>
        public decimal DiscountAmount { get; set; }

        /// <summary>
        /// 单据折扣率
        /// </summary>
        public decimal SingleBillDiscountRate { get; set; }

        /// <summary>
        /// 单据折扣额
        /// </summary>
        public decimal SingleBillDiscountAmount { get; set; }

        /// <summary>
        /// 单据内码
        /// </summary>
        public long BillID { get; set; }

        /// <summary>
        /// 单据分录内码
        /// </summary>
        public long BillEntryID { get; set; }

        /// <summary>
        /// 是否全单折扣
        /// </summary>
        public string IsBillDiscount { get; set; }

        /// <summary>
        /// 累计赠品数量(汇总同一组)
        /// </summary>
        public decimal PromotionQty { get; set; }

        /// <summary>
        /// 累计赠品基本数量(汇总同一组)
        /// </summary>
        public decimal PromotionBaseQty { get; set; }

        /// <summary>
        /// 累计赠品金额(汇总同一组)
        /// </summary>
        public decimal PromotionAmount { get; set; }

        /// <summary>
        /// 判断模式
        /// </summary>
        public string JudgementModel { get; set; }

        /// <summary>
        /// 赠送上限
        /// </summary>
        public string PresentLimit { get; set; }

        /// <summary>
        /// 赠送上限数量
        /// </summary>
        public decimal PresentLimitQty { get; set; }

        /// <summary>
        /// 下单价格
        /// </summary>
        public decimal BillOldPrice { get; set; }

        /// <summary>
        /// 下单单据折扣率
        /// </summary>
        public decimal BillOldDiscountRate { get; set; }

        /// <summary>
        /// 下单折扣额
        /// </summary>
        public decimal BillOldDiscount { get; set; }

        /// <summary>
        /// 缓存对象id,用于根据历史缓存数据,进行匹配(只读取不存储)
        /// </summary>
        public string PageId { get; set; }

        /// <summary>
        /// 是否匹配满足条件
        /// </summary>
        public bool IsMatchCondition { get; set; }

        /// <summary>
        /// 已促销明细行关键字
        /// </summary>
        public string PromotionSelectKey { get; set; }
        /// <summary>
        /// 组合方式
        /// </summary>
        public string compoundMode { get; set; }

        /// <summary>
        /// 同一组次同一条目是否全满足0，是1
        /// </summary>
        public int IsSameMod { get; set; }

        /// <summary>
        /// 倍数条件-数量
        /// </summary>
        public int QtyDivisor { get; set; }

        /// <summary>
        /// 倍数条件-金额
        /// </summary>
        public int AmtDivisor { get; set; }
        /// <summary>
        /// 是否满足倍数条件
        /// </summary>
        public bool IsDoubleDiscount { get; set; }
        /// <summary>
        /// 是否满足金额倍数条件
        /// </summary>
        public bool IsDoubleDiscountAmt { get; set; }
        /// <summary>
        /// 审核日期
        /// </summary>
        public DateTime approveDate { get; set; }
        /// <summary>
        /// 单价折扣类型
        /// </summary>
        public string policyType { get; set; }

        /// <summary>
        /// 辅助属性
        /// </summary>
        public Dictionary<string, object> map { get; set; }
        /// <summary>
        /// 是否开启单据折扣条件
        /// </summary>
        public int isBillDiscountEx { get; set; }
        /// <summary>
        /// 单据折扣条件
        /// </summary>
        public string billDiscountExEntrys { get; set; }
        /// <summary>
        /// ‘促销编码’
        /// </summary>
        public string PromotionNumber { get; set; }
        /// <summary>
        /// 自由项-批号
        /// </summary>
        public string Lot { get; set; }
        /// <summary>
        /// 基础资料1
        /// </summary>
        public long baseData1 { get; set; }
        /// <summary>
        /// 基础资料2
        /// </summary>
        public long baseData2 { get; set; }
        /// <summary>
        /// 文本1
        /// </summary>
        public string text1 { get; set; }
        /// <summary>
        /// 文本2
        /// </summary>
        public string text2 { get; set; }
        /// <summary>
        /// 辅助资料1
        /// </summary>
        public string assistData1 { get; set; }
        /// <summary>
        /// 辅助资料2
        /// </summary>
        public string assistData2 { get; set; }

        //辅助属性显示方案
        public string AUXPROPNAME = "AuxrpoName";

    }
}
