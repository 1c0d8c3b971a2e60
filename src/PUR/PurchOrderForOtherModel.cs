/*
 * Defines plain data shapes for purchase-order risk checks: supplier arrival timeliness, material
 * quality (pass rate, return rate, return records), purchase price, material market prices, the
 * risk configuration and contract price limits. The result containers QualityRiskItem,
 * PriceRiskItem and MaterialMarketItem each carry a key, a name, a time string, an exception flag,
 * a count string, a list of Label column headers and a list of row objects. Most row classes map
 * their properties to positional JSON names col1, col2 and so on through Newtonsoft attributes, so
 * serialized rows carry column positions instead of property names.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Kingdee.K3.SCM.Core.PUR
{
    #region 采购订单风险检查-供应商到货及时率
    /// <summary>
    /// Serializes as col1 to col7 in declaration order; renaming a C# property leaves its JSON key
    /// unchanged, while changing a JsonProperty value moves that value to another column.
    /// </summary>
    public class UrgOrderInspItem
    {
        [JsonProperty("col1")]
        public int orderSeq { get; set; }
        [JsonProperty("col2")]
        public string materialNumber { get; set; }
        [JsonProperty("col3")]
        public string materialName { get; set; }
        [JsonProperty("col4")]
        public string delDate { get; set; }
        [JsonProperty("col5")]
        public int delPeriod { get; set; }
        [JsonProperty("col6")]
        public int leadTime { get; set; }
        [JsonProperty("col7")]
        public int diffDays { get; set; }
    }
    #endregion

    #region 采购订单风险-物料质量风险
    /// <summary>
    /// 物料-质检不合格记录
    /// </summary>
    public class QualityRiskItem
    {
        /// <summary>
        /// The key, name and timeStr fields recur on the price and market result containers in the
        /// same form.
        /// </summary>
        public string key { get; set; }

        public string name { get; set; }

        public string timeStr { get; set; }

        /// <summary>
        /// Each isShow flag sits beside the part it governs, but nothing in this class ties the
        /// flag to whether that part is null, so whoever fills the object sets both.
        /// </summary>
        public bool isShowPassRateItem { get; set; }
        public PassRateItem passRateItem { get; set; }

        public bool isShowReturnRateItem { get; set; }
        public ReturnRateItem returnRateItem { get; set; }

        public bool isShowReturnRecInspItem { get; set; }
        public bool isReturnException { get; set; }
        /// <summary>
        /// Held as a string and not derived from lstReturnRecInspItem here, so it only matches the
        /// list's length if the producer keeps it in step.
        /// </summary>
        public string countReturnRecInspItem { get; set; }
        /// <summary>
        /// Header labels for the rows in lstReturnRecInspItem; their order is expected to line up
        /// with the rows' col keys.
        /// </summary>
        public List<Label> lstReturnRecInspCol { get; set; }
        public List<ReturnRecInspItem> lstReturnRecInspItem { get; set; }
    }
    public class PassRateItem
    {
        public string type { get; set; }
        public string name { get; set; }
        /// <summary>
        /// Holds title, denominator and numerator as separate name/value pairs; no ratio is
        /// computed or stored by this class.
        /// </summary>
        public Rate rate { get; set; }
    }
    public class Rate
    {
        public RateLabel title { get; set; }
        public RateLabel denominator { get; set; }
        public RateLabel numerator { get; set; }
    }

    public class ReturnRateItem
    {
        public string type { get; set; }
        public string name { get; set; }
        public List<Label> lstLabel { get; set; }
    }

    /// <summary>
    /// Rows serialize as col1 to col9; the date, quantity and type values are strings, so any
    /// formatting is already applied by the producer.
    /// </summary>
    public class ReturnRecInspItem
    {
        [JsonProperty("col1")]
        public int orderSeq { get; set; }
        [JsonProperty("col2")]
        public string materialNumber { get; set; }
        [JsonProperty("col3")]
        public string materialName { get; set; }
        [JsonProperty("col4")]
        public string mrbBillNo { get; set; }
        [JsonProperty("col5")]
        public string returnDate { get; set; }
        [JsonProperty("col6")]
        public string mrType { get; set; }
        [JsonProperty("col7")]
        public string mrMode { get; set; }
        [JsonProperty("col8")]
        public string returnQty { get; set; }
        [JsonProperty("col9")]
        public string returnReason { get; set; }
    }
    #endregion

    #region 采购订单风险-物料价格风险
    /// <summary>
    /// Has the same layout as the return-record part of QualityRiskItem: an exception flag, a count
    /// string, header Labels and rows.
    /// </summary>
    public class PriceRiskItem
    {
        public string key { get; set; }

        public string name { get; set; }

        public string timeStr { get; set; }

        public bool isPriceException { get; set; }
        public string countPriceAnoInspItem { get; set; }
        public List<Label> lstPriceAnoInspCol { get; set; }
        public List<PriceAnoInspItem> lstPriceAnoInspItem { get; set; }
    }

    /// <summary>
    /// Carries two sets of attributes: System.ComponentModel ones for the display label, category
    /// and read-only state, and JsonProperty keys col1 to col5 whose order matches PropertyOrder 0
    /// to 4.
    /// </summary>
    public class PriceAnoInspItem
    {
        [DisplayName("序号"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(0)]
        [JsonProperty("col1")]
        public int orderSeq { get; set; }

        [DisplayName("物料代码"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(1)]
        [JsonProperty("col2")]
        public string materialNumber { get; set; }

        [DisplayName("物料名称"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(2)]
        [JsonProperty("col3")]
        public string materialName { get; set; }

        /// <summary>
        /// Both prices are strings, so comparing them numerically requires parsing them first.
        /// </summary>
        [DisplayName("采购价格"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(3)]
        [JsonProperty("col4")]
        public string currPrice { get; set; }

        [DisplayName("价格均值"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(4)]
        [JsonProperty("col5")]
        public string categoryPrice { get; set; }
    }
    public class PriceDiagram
    {
        public List<PricePoint> lstPricePoint { get; set; }
    }
    public class PricePoint
    {
        /// <summary>
        /// A point pairs a DateTime on the x axis with a decimal price on the y axis; priceBox
        /// holds the Label entries attached to that point.
        /// </summary>
        public DateTime pointX { get; set; }
        public decimal pointY { get; set; }
        public string label { get; set; }
        public List<Label> priceBox { get; set; }

    }
    
    /// <summary>
    /// Shared key/value/icon pair used for column headers, rate entries and price boxes across
    /// several containers.
    /// </summary>
    public class Label
    {
        public string key { get; set; }
        public string value { get; set; }
        public string icon { get; set; }
    }
    public class RateLabel
    {
        public string name { get; set; }
        /// <summary>
        /// Unlike Label and PieLabel, the value here is a decimal, so rate parts stay numeric.
        /// </summary>
        public decimal value { get; set; }
    }
    public class PieLabel
    {
        public string name { get; set; }
        public string value { get; set; }
        public string prefix { get; set; }
        public string suffix { get; set; }
    }
    #endregion

    #region 采购订单风险- 物料市场风险
    public class MaterialMarketItem
    {
        public string key { get; set; }
        public string name { get; set; }
        public bool isMaterialException { get; set; }
        public string timeStr { get; set; }
        public string countMaterialAnoInspItem { get; set; }
        public List<Label> lstMaterialAnoInspCol { get; set; }
        public List<MaterialAnoInspItem> lstMaterialAnoInspItem { get; set; }
    }

    /// <summary>
    /// Has no JsonProperty attributes, so unlike the other row classes it serializes under its
    /// property names, and its PropertyOrder starts at 1.
    /// </summary>
    public class MaterialAnoInspItem
    {
        [DisplayName("物料代码"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(1)]
        public string materialNumber { get; set; }

        [DisplayName("物料名称"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(2)]
        public string materialName { get; set; }

        [DisplayName("主合约费率"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(3)]
        public string mainContract { get; set; }

        [DisplayName("最新价格"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(4)]
        public string latestPrice { get; set; }

        [DisplayName("报价采集时间"), Category(AttrConst.AttrBasic), ReadOnly(true), PropertyOrder(5)]
        public string quotationTime { get; set; }
    }

    public class MaterialDiagram
    {
        public string marketValue { get; set; }
        public string materialName { get; set; }
        public string quotationAgency { get; set; }
        public string quotationTime { get; set; }
        public List<MateLabel> lstMaterialPriceToComp { get; set; }
        /// <summary>
        /// Points use a DateTime x value and a decimal y value, like PricePoint, but carry
        /// MaterialBox entries instead of Labels.
        /// </summary>
        public List<MaterialPoint> lstMaterialPoint { get; set; }
    }
    public class MaterialPoint
    {
        public DateTime pointX { get; set; }
        public decimal pointY { get; set; }
        public string label { get; set; }
        public List<MaterialBox> materialBox { get; set; }
    }
    public class MaterialBox
    {
        public string key { get; set; }
        public string value { get; set; }
    }

    public class MateLabel
    {
        public string key { get; set; }
        public string value { get; set; }
        /// <summary>
        /// Adds a decimal amount to the string key/value pair, so a numeric value can be kept next
        /// to the text.
        /// </summary>
        public decimal amount { get; set; }
    }
    #endregion

    #region 采购合同或订单风险风险统计排序
    /// <summary>
    /// 接口OutputData.RiskConfig
    /// </summary>
    public class PurOrderRiskConfig
    {
        /// <summary>
        /// Four score boundaries read together with the three high, mid and low labels; nothing
        /// here checks that they ascend or that the bands are consistent.
        /// </summary>
        public int minScore { get; set; }
        public int scoreOne { get; set; }
        public int scoreTwo { get; set; }
        public int maxScore { get; set; }
        public string highLabel { get; set; }
        public string midLabel { get; set; }
        public string lowLabel { get; set; }
        public string mateMonProLabel { get; set; }
        public bool isShowSummaryRisk { get; set; }
        /// <summary>
        /// Holds the list of selectable TimeInterval entries, while timeInterval keeps one value as
        /// a string.
        /// </summary>
        public List<TimeInterval> lstTimeInterval { get; set; }
        public string timeInterval { get; set; }

        /// <summary>
        /// The checks come as isShow/isUsed pairs, except isShowMatMarket, which has no isUsed
        /// counterpart.
        /// </summary>
        public bool isShowArrRate { get; set; }
        public bool isUsedArrRate { get; set; }

        public bool isShowDelInsp { get; set; }
        public bool isUsedDelInsp { get; set; }

        public bool isShowUrgOrderInsp { get; set; }
        public bool isUsedUrgOrderInsp { get; set; }

        public bool isShowPassRate { get; set; }
        public bool isUsedPassRate { get; set; }

        public bool isShowReturnRate { get; set; }
        public bool isUsedReturnRate { get; set; }

        public bool isShowReturnRecInsp { get; set; }
        public bool isUsedReturnRecInsp { get; set; }

        public bool isShowPriceAnoInsp { get; set; }
        public bool isUsedPriceAnoInsp { get; set; }

        public bool isShowMatMarket { get; set; }

        public bool isShowExternalRisk { get; set; }
        public bool isUsedExternalRisk { get; set; }
    }

    /// <summary>
    /// 30天内;central_data_through_time列表
    /// </summary>
    public class TimeInterval
    {
        /// <summary>
        /// Each interval carries a value, a display name and a time string, matching the timeStr
        /// strings carried by the result containers.
        /// </summary>
        public string value { get; set; }
        public string name { get; set; }
        public string timeStr { get; set; }
    }
    /// <summary>
    /// 采购价格和价格波点图
    /// </summary>
    public class PriceListLimitDataItem
    {
        /// <summary>
        /// 合同价格Id
        /// </summary>
        public long PriceListEntryId;
        /// <summary>
        /// 已下采购订单的合同价格
        /// </summary>
        public decimal DownPrice;
        /// <summary>
        /// 物料不可下采购订单的合同价格
        /// </summary>
        public decimal UpPrice;
    }
    #endregion

}
