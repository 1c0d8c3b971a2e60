using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SAL
{
    #region 重算模拟报价类

    /// <summary>
    /// Input for recalculating an existing simulated quotation. Unlike SimulateParameter it has no
    /// constructor, so its lists and precision fields stay null or zero until the caller fills
    /// them.
    /// </summary>
    public class ReCalcSimulateParameter
    {
        /// <summary>
        /// 报价组织
        /// </summary>
        public long QuoteOrgId = 0;

        /// <summary>
        /// 报价币别
        /// </summary>
        public long QuoteCurrencyId = 0;

        /// <summary>
        /// 客户
        /// </summary>
        public long CustId = 0;

        /// <summary>
        /// 产品临时表
        /// </summary>
        public string TmpSimulateProductTableName;

        /// <summary>
        /// 中间结果临时表
        /// </summary>
        public string TmpSimulateResultTableName;

        /// <summary>
        /// 中间结果暂存表
        /// </summary>
        public string TmpSimulateResultCobyTableName;

        /// <summary>
        /// 成本价格临时表
        /// </summary>
        public string TmpCostPriceTableName;

        /// <summary>
        /// 价格临时表
        /// </summary>
        public string TmpGetPriceTableName;

        /// <summary>
        /// 物料初始化成本临时表
        /// </summary>
        public string TmpInitCostPriceTableName;

        /// <summary>
        /// 核算本位币
        /// </summary>
        public long BaseCurrencyId = 0;

        /// <summary>
        /// 成本核算组织
        /// </summary>
        public long AcctOrgId = 0;

        /// <summary>
        /// 基准成本核算体系
        /// </summary>
        public long AcctSystemId = 0;

        /// <summary>
        /// 成本策略Id
        /// </summary>
        public long AcctPolicyId = 0;

        /// <summary>
        /// 单价精度
        /// </summary>
        public int PriceScalar;

        /// <summary>
        /// 金额精度
        /// </summary>
        public int AmountScalar;

        /// <summary>
        /// 是否含税单价
        /// </summary>
        public bool GetTaxPrice = false;

        /// <summary>
        /// 计算损耗率
        /// </summary>
        public bool ConsiderLossRate = false;

        /// <summary>
        /// 计算成本费率
        /// </summary>
        public bool ConsiderCPRate = false;

        /// <summary>
        /// 考虑暂存数据
        /// </summary>
        public bool ConsiderBOMCobyData = false;

        /// <summary>
        /// 考虑跳阶
        /// </summary>
        public bool CalcSkipFee = false;

        /// <summary>
        /// 产品信息
        /// </summary>
        public List<SimulateBillProduct> ProductInfo;

        /// <summary>
        /// 调价单行定价设置
        /// </summary>
        public List<ReCalPriceListSet> PriceListSetInfo;

        /// <summary>
        /// 简化参数定价
        /// </summary>
        public DynamicObjectCollection PriceSourceInfo;
    }

    /// <summary>
    /// 表体产品重算原型对象
    /// </summary>
    public class SimulateBillProduct
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 行内码
        /// </summary>
        public long EntryId = 0;

        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId = 0;

        /// <summary>
        /// 对应产品Id
        /// </summary>
        public long ProductMasterId = 0;

        /// <summary>
        /// BomId
        /// </summary>
        public long BomId = 0;

        /// <summary>
        /// 销售单位
        /// </summary>
        public long UnitId = 0;

        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal Qty = 0;

        /// <summary>
        /// 计价单位
        /// </summary>
        public long PriceUnitId = 0;

        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal PriceUnitQty = 0;

        /// <summary>
        /// 供应组织
        /// </summary>
        public long SupplyOrgId = 0;

        /// <summary>
        /// 策略物料类型
        /// </summary>
        public string ErpClsId;

        /// <summary>
        /// 产品定价来源
        /// </summary>
        public string SubPriceSource;

        /// <summary>
        /// 层级明细行
        /// </summary>
        public List<SimulateBillSubItem> SubItemInfo;
    }

    /// <summary>
    /// 表体子项重算原型对象
    /// </summary>
    public class SimulateBillSubItem
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 内码
        /// </summary>
        public long EntryId = 0;

        /// <summary>
        /// 行Id
        /// </summary>
        public string RowId;

        /// <summary>
        /// 父行Id
        /// </summary>
        public string ParentRowId;

        /// <summary>
        /// 子项物料
        /// </summary>
        public long MaterialId = 0;

        /// <summary>
        /// 子项对应物料
        /// </summary>
        public long MaterialMasterId = 0;

        /// <summary>
        /// 子项辅助属性
        /// </summary>
        public long AuxPropId = 0;

        /// <summary>
        /// 物料类型
        /// </summary>
        public string ERPClsId;

        /// <summary>
        /// 计量单位
        /// </summary>
        public long UnitId = 0;

        /// <summary>
        /// 用量
        /// </summary>
        public decimal Qty = 0;

        /// <summary>
        /// 计价单位
        /// </summary>
        public long PriceUnitId = 0;

        /// <summary>
        /// 计价单位数量
        /// </summary>
        public decimal PriceUnitQty = 0;

        /// <summary>
        /// 成本价格来源
        /// </summary>
        public string RawPriceSource;

        /// <summary>
        /// 成本参考价格来源
        /// </summary>
        public string RawRefPriceSource;

        /// <summary>
        /// 正常成本价格来源
        /// </summary>
        public string SubPriceSource;
        /// <summary>
        /// 正常成本参考价格来源
        /// </summary>
        public string SubRefPriceSource;

        /// <summary>
        /// 无税成本价格
        /// </summary>
        public decimal RawPrice = 0;

        /// <summary>
        /// 无税参考成本价格
        /// </summary>
        public decimal RawRefPrice = 0;

        /// <summary>
        /// 正常成本无税价格
        /// </summary>
        public decimal SubPrice = 0;

        /// <summary>
        /// Normal reference cost price without tax, paired with SubPrice in the same way
        /// RawRefPrice is paired with RawPrice.
        /// </summary>
        public decimal SubRefPrice = 0;

        /// <summary>
        /// 供应组织
        /// </summary>
        public long SupplyOrgId = 0;

        /// <summary>
        /// 是否计算
        /// </summary>
        public string IsCalc;

        /// <summary>
        /// 物料类型
        /// </summary>
        public string MaterialType;

        /// <summary>
        /// 替代组
        /// </summary>
        public int ReplaceGroup = 0;

        #region 计价单位价格

        /// <summary>
        /// 计价单位无税成本价格
        /// </summary>
        public decimal PriceUnitRawPrice = 0;

        /// <summary>
        /// 计成单位无税参考成本价格
        /// </summary>
        public decimal PriceUnitRawRefPrice = 0;

        /// <summary>
        /// 计价单位正常成本无税价格
        /// </summary>
        public decimal PriceUnitSubPrice = 0;

        /// <summary>
        /// 计价单位正常无税参考成本
        /// </summary>
        public decimal PriceUnitSubRefPrice = 0;

        #endregion 计价单位价格

        #region 金额计算

        /// <summary>
        /// 计价单位无税成本金额
        /// </summary>
        public decimal RawAmount = 0;

        /// <summary>
        /// 计价单位正常成本金额
        /// </summary>
        public decimal SubAmount = 0;

        /// <summary>
        /// 计价单位正常成本参考金额
        /// </summary>
        public decimal SubRefAmount = 0;

        #endregion 金额计算

        #region 复合成本相关

        /// <summary>
        /// bomId
        /// </summary>
        public long BomId = 0;

        /// <summary>
        /// 成本计价基本单耗
        /// </summary>
        public decimal BaseUnitQty = 0;

        /// <summary>
        /// bom内码
        /// </summary>
        public long BomEntryId = 0;

        /// <summary>
        /// 跳阶
        /// </summary>
        public bool IsSkip = false;

        /// <summary>
        /// 是否结束层级
        /// </summary>
        public bool IsEndLevel = false;

        /// <summary>
        /// 全部跳阶情况下的正常成本单价
        /// </summary>
        public decimal TotalSubPrice = 0;

        /// <summary>
        /// 全部跳阶情况下的正常参考成本单价
        /// </summary>
        public decimal TotalSubRefPrice = 0;

        /// <summary>
        /// 全部跳阶情况下的正常成本金额
        /// </summary>
        public decimal TotalSubAmount = 0;

        /// <summary>
        /// 全部跳阶情况下的正常成本参考金额
        /// </summary>
        public decimal TotalSubRefAmount = 0;

        #endregion 复合成本相关
    }

    /// <summary>
    /// 调价单定价设置
    /// </summary>
    public class ReCalPriceListSet
    {
        /// <summary>
        /// 往来/历史
        /// </summary>
        public string PriceSourceType;

        /// <summary>
        /// 简化版价格来源
        /// </summary>
        public string PriceSource;

        /// <summary>
        /// 采购价目表价格组织
        /// </summary>
        public string StrPriceOrgIds;

        /// <summary>
        /// 采购价目表选价集
        /// </summary>
        public string GetPriceSet;

        /// <summary>
        /// 采购原始价目表Id
        /// </summary>
        public string FSrcPriceListId;
    }
    #endregion 重算模拟报价类

    #region 表头产品重算结果

    /// <summary>
    /// Outcome of a recalculation. When IsSuccess is false, Message carries the reason and
    /// ProductInfo may be null.
    /// </summary>
    public class ReCalcSimulateResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSuccess = false;

        /// <summary>
        /// 错误消息
        /// </summary>
        public string Message;

        /// <summary>
        /// 例表产品表
        /// </summary>
        public List<SimulateResultProduct> ProductInfo;
    }

    /// <summary>
    /// Recalculated costs for one product row. RowIndex and EntryId tie it back to the
    /// SimulateBillProduct that was sent in.
    /// </summary>
    public class SimulateResultProduct
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 行内码
        /// </summary>
        public long EntryId = 0;

        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId = 0;

        /// <summary>
        /// 原材料成本
        /// </summary>
        public decimal MaterialCost = 0;

        /// <summary>
        /// 子项成本
        /// </summary>
        public decimal SubCost = 0;

        /// <summary>
        /// 制造费用
        /// </summary>
        public decimal ManufactureExpense = 0;

        /// <summary>
        /// 人责费用
        /// </summary>
        public decimal LaborExpense = 0;

        /// <summary>
        /// 采购件对账费
        /// </summary>
        public decimal PcsAmount = 0;

        /// <summary>
        /// 本次成本价格
        /// </summary>
        public decimal ThisSubPrice = 0;

        /// <summary>
        /// 本次成本金额
        /// </summary>
        public decimal ThisSubAmount = 0;

        /// <summary>
        /// 层级明细行
        /// </summary>
        public List<SimulateResultSubItem> SubItemInfo;
    }

    /// <summary>
    /// Recalculated prices for one hierarchy row. RowId matches SimulateBillSubItem.RowId, so
    /// results map back to input rows by that key rather than by position.
    /// </summary>
    public class SimulateResultSubItem
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowIndex = 0;

        /// <summary>
        /// 行Id
        /// </summary>
        public string RowId;

        /// <summary>
        /// 原材料单价
        /// </summary>
        public decimal RawPrice = 0;

        /// <summary>
        /// 原材料参考单价
        /// </summary>
        public decimal RawRefPrice = 0;

        /// <summary>
        /// 原材料金额
        /// </summary>
        public decimal RawAmount = 0;

        /// <summary>
        /// 子项单价
        /// </summary>
        public decimal SubPrice = 0;

        /// <summary>
        /// 子项参考单价
        /// </summary>
        public decimal SubRefPrice = 0;

        /// <summary>
        /// 子项金额
        /// </summary>
        public decimal SubAmount = 0;

        /// <summary>
        /// 累计子项单价
        /// </summary>
        public decimal TotalSubPrice = 0;

        /// <summary>
        /// 累计子项参考单价
        /// </summary>
        public decimal TotalSubRefPrice = 0;

        /// <summary>
        /// 累计子项金额
        /// </summary>
        public decimal TotalSubAmount = 0;

        /// <summary>
        /// 累计子项金额参考
        /// </summary>
        public decimal TotalSubRefAmount = 0;

        /// <summary>
        /// 制造费用
        /// </summary>
        public decimal ManufactureExpense = 0;

        /// <summary>
        /// 人责费用
        /// </summary>
        public decimal LaborExpense = 0;

        /// <summary>
        /// 采购件对账费
        /// </summary>
        public decimal PcsAmount = 0;

        #region 暂估行用字段

        /// <summary>
        /// 标准工时
        /// </summary>
        public decimal StdLaborTime = 0;

        /// <summary>
        /// 标准工资率
        /// </summary>
        public decimal StdWage = 0;

        /// <summary>
        /// 变动率
        /// </summary>
        public decimal ChangeRate = 0;

        /// <summary>
        /// 采购模块回算的件对账价，
        /// </summary>
        public decimal PcsPrice = 0;

        /// <summary>
        /// 采购模块回算的件对账价金额
        /// </summary>
        public decimal CobyAmount = 0;

        #endregion 暂估行用字段
    }

    /// <summary>
    /// Links one serial number to the upstream entry it came from and the downstream entry it moves
    /// to.
    /// </summary>
    public class SerialNoChangeInfoItem
    {
        /// <summary>
        /// 创单分录内码.
        /// </summary>
        public int UpstreamEntryId { get; set; }

        /// <summary>
        /// 下游分录内码.
        /// </summary>
        public int DownstreamEntryId { get; set; }

        /// <summary>
        /// 源单分录（序列号明细）内码.
        /// </summary>
        public int DetailId { get; set; }

        /// <summary>
        /// 序列号Id.
        /// </summary>
        public int SerialId { get; set; }

        /// <summary>
        /// 序列号.
        /// </summary>
        public string SerialNo { get; set; }
    }

    #endregion 表头产品重算结果

    #region 中间表结构常量
    /// <summary>
    /// Constants shared by the simulation and recalculation code.
    /// </summary>
    public class SimulateConst
    {
        /// <summary>
        /// Form identifier of the simulated quotation bill.
        /// </summary>
        public const string SimulateQuoteFormId = "Sal_SimulateQuotation";
    }

    /// <summary>
    /// Marks which of the two raw-material prices a row holds. "A" is the cost price and "B" the
    /// reference price, matching RawPrice and RawRefPrice on SimulateBillSubItem.
    /// </summary>
    public class SimulateRawPriceType
    {
        public const string RawPrice = "A";

        public const string RawRefPrice = "B";
    }

    /// <summary>
    /// Raw-material pricing source codes. A single letter means something only together with its
    /// owning class. "B" here is the purchase price list, but in SimulateSubPriceSource "B" is the
    /// latest payable price.
    /// </summary>
    public class SimulateRawPriceSource
    {
        /// <summary>
        /// "A" is the material cost source here, while in SimulateSubPriceSource "A" is the
        /// purchase price list. Check which class a stored code came from before comparing it.
        /// </summary>
        public const string MatCost = "A";

        public const string PurPriceList = "B";

        public const string LatestInStockPrice = "C";

        public const string LastestPurOrderPrice = "D";

        public const string InitWeightAdvPrice = "E";

        /// <summary>
        /// "Z" stands for the cross-organization price list in all three source classes.
        /// </summary>
        public const string OverOrgPriceList = "Z";

        /// <summary>
        /// "Q" means the price comes from the lower-level sub-items. It has the same letter in the
        /// raw, sub-item and self-made source classes, so it can be tested without knowing the item
        /// kind.
        /// </summary>
        public const string FromSubItem = "Q";

        /// <summary>
        /// Letters "F" and "G" are used only by raw materials. The sub-item and self-made classes
        /// define no constant for them.
        /// </summary>
        public const string NewMoveAdvPrice = "F";//新移动加权价

        public const string VMIPriceList = "G";//VMI价格表
    }

    /// <summary>
    /// Marks which of the two sub-item prices a row holds. "A" is the normal price and "B" the
    /// reference price, matching SubPrice and SubRefPrice.
    /// </summary>
    public class SimulateSubPriceType
    {
        public const string SubPrice = "A";

        public const string SubRefPrice = "B";
    }

    /// <summary>
    /// Sub-item pricing source codes. Most letters mean something else than in
    /// SimulateRawPriceSource, so values from the two sets must not be mixed in one comparison.
    /// </summary>
    public class SimulateSubPriceSource
    {
        public const string PurPriceList = "A";

        public const string LatestAPPrice = "B";

        public const string LastestPurOrderPrice = "C";

        public const string FromSubItem = "Q";

        public const string OverOrgPriceList = "Z";
    }

    /// <summary>
    /// Self-made part pricing source codes. "B" matches the raw purchase price list, and "P" is
    /// used only here for the latest inbound cost.
    /// </summary>
    public class SimulateSelfMadePriceSource
    {
        public const string FromSubItem = "Q";

        /// <summary>
        /// The in-stock cost is "C" for raw materials but "P" for self-made parts. A stored code
        /// therefore tells the two apart.
        /// </summary>
        public const string LatestInStockPrice = "P";

        public const string OverOrgPriceList = "Z";

        public const string PurPriceList = "B";/*价目表*/
    }

    /// <summary>
    /// Codes for CustomFeeSet.PriceType. "A" covers all fees and "B" only the non-production ones.
    /// </summary>
    public class SimulateCustomExpensePriceType
    {
        /// <summary>
        /// 全部费用
        /// </summary>
        public const string CustomExpense = "A";

        /// <summary>
        /// 非生产性费用
        /// </summary>
        public const string CustomeNoCostExpense = "B";
    }

    //助手界面价格来源
    public class AssitSimulatePriceSource
    {
        #region 原材料价格特殊的，
        

        /// <summary>
        /// 原材料物料成本
        /// </summary>
        public const string RawMatCost = "5a1e198557fbc5";

        /// <summary>
        /// 原材料采购价目表
        /// </summary>
        public const string RawPurPriceList = "5a1e199f57fbc7";

        /// <summary>
        /// 原材料最新入库成本
        /// </summary>
        public const string RawLatestInStockPrice = "5a1e19b057fbc9";

        /// <summary>
        /// 原材料采购订单最新价格
        /// </summary>
        public const string RawLastestPurOrderPrice = "5a1e19c057fbcb";

        /// <summary>
        /// 原材料期初加权价
        /// </summary>
        public const string RawInitWeightAdvPrice = "5a1e333c57fc35";
        #endregion 原材料价格特殊的
        
        #region 子项成本价格特殊的

        /// <summary>
        /// 子项采购价目表
        /// </summary>
        public const string SubPurPriceList = "ca11213157ab42";

        /// <summary>
        /// 子项最新应付单成本
        /// </summary>
        public const string SubLatestAPPrice = "5a1e4eae57fcb9";

        /// <summary>
        /// 子项最新采购订单价格
        /// </summary>
        public const string SubLastestPurOrderPrice = "5a1e19c057fbcb";

        #endregion 子项成本价格特殊的

        /// <summary>
        /// 子项来源自下级
        /// </summary>
        public const string SubFromSubItem = "5a1e19ce57fbcd";

        /// <summary>
        /// 自制件子项来自下级
        /// </summary>
        public const string SelfFromSubItem = "5a1e19ce57fbcd";

        #region 自制件价格特殊的
        /// <summary>
        /// 自制件最新入库成本
        /// </summary>
        public const string SelfLatestInStockPrice = "5a1e1a6657fbe2";

        /// <summary>
        /// 手工指定
        /// </summary>
        public const string ManualSpecified = "5a1e233157fc32";

        /// <summary>
        /// 自制件自制价目表
        /// </summary>
        public const string OverOrgPriceList = "5a11213157fc33";
        #endregion 自制件价格特殊的

        /// <summary>
        /// 移动加权平均价
        /// </summary>
        public const string NewMoveAdvPrice = "cd12293457fab3";

        /// <summary>
        /// VMI/BPR
        /// </summary>
        public const string VMIPriceList = "cd12293457fab4";
    }
    #endregion 中间表结构常量

    #region 表头产品计算

    /// <summary>
    /// Input for the first simulation of a quotation. Pricing is given per item kind as raw,
    /// sub-item and self-made lists of PriceSet.
    /// </summary>
    public class SimulateParameter
    {
        /// <summary>
        /// 报价单组织
        /// </summary>
        public long QuoteOrgId = 0;

        /// <summary>
        /// 报价币别
        /// </summary>
        public long QuoteCurrencyId = 0;

        /// <summary>
        /// 客户
        /// </summary>
        public long CustId = 0;

        /// <summary>
        /// 产品信息
        /// </summary>
        public List<SimulateProduct> ProductInfo;

        /// <summary>
        /// 原材料定价设置
        /// </summary>
        public List<PriceSet> RawPriceInfo;

        /// <summary>
        /// 子项定价设置
        /// </summary>
        public List<PriceSet> SubPriceInfo;

        /// <summary>
        /// 费用设置
        /// </summary>
        public List<CustomFeeSet> CustomFeeInfo;

        /// <summary>
        /// 自制件定价设置
        /// </summary>
        public List<PriceSet> SelfMadePriceInfo;

        /// <summary>
        /// 暂时未用到 展开外购件
        /// </summary>
        public bool ExpandWGMaterial = false;

        /// <summary>
        /// 展开发料件，
        /// </summary>
        public bool OnlyIssueMaterial = false;

        /// <summary>
        /// 是否含税单价
        /// </summary>
        public bool GetTaxPrice = false;

        /// <summary>
        /// 计算损耗率
        /// </summary>
        public bool ConsiderLossRate = false;

        /// <summary>
        /// 计算成本费率
        /// </summary>
        public bool ConsiderCPRate = false;

        /// <summary>
        /// 考滤暂存数据
        /// </summary>
        public bool ConsiderBOMCobyData = false;

        /// <summary>
        /// 换算成本计价单位
        /// </summary>
        public bool ConsiderUnitScalar = false;

        /// <summary>
        /// 计算跳阶
        /// </summary>
        public bool CalcSkipFee = false;

        /// <summary>
        /// 产品临时表
        /// </summary>
        public string TmpSimulateProductTableName;

        /// <summary>
        /// 中间结果临时表
        /// </summary>
        public string TmpSimulateResultTableName;

        /// <summary>
        /// 中间结果暂存表
        /// </summary>
        public string TmpSimulateResultCobyTableName;

        /// <summary>
        /// 成本价格临时表
        /// </summary>
        public string TmpCostPriceTableName;

        /// <summary>
        /// 物料初始化成本临时表
        /// </summary>
        public string TmpInitCostPriceTableName;

        /// <summary>
        /// 价格临时表
        /// </summary>
        public string TmpGetPriceTableName;

        /// <summary>
        /// 核算本位币
        /// </summary>
        public long BaseCurrencyId = 0;

        /// <summary>
        /// 成本核算组织
        /// </summary>
        public long AcctOrgId = 0;

        /// <summary>
        /// 基准成本核算体系
        /// </summary>
        public long AcctSystemId = 0;

        /// <summary>
        /// 成本策略Id
        /// </summary>
        public long AcctPolicyId = 0;

        /// <summary>
        /// 单价精度
        /// </summary>
        public int PriceScalar;

        /// <summary>
        /// 金额精度
        /// </summary>
        public int AmountScalar;

        /// <summary>
        /// 销售报价单 应收账款
        /// </summary>
        public string BillSource;

        /// <summary>
        /// 简化参数定价
        /// </summary>
        public DynamicObjectCollection PriceSourceInfo;

        /// <summary>
        /// Defaults a fresh parameter to four decimal places for unit prices and two for amounts,
        /// with loss rate, staged BOM data and cost-unit conversion on and cost-plus rate off.
        /// Callers that want other settings must overwrite these after construction.
        /// </summary>
        public SimulateParameter()
        {
            // Every list starts empty rather than null, so code that reads a new parameter can
            // enumerate the lists without checking for null.
            ProductInfo = new List<SimulateProduct>();
            RawPriceInfo = new List<PriceSet>();
            SubPriceInfo = new List<PriceSet>();
            CustomFeeInfo = new List<CustomFeeSet>();
            SelfMadePriceInfo = new List<PriceSet>();
            // Price precision is kept wider than amount precision, so a unit price can round at
            // four places before being multiplied into an amount that rounds at two.
            PriceScalar = 4;
            AmountScalar = 2;
            ExpandWGMaterial = false;
            // This default differs from ReCalcSimulateParameter, whose field initializer leaves
            // staged BOM data off.
            ConsiderBOMCobyData = true;
            // Loss rate is on here, while ReCalcSimulateParameter leaves it off unless a caller
            // sets it.
            ConsiderLossRate = true;
            ConsiderCPRate = false;
            // Only this class has the unit-scalar switch. ReCalcSimulateParameter has no matching
            // field.
            ConsiderUnitScalar = true;
        }
    }

    /// <summary>
    /// 表头基准产品
    /// </summary>
    public class SimulateProduct
    {
        /// <summary>
        /// 产品Id
        /// </summary>
        public long ProductId = 0;

        /// <summary>
        /// 辅助属性
        /// </summary>
        public DynamicObject AuxPropId;

        /// <summary>
        /// Bom来源
        /// </summary>
        public string BomSource;

        /// <summary>
        /// Bom内码
        /// </summary>
        public long BomId = 0;

        /// <summary>
        /// 计量单位
        /// </summary>
        public long UnitId = 0;

        /// <summary>
        /// 计价单位
        /// </summary>
        public long BaseUnitId = 0;

        /// <summary>
        /// 数量
        /// </summary>
        public decimal Qty = 0;

        /// <summary>
        /// 税率
        /// </summary>
        public decimal TaxRate = 0;

        /// <summary>
        /// 附加成本上浮
        /// </summary>
        public decimal CostRiseRate = 0;
        /// <summary>
        /// 供应组织
        /// </summary>
        public long SuppleOrgId = 0;

        /// <summary>
        /// 组合关系
        /// </summary>
        public string MapId;

    }

    #region 价格来源

    /// <summary>
    /// 价格结构
    /// </summary>
    public class PriceSet
    {
        /// <summary>
        /// Holds a type code such as SimulateRawPriceType or SimulateSubPriceType, depending on
        /// which PriceInfo list the entry sits in.
        /// </summary>
        public string PriceType;

        /// <summary>
        /// 易读定价方法
        /// </summary>
        public string PriceSource;

        /// <summary>
        /// 优先级
        /// </summary>
        public int Prior = 0;

        /// <summary>
        /// 使用组织Id组
        /// </summary>
        public string StrPriceOrgIds;

        /// <summary>
        /// 选价集
        /// </summary>
        public string GetPriceSet;

        /// <summary>
        /// 只适用于 采购价目 VMI价格
        /// </summary>
        public List<long> MPriceList = new List<long>();

        /// <summary>
        /// 组织间采购价目 VMI价格
        /// </summary>
        public List<long> MIOSPriceList = new List<long>();
    }

    /// <summary>
    /// One custom fee line in the simulation parameter.
    /// </summary>
    public class CustomFeeSet
    {
        /// <summary>
        /// Holds a SimulateCustomExpensePriceType code.
        /// </summary>
        public string PriceType;

        /// <summary>
        /// 费用项目Id
        /// </summary>
        public string FeeItemId;

        /// <summary>
        /// 费用金额
        /// </summary>
        public decimal FeeAmount = 0;

        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal FeeQty;

        /// <summary>
        /// 附加成本上浮
        /// </summary>
        public decimal CustCostUpRate = 0;
    }
    #endregion 价格来源
    #endregion 表头产品计算

    #region 表头产品计算结果

    /// <summary>
    /// Outcome of a first simulation. When IsSuccess is false, Message carries the reason.
    /// </summary>
    public class SimulateResult
    {
        public bool IsSuccess = false;

        public string Message;

        /// <summary>
        /// One entry for each generated bill.
        /// </summary>
        public List<SimulateResultBillInfo> ResultBillInfo;
    }

    /// <summary>
    /// Identifies the bill generated for one product, auxiliary property and BOM combination.
    /// </summary>
    public class SimulateResultBillInfo
    {
        public long ProductId = 0;

        /// <summary>
        /// Stored as an id here, while SimulateProduct holds the auxiliary property as a
        /// DynamicObject.
        /// </summary>
        public long AuxpropId = 0;

        public long BomId = 0;

        public string BillNo;

        public long BillId = 0;
    }
    #endregion 表头产品计算结果
}
