/*
 * Carries one row of VMI consumption results together with its pricing. Material, supplier,
 * quantity, stock, lot, source-bill and similar fields are stored in the KeyValue dictionary under
 * field keys such as "FMaterialID", so setting a property and writing that key directly have the
 * same effect; the other fields are ordinary auto-properties. Discount, Amount, TaxAmount and
 * BillAllAmount are recomputed on every read from TaxPrice, PriceUnitQty, DiscountRate and
 * TaxRate, and IsPriceExcludeTax chooses the formula. The constructor switches IsPriceExcludeTax
 * on, so the tax-exclusive formulas apply unless a caller turns it off.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.Metadata;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// Marks the type for runtime serialization; KeyValue is serialized with the object, so any
    /// value stored in it must itself be serializable for that to succeed.
    /// </summary>
    [Serializable]
    public class VMIConsumResultEntity
    {
        public DateTime BeginDate { get; set; }
        public DateTime EndDate { get; set; }
        public long ConfigID { get; set; }

        public bool IsGetPrice { get; set; }

        /// <summary>
        /// 自增分录Id
        /// </summary>
        public int RowId { get; set; }

        public Guid PriceGuid { get; set; }

        /// <summary>
        /// 锁行
        /// </summary>
        public bool LockRow { get; set; }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsSelect { get; set; }

        public long ConsumeBillMainOrgId { get; set; }

        /// <summary>
        /// 业务类型（标识消浅汇总的数据来源）供应链与产品线
        /// </summary>
        public string VMIBizType { get; set; }

        /// <summary>
        /// 采购组织
        /// </summary>
        public long PurchaseOrgId { get; set; }

        /// <summary>
        /// 业务类型
        /// </summary>
        public string BusinessType
        {
            get
            {
                object storedValue;
                // Read-only view over KeyValue["FBusinessType"]; with no setter, the value can
                // only be supplied through KeyValue itself. A missing key or a null value gives
                // null.
                KeyValue.TryGetValue("FBusinessType", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }
                return null;
            }
        }

        /// <summary>
        /// 采购供应商
        /// </summary>
        public long PurSupplierId { get; set; }

        /// <summary>
        /// 供应商账户
        /// </summary>
        public long SupplierMasterid { get; set; }

        /// <summary>
        /// 货主类型（业务供应商，财务供应商）
        /// </summary>
        public string OwnerTypeId { get; set; }

        /// <summary>
        /// 采购物料
        /// </summary>
        public long PurMaterialId { get; set; }

        /// <summary>
        /// 物料账户
        /// </summary>
        public long MaterialMasterid { get; set; }

        /// <summary>
        /// 物料组
        /// </summary>
        public long MaterialGroupId { get; set; }

        /// <summary>
        /// 进销存日期
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// 实体名
        /// </summary>
        public string EtyTableName { get; set; }

        /// <summary>
        /// 结算组织
        /// </summary>
        public long SettleOrgId { get; set; }

        /// <summary>
        /// 结算币
        /// </summary>
        public long SettleCurrId { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 含税单价
        /// </summary>
        public decimal TaxPrice { get; set; }

        /// <summary>
        /// 折扣率
        /// </summary>
        public decimal DiscountRate { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public decimal TaxRate { get; set; }

        /// <summary>
        /// 含税
        /// </summary>
        public bool IsIncludedTax { get; set; }

        /// <summary>
        /// 价格不含税
        /// </summary>
        public bool IsPriceExcludeTax { get; set; }

        /// <summary>
        /// 单据状态标识
        /// </summary>
        public string CancelStatus { get; set; }

        /// <summary>
        /// 单据状态
        /// </summary>
        public string DocumentStatus { get; set; }

        public bool StockDirectIsReturn { get; set; }

        public decimal Discount
        {
            // Discount amount from the tax-inclusive price and the pricing-unit quantity, with
            // DiscountRate as a percentage: TaxPrice 113, PriceUnitQty 10 and DiscountRate 10 give
            // 113 * 10 * 0.1 = 113. It uses PriceUnitQty, not Qty or BaseUnitQty.
            get
            {
                // 如果物料数量+基本计价单位 不为空
                // 价税合计 = 含税单价 * 计价单位数量
                // 折扣额  =  价税合计 * 折扣率 
                return TaxPrice * PriceUnitQty * (DiscountRate / 100);
            }
        }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount
        {
            // The unlabeled block after the if runs only when the if did not return, so it acts as
            // the else branch. There Amount = BillAllAmount - TaxAmount; with the figures below
            // that is 1017 - 132.21 = 884.79.
            get
            {
                // In tax-exclusive mode tax is taken out of the discounted gross: with the figures
                // above and TaxRate 13, (1130 - 113) / 1.13 = 900. A TaxRate of -100 makes the
                // divisor zero and throws DivideByZeroException.
                if (IsPriceExcludeTax)
                {
                    // 价税合计  = ( * 含税单价 * 物料数量 - 折扣额 ) / (1 + 税率)
                    return (TaxPrice * PriceUnitQty - this.Discount) / (1 + TaxRate / 100);
                }
                {
                    // 金额 = 价税合计 -  税额 
                    return BillAllAmount - this.TaxAmount;
                }
            }
        }

        /// <summary>
        /// 税额
        /// </summary>
        public decimal TaxAmount
        {
            get
            {
                // Tax-exclusive mode taxes the net amount, 900 * 0.13 = 117. Otherwise the rate is
                // applied to the whole discounted gross, (1130 - 113) * 0.13 = 132.21, so the two
                // modes give different tax for the same inputs.
                if (IsPriceExcludeTax)
                {
                    // 税额 =  价税合计 * 税率%
                    return (TaxPrice * PriceUnitQty - this.Discount) / (1 + TaxRate / 100) * (TaxRate / 100);
                }
                {
                    // 税额 = （ 物料数量* 含税单价 - 折扣额）*税率%
                    return (TaxPrice * PriceUnitQty - this.Discount) * (TaxRate / 100);
                }
            }
        }

        /// <summary>
        /// 价税合计
        /// </summary>
        public decimal BillAllAmount
        {
            get
            {
                // Tax-exclusive mode gives 900 + 117 = 1017, equal to the discounted gross;
                // otherwise the gross 1017 is returned directly. The four computed properties
                // never call each other in a cycle, because each branch ends in stored values, so
                // reading any of them terminates.
                if (IsPriceExcludeTax)
                {
                    // 如果选中：金额 + 税额
                    return Amount + TaxAmount;
                }
                {
                    //  未选中，价税合计 = 含税单价 * 物料数量-折扣额 
                    return TaxPrice * PriceUnitQty - Discount;
                }
            }
        }


        /// <summary>
        /// 计划跟踪号
        /// </summary>
        public string MtoNo
        {
            get
            {
                object storedValue;
                // Each KeyValue-backed getter like this one uses TryGetValue, so a missing key or
                // a stored null yields the default (null for strings, 0 for numbers) instead of
                // throwing.
                KeyValue.TryGetValue("FMtoNo", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }
                return null;
            }
            set
            {
                // Setters write the boxed value under the same key the getter reads, replacing any
                // earlier entry, including one placed in KeyValue directly.
                KeyValue["FMtoNo"] = value;
            }
        }

        /// <summary>
        /// 消耗组织
        /// </summary>
        public long ConsumeOrgId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FConsumeOrgId", out storedValue);
                if (storedValue != null)
                {
                    // Convert.ToInt64 accepts a stored numeric value or numeric string, so 5L, 5m
                    // or "5" all read back as 5; a non-numeric string throws FormatException.
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FConsumeOrgId"] = value;
            }
        }

        /// <summary>
        /// 供应商
        /// </summary>
        public long SupplierId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FSUPPLIERID", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FSUPPLIERID"] = value;
            }
        }

        /// <summary>
        /// 物料
        /// </summary>
        public long MaterialId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FMaterialID", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FMaterialID"] = value;
            }
        }

        /// <summary>
        /// 基本数量
        /// </summary>
        public decimal BaseUnitQty
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FBaseUnitQty", out storedValue);
                if (storedValue != null)
                {
                    // Quantities go through Convert.ToDecimal, so a long or numeric string stored
                    // under FBaseUnitQty still reads back as a decimal.
                    return Convert.ToDecimal(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FBaseUnitQty"] = value;
            }
        }

        /// <summary>
        /// 计价单位
        /// </summary>
        public long UnitId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FUnitID", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FUnitID"] = value;
            }
        }

        /// <summary>
        /// 基本单位
        /// </summary>
        public long BaseUnitId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FBaseUnitID", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FBaseUnitID"] = value;
            }
        }

        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal Qty
        {
            // The computed amount properties never read this value; they use PriceUnitQty.
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FQty", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToDecimal(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FQty"] = value;
            }
        }

        /// <summary>
        ///  价格计价单位
        /// </summary>
        public long PriceUnitID { get; set; }

        /// <summary>
        /// 价格计价数量
        /// </summary>
        public decimal PriceUnitQty { get; set; }

        /// <summary>
        /// 价格基本数量
        /// </summary>
        public decimal PriceBaseQty { get; set; }

        /// <summary>
        /// 价格信息发出单据号
        /// </summary>
        public string PriceSrcBillNO { get; set; }

        /// <summary>
        /// 价格信息对应单据分录号
        /// </summary>
        public long PriceSrcBillRowNO { get; set; }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string SrcBillType
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FSrcBillTypeId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }
                return null;
            }
            set
            {
                KeyValue["FSrcBillTypeId"] = value;
            }
        }

        /// <summary>
        /// 单据编号
        /// </summary>
        public string SrcBillNo
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FSrcBillNo", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }
                return null;
            }
            set
            {
                KeyValue["FSrcBillNo"] = value;
            }
        }

        /// <summary>
        /// 源单内码(主表)
        /// </summary>
        public long SrcId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FSrcId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FSrcId"] = value;
            }
        }

        /// <summary>
        /// 源单内码(明细)
        /// </summary>
        public long SrcEntryId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FSrcEntryId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }

                return 0;
            }
            set
            {
                KeyValue["FSrcEntryId"] = value;
            }
        }

        /// <summary>
        /// 辅助属性
        /// </summary>
        public long AuxPropId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FAuxPropId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FAuxPropId"] = value;
            }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        public long StockId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FStockId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FStockId"] = value;
            }
        }

        /// <summary>
        /// 仓位
        /// </summary>
        public long StockLocId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FStockLocId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FStockLocId"] = value;
            }
        }

        /// <summary>
        /// 批号
        /// </summary>
        public long Lot
        {
            // The lot is held as a number under FLot, and its text separately under FLot_Text; the
            // two keys are independent, so setting one does not update the other.
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FLot", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FLot"] = value;
            }
        }

        /// <summary>
        /// 批号文本
        /// </summary>
        public string Lot_Text
        {
            get
            { 
                object storedValue;
                KeyValue.TryGetValue("FLot_Text", out storedValue);

                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }

                return null; 
            }
            set
            {
                KeyValue["FLot_Text"] = value;
            }
        }

        /// <summary>
        /// 库存组织
        /// </summary>
        public long StockOrgId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FStockOrgId", out storedValue);
                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FStockOrgId"] = value;
            }
        }

        /// <summary>
        /// 库存状态
        /// </summary>
        public string StockStatusID
        {
            // Kept as a string, unlike the numeric stock and location ids, so a value stored here
            // is not converted to a number.
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FStockStatusId", out storedValue);

                if (storedValue != null)
                {
                    return Convert.ToString(storedValue);
                }
                return null;
            }
            set
            {
                KeyValue["FStockStatusId"] = value;
            }
        }
        public Boolean IsUseLot { get; set; }

        /// <summary>
        /// 转出数量
        /// </summary>
        public decimal TransferoutQty { get; set; }

        /// <summary>
        /// BOM
        /// </summary>
        public long BomId
        {
            get
            {
                object storedValue;
                KeyValue.TryGetValue("FBomId", out storedValue);

                if (storedValue != null)
                {
                    return Convert.ToInt64(storedValue);
                }
                return 0;
            }
            set
            {
                KeyValue["FBomId"] = value;
            }
        }

        /// <summary>
        /// 自定义键值对
        /// </summary>
        public Dictionary<string, object> _keyValue;
        /// <summary>
        /// 自定义键值对
        /// </summary>
        public Dictionary<string, object> KeyValue
        {
            get
            {
                // Created on first access, so readers never see a null dictionary. Assigning null
                // through the setter makes the next read start a fresh empty dictionary, so every
                // KeyValue-backed property reads back as its default.
                if (_keyValue==null)
                {
                    _keyValue = new Dictionary<string, object>();
                }
                return _keyValue;
            }
            // Assigning a dictionary swaps every KeyValue-backed property at once; the instance is
            // referenced, not copied, so later changes by its other holders show through.
            set { _keyValue = value; }
        }

        public VMIConsumResultEntity()
        {
            // IsSelect starts true, and setting IsPriceExcludeTax to true makes Amount, TaxAmount
            // and BillAllAmount take their tax-exclusive branches by default.
            IsSelect = true;
            IsPriceExcludeTax = true;
            IsIncludedTax = true;
            IsUseLot = false;
        }
    }
}
