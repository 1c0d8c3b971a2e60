/*
 * Declares plain data holders. One is the argument for recording orders placed from
 * assorted-purchase requests, with their source entries; the others are view models for supplier
 * summary and receipt-suspension risk cards. The risk classes use lowercase property names and
 * pair isShow flags with the values they relate to. They nest: ReceiveRiskItem holds an
 * ArrRateItem, which holds a Pie with numerator and denominator labels, plus lists of blocked-bill
 * rows with their column headers.
 */
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.PUR
{
    // 配采申请单下单记录参数
    public class AssortReqHistoryArg
    {
        // 源单单号
        public string SourceBill;

        // 下单日期
        public DateTime CreateDate;

        // 下单人
        public long CreateId;

        // 单据分录
        public List<AssortReqHistoryEntry> Entrys = new List<AssortReqHistoryEntry>();
    }

    /// <summary>
    /// One source row per entry: the request bill number, its row number and the key of the
    /// purchase-request entry it came from.
    /// </summary>
    public class AssortReqHistoryEntry
    {
        // 来源单据编号
        public string SourceBillNO;

        // 来源行号
        public long SourceRowNo;

        // 来源采购申请单分录主键
        public long SourceEntryId;
    }

    //汇总风险项
    public class SummaryRiskItem
    {
        /// <summary>
        /// Rate values such as zeroReturn and goodQuality are strings, so any percentage formatting
        /// is applied before they are set.
        /// </summary>
        public string key { get; set; }
        public string name { get; set; }
        //生成时间
        public string timeStr { get; set; }
        //供应商名称
        public string supplierName { get; set; }
        //供应商等级
        public string supplierLevel { get; set; }
        //供应商等级描述
        public string supplierLevelText { get; set; }
        //是否显示合作年限
        public bool isShowCooperationYears { get; set; }
        //合作成功x年
        public string cooperationYears { get; set; }
        //是否显示零退货零投诉率
        public bool isShowZeroReturn { get; set; }
        //零退货零投诉率x%
        public string zeroReturn { get; set; }
        //是否显示来料检合格率
        public bool isShowGoodQuality { get; set; }
        //来料检平均合格率x%
        public string goodQuality { get; set; }
        //是否显示按时交货率
        public bool isShowDeliveryOnTime { get; set; }
        //来料及时交货率x%
        public string deliveryOnTime { get; set; }
        //标签集合
        public List<Label> lstLabel { get; set; }
    }

    //收货挂起风险项
    public class ReceiveRiskItem
    {
        /// <summary>
        /// Each check section comes as a shown flag, a warning flag, a count held as text, a header
        /// list of Label and a row list; the two sections use DelInspItem and UrgOrderInspItem
        /// rows.
        /// </summary>
        public string key { get; set; }
        public string name { get; set; }
        //生成时间
        public string timeStr { get; set; }
        //是否显示收料率项
        public bool isShowArrRateItem { get; set; }
        //收料率项
        public ArrRateItem arrRateItem { get; set; }
        //是否显示交期对检项
        public bool isShowDelInspItem { get; set; }
        //交期对检是否预警
        public bool isDelException { get; set; }
        //交期对检阻断次数
        public string countDelInspItem { get; set; }
        //交期对检阻断单据表头集合
        public List<Label> lstDelInspCol { get; set; }
        //交期对检阻断单据数据集合
        public List<DelInspItem> lstDelInspItem { get; set; }
        //是否显示催单对检项
        public bool isShowUrgOrderInsp { get; set; }
        //催单对检是否预警
        public bool isUrgException { get; set; }
        //催单对检阻断次数
        public string countUrgOrderInsp { get; set; }
        //催单对检阻断单据表头集合
        public List<Label> lstUrgOrderInspCol { get; set; }
        //催单对检阻断单据数据集合
        public List<UrgOrderInspItem> lstUrgOrderInspItem { get; set; }
    }

    /// <summary>
    /// Groups the type and name of a receipt-rate metric with the Pie that displays it.
    /// </summary>
    public class ArrRateItem
    {
        //收料率项类型
        public string type { get; set; }
        //名称
        public string name { get; set; }
        //饼图
        public Pie pie { get; set; }
    }

    //饼图
    public class Pie
    {
        //百分比
        public decimal rate { get; set; }
        //顶部文字
        public string text { get; set; }
        //分母
        public PieLabel denominator { get; set; }
        //分子
        public PieLabel numerator { get; set; }
    }

    /// <summary>
    /// One row of a blocked delivery-date check: the order line number, the material and the two
    /// dates, all dates held as text.
    /// </summary>
    public class DelInspItem
    {
        //订单行号
        public int orderSeq { get; set; }
        //物料编码
        public string materialNumber { get; set; }
        //物料名称
        public string materialName { get; set; }
        //交期
        public string delDate { get; set; }
        //供应商预计收货日期
        public string arrDate { get; set; }
    }
}
