/*
 * Plain data holders with no behaviour of their own. QueryEstimateProfitArgs carries one line's
 * identifying keys together with quantities, unit rate, currency and sale income.
 * QueryEstimateProfitEntrys carries the same identifying keys plus a settlement currency, but no
 * amounts. EstimateProfitQuery holds income, cost, profit and rate totals and a list of ids.
 * OrderRiskConfig holds weights, two thresholds and a level string for each of three dimensions,
 * plus an enabled flag.
 */
using System.Collections.Generic;


namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// Each property is public and settable, so values given to a constructor can be overwritten
    /// afterwards. Nothing checks that Qty, BaseQty, UnitRate or PriceQty agree with one another.
    /// </summary>
    public  class QueryEstimateProfitArgs
    {
        public long MaterialId { get; set; }
        public long EntryId { get; set; }
        public long MasterId { get; set; }
        public long StockOrgId { get; set; }
        public long SupplyOrgId { get; set; }//供应组织
        public string OwnerTypeId { get; set; }
        /// <summary>
        /// 货主标识
        /// </summary>
        public long OwnerId { get; set; }
        /// <summary>
        /// 辅助属性标识
        /// </summary>
        public long AuxPropId { get; set; }
        public string Lot { get; set; }
        public long UnitId { get; set; }


        public decimal Qty { get; set; }
        public decimal BaseQty { get; set; }
        public long CurrencyId { get; set; }
        public decimal SaleIncome { get; set; }
        public long BomId { get; set; }
        public decimal UnitRate { get; set; }
        /// <summary>
        /// Only the second constructor assigns this property. Objects built with the first
        /// constructor keep the default 0.
        /// </summary>
        public decimal StockBaseQty { get; set; }

        /// <summary>
        /// 汇率类型标识
        /// </summary>
        public long ExchangeTypeId { get; set; }

        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal PriceQty { get; set; }


        /// <summary>
        /// This overload leaves StockBaseQty at 0. When the trailing optional arguments are
        /// omitted, EntryId and PriceQty are also 0. For example, a call that stops after
        /// exchangeTypeId gives EntryId = 0 and PriceQty = 0.
        /// </summary>
        public QueryEstimateProfitArgs(long lMasterId, long lMaterialId, long lStockOrgId, string sOwnerTypeId, long lOwnerId, long lAuxPropId, string sLot, long lUnitId, decimal deQty, decimal deBaseQty, long lCurrencyId, decimal deSaleIncome, long lBomId, decimal deUnitRate, long lSupplyOrgId, long exchangeTypeId, long lEntryId = 0, decimal dPriceQty = 0)
        {

            MaterialId = lMaterialId;
            MasterId = lMasterId;
            StockOrgId = lStockOrgId;
            SupplyOrgId = lSupplyOrgId;
            OwnerTypeId = sOwnerTypeId;
            OwnerId = lOwnerId;
            AuxPropId = lAuxPropId;
            Lot = sLot;
            UnitId = lUnitId;
            Qty = deQty;
            BaseQty = deBaseQty;
            CurrencyId = lCurrencyId;
            SaleIncome = deSaleIncome;
            BomId = lBomId;
            UnitRate = deUnitRate;
            ExchangeTypeId = exchangeTypeId;
            EntryId = lEntryId;
            PriceQty = dPriceQty;
        }
        /// <summary>
        /// This overload takes deStockBaseQty between deUnitRate and lSupplyOrgId. Arguments must
        /// follow that order, or the supply organization and stock base quantity will land in the
        /// wrong properties. Apart from StockBaseQty, it assigns the same properties as the first
        /// overload.
        /// </summary>
        public QueryEstimateProfitArgs(long lMasterId, long lMaterialId, long lStockOrgId, string sOwnerTypeId, long lOwnerId, long lAuxPropId, string sLot, long lUnitId, decimal deQty, decimal deBaseQty, long lCurrencyId, decimal deSaleIncome, long lBomId, decimal deUnitRate, decimal deStockBaseQty, long lSupplyOrgId, long exchangeTypeId, long lEntryId = 0, decimal dPriceQty = 0)
        {

            MaterialId = lMaterialId;
            MasterId = lMasterId;
            StockOrgId = lStockOrgId;
            SupplyOrgId = lSupplyOrgId;
            OwnerTypeId = sOwnerTypeId;
            OwnerId = lOwnerId;
            AuxPropId = lAuxPropId;
            Lot = sLot;
            UnitId = lUnitId;
            Qty = deQty;
            BaseQty = deBaseQty;
            CurrencyId = lCurrencyId;
            SaleIncome = deSaleIncome;
            BomId = lBomId;
            UnitRate = deUnitRate;
            StockBaseQty = deStockBaseQty;
            ExchangeTypeId = exchangeTypeId;
            EntryId = lEntryId;
            PriceQty = dPriceQty;
        }
    }
    /// <summary>
    /// This type has the same key fields as QueryEstimateProfitArgs, but no quantity, unit or
    /// amount fields. EntryId and SettleCurrId default to 0 when their optional constructor
    /// arguments are omitted.
    /// </summary>
    public class QueryEstimateProfitEntrys
    {
        public long MaterialId { get; set; }
        public long MasterId { get; set; }

        public long StockOrgId { get; set; }
        public long SupplyOrgId { get; set; }//供应组织

        public string OwnerTypeId { get; set; }

        /// <summary>
        /// 货主标识
        /// </summary>
        public long OwnerId { get; set; }

        /// <summary>
        /// 辅助属性标识
        /// </summary>
        public long AuxPropId { get; set; }
        public string Lot { get; set; }
        public long EntryId { get; set; }

        public long SettleCurrId { get; set; }
        /// <summary>
        /// The arguments are assigned unchanged. A null sLot stays null in Lot.
        /// </summary>
        public QueryEstimateProfitEntrys(long lMasterId, long lMaterialId, long lStockOrgId, string sOwnerTypeId, long lOwnerId, long lAuxPropId, string sLot, long lSupplyOrgId, long lEntryId = 0,long lSettleCurrId=0)
        {
            MaterialId = lMaterialId;
            MasterId = lMasterId;
            StockOrgId = lStockOrgId;
            SupplyOrgId = lSupplyOrgId;
            OwnerTypeId = sOwnerTypeId;
            OwnerId = lOwnerId;
            AuxPropId = lAuxPropId;
            Lot = sLot;
            EntryId = lEntryId;
            SettleCurrId = lSettleCurrId;
        }
    }
    /// <summary>
    /// The parameterless constructor sets nothing. The decimals start at 0, and ListNoCost stays
    /// null until assigned, so code that adds to it must create the list first.
    /// </summary>
    public class EstimateProfitQuery
    {
        public decimal SaleIncome { get; set; }
        public decimal SaleCost { get; set; }
        public decimal EstimateProfit { get; set; }
        public decimal EstimateProfRate { get; set; }
        public List<long> ListNoCost { get; set; }//暂无成本的物料
        public EstimateProfitQuery() { }
    }

    #region 产销订单风险配置参数
    /// <summary>
    /// Nothing here checks that RecRight and ExternalRight add up to any total. Nothing checks that
    /// the first score of each pair is below the second, or restricts the level strings to
    /// particular values.
    /// </summary>
    public class OrderRiskConfig
    {
        /// <summary>
        /// 接单能力占比
        /// </summary>
        public decimal RecRight { get; set; }
        /// <summary>
        /// 外部影响占比
        /// </summary>
        public decimal ExternalRight { get; set; }
        /// <summary>
        /// 接单能力 安全系数
        /// </summary>
        public decimal RecConfigScore1 { get; set; }
        /// <summary>
        /// 接单能力 注意系数
        /// </summary>
        public decimal RecConfigScore2 { get; set; }
        /// <summary>
        /// 接单能力 风险等级
        /// </summary>
        public string RecRiskLevel { get; set; }
        /// <summary>
        /// 外部影响 风险等级
        /// </summary>
        public string ExternalRiskLevel { get; set; }
        /// <summary>
        /// 订单收益率 风险等级
        /// </summary>
        public string ProfitRiskLevel { get; set; }
        /// <summary>
        /// 订单收益率 安全系数
        /// </summary>
        public decimal ProfitConfigScore1 { get; set; }
        /// <summary>
        /// 订单收益率 注意系数
        /// </summary>
        public decimal ProfitConfigScore2 { get; set; }
        /// <summary>
        /// 当前行是否启用
        /// </summary>
        public bool IsUsed { get; set; }
    }
    #endregion
}
