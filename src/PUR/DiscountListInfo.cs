/*
 * Holds price-list and discount-list lookups keyed by material and auxiliary property, plus a
 * wrapper around one VMI consumption-summary configuration row. The two package classes each keep
 * a public list of entries and find one by linear scan. ConfigForVMIConsum keeps the configuration
 * DynamicObject and answers every property by reading it: some columns directly, and standard
 * field keys through the FMapEntity mapping rows, which pair a consumption-summary field key with
 * a consumption-bill field key. The context-taking constructor fetches consumption-bill metadata
 * once, through a caller-supplied delegate, and MainOrgId depends on that metadata.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// Container for discount rows, searched with FindEntry.
    /// </summary>
    public class DiscountListPackage
    {
        /// <summary>
        /// Public, created up front and reassignable; DataCount treats a null list as empty, but
        /// FindEntry iterates it directly and needs it non-null.
        /// </summary>
        public List<DiscountListEntry> DataEntrys = new List<DiscountListEntry>();

        /// <summary>
        /// Entry count, or 0 when DataEntrys has been set to null, instead of throwing.
        /// </summary>
        public int DataCount
        {
            get
            {
                if (DataEntrys != null)
                {
                    return DataEntrys.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Linear scan in list order that returns the first row whose MaterialId and AuxProId both
        /// match. UnitId and the limit range are not compared, so with two rows for material 100
        /// and aux 0 that differ only in unit or limits, the earlier row always wins. Returns null
        /// when nothing matches, including on an empty list.
        /// </summary>
        public DiscountListEntry FindEntry(long materialId, long auxProId)
        {
            foreach(var item in DataEntrys)
            {
                if (item.MaterialId == materialId 
                    && item.AuxProId == auxProId)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Plain data row for one discount rule; nothing in this class checks that LimitFrom is below
    /// LimitTo or that the rate and amount agree.
    /// </summary>
    public class DiscountListEntry
    {
        public long MaterialId;
        public long UnitId;
        public long AuxProId;
        public DiscountBasis DiscountBasis;
        public DiscountCountType DiscountCountType;
        public DiscountDirection DiscountDirection;
        public decimal LimitFrom;
        public decimal LimitTo;
        public decimal DiscountRate;
        public decimal DiscountAmount;
    }

    /// <summary>
    /// Same shape as DiscountListPackage, but for price rows.
    /// </summary>
    public class PriceListPackage
    {
        public List<PriceListEntry> DataEntrys = new List<PriceListEntry>();

        public int DataCount
        {
            get
            {
                if (DataEntrys != null)
                {
                    return DataEntrys.Count;
                }
                return 0;
            }
        }

        /// <summary>
        /// Same first-match linear search as the discount lookup. It matches on MaterialId and
        /// AuxProId only, ignores UnitId and the down/up price bounds, and returns null when no row
        /// fits.
        /// </summary>
        public PriceListEntry FindEntry(long materialId, long auxProId)
        {
            foreach (var entry in DataEntrys)
            {
                if (entry.MaterialId == materialId
                    && entry.AuxProId == auxProId)
                {
                    return entry;
                }
            }
            return null;
        }
    }

    /// <summary>
    /// Plain data row for one price; no field here is derived from another, so Price, TaxPrice and
    /// Tax stay consistent only if whoever fills them keeps them so.
    /// </summary>
    public class PriceListEntry
    {
        public long MaterialId;
        public long UnitId;
        public long AuxProId;
        public decimal Price;
        public decimal TaxPrice;
        public decimal Tax;
        public decimal Coefficient;
        public decimal DownPrice;
        public decimal UpPrice;
    }

    /// <summary>
    /// 内部VMI配置基本信息
    /// </summary>
    public class ConfigForVMIConsum
    {
        /// <summary>
        /// Configuration row behind every getter below. Each read goes back to it, so it must be
        /// non-null; only the key map and the two key arrays are cached.
        /// </summary>
        private DynamicObject _DyVMIConsum;

        /// <summary>
        /// Set only by the context-taking constructor and passed to the metadata delegate; it stays
        /// null when the single-argument constructor is used.
        /// </summary>
        private Context _CTX;

        /// <summary>
        /// KeyMap
        /// </summary>
        private Dictionary<string, string> _KeyMap;

        /// <summary>
        /// ConsumBillFieldKeyList
        /// </summary>
        private string[] _consumBillFieldKeyList;

        /// <summary>
        /// VMIConsumeSumFieldKeyList
        /// </summary>
        private string[] _VMIConsumeSumFieldKeyList;

        #region 基本信息
        /// <summary>
        /// FConsumeOrgId
        /// </summary>
        public string ConsumeOrg
        {
            get
            {
                // Each mapped-key getter like this one calls GetVMIConsumeSumMapFieldKey, which
                // rescans MapEntity on every read. The result is the consumption-bill field key
                // paired with the given summary key, or null when no row maps it.
                return GetVMIConsumeSumMapFieldKey("FConsumeOrgId");
            }
        }

        /// <summary>
        /// FSettleOrgId
        /// </summary>
        public string SettleOrg
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FSettleOrgId");
            }
        }

        /// <summary>
        /// FSUPPLIERID
        /// </summary>
        public string Supplier
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FSUPPLIERID");
            }
        }

        /// <summary>
        /// FSUPPLIERIDInRTD
        /// </summary>
        public string SupplierInRTD
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FSUPPLIERIDInRTD");
            }
        }

        /// <summary>
        /// 物料FieldKey
        /// </summary>
        public string Material
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FMaterialID");
            }
        }

        /// <summary>
        /// 消耗汇总表单据编号
        /// </summary>
        public string SrcBillNo
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FSrcBillNo");
            }
        }

        /// <summary>
        /// 含税
        /// </summary>
        public string IsIncludedTax
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FIsIncludedTax");
            }
        }

        /// <summary>
        /// 计价单位
        /// </summary>
        public string Unit
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FUnitID");
            }
        }

        /// <summary>
        /// 基本单位
        /// </summary>
        public string BaseUnit
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FBaseUnitID");
            }
        }

        /// <summary>
        /// 计价数量FieldKey
        /// </summary>
        public string Qty
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FQty");
            }
        }

        /// <summary>
        /// 基本数量FieldKey
        /// </summary>
        public string BaseQty
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FBaseUnitQty");
            }
        }

        /// <summary>
        /// 批号FieldKey
        /// </summary>
        public string Lot
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FLot");
            }
        }

        /// <summary>
        /// 批号文本
        /// </summary>
        public string Lot_Text
        {
            get
            {
                // Derived from Lot, not looked up in the mapping: if Lot returns "X", this is
                // "X_Text". When Lot is null, concatenation treats null as empty and the result is
                // just "_Text".
                return Lot + "_Text";
            }
        }

        /// <summary>
        /// 辅助属性
        /// </summary>
        public string AuxProp
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FAuxPropId");
            }
        }

        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillType
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FSrcBillTypeId");
            }
        }

        /// <summary>
        /// 仓库FieldKey
        /// </summary>
        public string Stock
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FStockId");
            }
        }

        /// <summary>
        /// 仓位FieldKey
        /// </summary>
        public string StockLoc
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FStockLocId");
            }
        }

        /// <summary>
        /// 库存状态FieldKey
        /// </summary>
        public string StockStatusID
        {
            get
            {
                return GetVMIConsumeSumMapFieldKey("FStockStatusId");
            }
        }

        /// <summary>
        /// 主体组织FieldKey
        /// </summary>
        public string MainOrgId
        {
            get
            {
                // Read from the consumption-bill metadata, so ConsumeBillMetaData must be assigned
                // (by the context-taking constructor or the setter) before this getter is used.
                // Returns null when that form has no main organisation field.
                if (ConsumeBillMetaData.BusinessInfo.MainOrgField != null)
                {
                    return ConsumeBillMetaData.BusinessInfo.MainOrgField.Key;
                }
                return null;
            }
        }

        #endregion

        #region VMI消耗汇总自定义字段
        /// <summary>
        /// 消耗汇总业务类型
        /// </summary>
        public string BusinessType
        {
            get
            {
                // Unmapped columns are read straight from the configuration row; Convert.ToString
                // returns an empty string for a null value, so these getters give "" rather than
                // null.
                return Convert.ToString(_DyVMIConsum["FTextBusinessType"]);
            }
        }


        /// <summary>
        /// 消耗汇总货主类型
        /// </summary>
        public string OwnerTypeId
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextOwnerTypeId"]);
            }
        }

        /// <summary>
        /// 消耗汇总日期
        /// </summary>
        public string Date
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextDate"]);
            }
        }

        /// <summary>
        /// 消耗汇总单据状态标识
        /// </summary>
        public string CancelStatus
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextCancelStatus"]);
            }
        }

        /// <summary>
        /// 消耗汇总单据状态
        /// </summary>
        public string DocumentStatus
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextDocumentStatus"]);
            }
        }

        /// <summary>
        /// 消耗汇总_已经转消耗汇总
        /// </summary>
        public string IsConsumeSum
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextIsConsumeSum"]);
            }
        }

        /// <summary>
        /// 消耗汇总表主键
        /// </summary>
        public string BillId
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FBillID"]);
            }
        }
        /// <summary>
        /// 消耗汇总实体主键标识
        /// </summary>
        public string EntityID
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FEntityID"]);
            }
        }

        /// <summary>
        /// 消耗汇总为分录获取
        /// </summary>
        public string EtyID
        {
            get
            {
                // Takes the second segment of EntityID split on '_', so "A_B_C" gives "B".
                // EntityID must contain at least one underscore; with none, or when it is empty,
                // index 1 is out of range and IndexOutOfRangeException is thrown.
                string[] lst = this.EntityID.Split('_');
                return lst[1];
            }
        }

        /// <summary>
        /// 消耗汇总分录实体名
        /// </summary>
        public string EtyTableName
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FETYTableName"]);
            }
        }

        /// <summary>
        /// 消耗单表单标识
        /// </summary>
        public string ConsumeBill_Id
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FConsumeBill_Id"]);
            }
        }

        /// <summary>
        /// 消耗单单据
        /// </summary>
        public DynamicObject FConsumeBill
        {
            get
            {
                // Uses as, so a missing value or a value of another type gives null instead of a
                // cast exception.
                return _DyVMIConsum["FConsumeBill"] as DynamicObject;
            }
        }

        /// <summary>
        /// 消耗单辅助KEY表业务类型
        /// </summary>
        public string AssistantBizType
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FAssistantBizType_Id"]);
            }
        }

        /// <summary>
        /// 消耗汇总库存组织
        /// </summary>
        public string StockOrgId
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FTextStockOrgId"]);
            }
        }

        /// <summary>
        /// 关联差异方案过滤语句
        /// </summary>
        public string FilterCondition
        {
            get
            {
                return Convert.ToString(_DyVMIConsum["FFilterCondition"]);
            }
        }

        /// <summary>
        /// 消耗汇总单配置表单内码
        /// </summary>
        public long ConfigID
        {
            get
            {
                // Convert.ToInt64 turns a null Id into 0.
                return Convert.ToInt64(_DyVMIConsum["Id"]);
            }
        }
        #endregion

        #region 消耗表单元数据
        /// <summary>
        /// 消耗单表单元数据
        /// </summary>
        public FormMetadata ConsumeBillMetaData { get; set; }

        #endregion

        #region VMI消耗汇总映射明细
        /// <summary>
        /// 消耗汇总字段映射
        /// </summary>
        public Dictionary<string, string> KeyMap
        {
            get
            {
                // Built lazily on first read and then cached, so later changes to MapEntity are
                // not reflected. Rows with a blank key on either side are skipped, so the map can
                // hold fewer entries than MapEntity. A repeated summary key makes Dictionary.Add
                // throw ArgumentException, and a null MapEntity makes the loop throw.
                if (_KeyMap == null)
                {
                    _KeyMap = new Dictionary<string, string>();
                    string VmiSummerKey;
                    string ConsumeBillKey;
                    foreach (DynamicObject dyMap in MapEntity)
                    {
                        VmiSummerKey = Convert.ToString(dyMap["FVMIConsumeSumFieldKey"]);
                        ConsumeBillKey = Convert.ToString(dyMap["FConsumBillFieldKey"]);
                        if (!string.IsNullOrWhiteSpace(VmiSummerKey) && !string.IsNullOrWhiteSpace(ConsumeBillKey))
                        {
                            _KeyMap.Add(VmiSummerKey, ConsumeBillKey);
                        }
                    }
                }
                return _KeyMap;
            }
        }

        /// <summary>
        /// 消耗单所对应字段FieldKey
        /// </summary>
        public string[] ConsumBillFieldKeyList
        {
            get
            {
                // Cached after the first build from a non-empty MapEntity; while MapEntity is null
                // or empty it returns null and tries again on the next read. Keeps MapEntity order
                // and duplicates and drops blank keys. Because each list filters only its own
                // column, positions line up with VMIConsumeSumFieldKeyList only when no row is
                // blank in one column alone: rows (summary A, bill X), (B, blank), (C, Y) give [X,
                // Y] here but [A, B, C] there.
                if (_consumBillFieldKeyList == null && MapEntity != null && MapEntity.Count > 0)
                {
                    _consumBillFieldKeyList = MapEntity.Where(p => !string.IsNullOrWhiteSpace(Convert.ToString(p["FConsumBillFieldKey"]))).Select(p =>
                    {
                        return Convert.ToString(p["FConsumBillFieldKey"]);
                    }).ToArray();
                }
                return _consumBillFieldKeyList;
            }
        }

        /// <summary>
        /// VMI消耗汇总FieldKey列表
        /// </summary>
        public string[] VMIConsumeSumFieldKeyList
        {
            get
            {
                // Same lazy, order-keeping build over the FVMIConsumeSumFieldKey column, with the
                // same null result while MapEntity is null or empty.
                if (_VMIConsumeSumFieldKeyList == null && MapEntity != null && MapEntity.Count > 0)
                {
                    _VMIConsumeSumFieldKeyList = MapEntity.Where(p => !string.IsNullOrWhiteSpace(Convert.ToString(p["FVMIConsumeSumFieldKey"]))).Select(p =>
                    {
                        return Convert.ToString(p["FVMIConsumeSumFieldKey"]);
                    }).ToArray();
                }
                return _VMIConsumeSumFieldKeyList;
            }
        }

        /// <summary>
        /// 字段映射
        /// </summary>
        public DynamicObjectCollection MapEntity
        {
            get
            {
                // Read from the row on every access; it is null when FMapEntity is absent or is
                // not a DynamicObjectCollection, and KeyMap and GetVMIConsumeSumMapFieldKey need
                // it non-null.
                return _DyVMIConsum["FMapEntity"] as DynamicObjectCollection;
            }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 获取有效范围内的VMI配置信息集合
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="configInfo"></param>
        /// <param name="funcFormMetadata">funcFormMetadata参数</param>
        /// <returns></returns>
        public static List<ConfigForVMIConsum> GetConfigForVMIConsumList(Context ctx, DynamicObject[] configInfo, Func<Context, string, FormMetadata> funcFormMetadata)
        {
            // Wraps each row in input order. Every wrapper calls funcFormMetadata once in its
            // constructor, so n rows mean n delegate calls even when rows share a ConsumeBill_Id.
            // An empty array yields an empty list.
            List<ConfigForVMIConsum> lst = new List<ConfigForVMIConsum>();
            ConfigForVMIConsum configForVMIConsum;
            foreach (DynamicObject dyVMIConsum in configInfo)
            {
                configForVMIConsum = new ConfigForVMIConsum(ctx, dyVMIConsum, funcFormMetadata);
                lst.Add(configForVMIConsum);
            }
            return lst;
        }

        /// <summary>
        /// 获取有效范围内的VMI配置信息集合
        /// </summary>
        /// <param name="configInfo"></param>
        /// <returns></returns>
        public static List<ConfigForVMIConsum> GetConfigForVMIConsumList(DynamicObject[] configInfo)
        {
            // Same wrapping without a context or metadata, so each result has ConsumeBillMetaData
            // null, and MainOrgId cannot be read on it until that property is set.
            List<ConfigForVMIConsum> lst = new List<ConfigForVMIConsum>();
            ConfigForVMIConsum configForVMIConsum;
            foreach (DynamicObject dyVMIConsum in configInfo)
            {
                configForVMIConsum = new ConfigForVMIConsum(dyVMIConsum);
                lst.Add(configForVMIConsum);
            }
            return lst;
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="ctx"></param>
        /// <param name="dyVMIConsum"></param>
        /// <param name="funcFormMetadata"></param>
        public ConfigForVMIConsum(Context ctx, DynamicObject dyVMIConsum, Func<Context, string, FormMetadata> funcFormMetadata)
        {
            // The row must be stored before the delegate call below, because ConsumeBill_Id reads
            // it to name the form whose metadata is loaded.
            _DyVMIConsum = dyVMIConsum;
            _CTX = ctx;
            ConsumeBillMetaData = funcFormMetadata(_CTX, this.ConsumeBill_Id);
        }

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="dyVMIConsum"></param>
        public ConfigForVMIConsum(DynamicObject dyVMIConsum)
        {
            _DyVMIConsum = dyVMIConsum;
        }

        /// <summary>
        /// 通过VMI字段获取消耗单映射Key
        /// </summary>
        /// <param name="vmiConsumeSumFieldKey"></param>
        /// <returns>对应字段Key</returns>
        public string GetVMIConsumeSumMapFieldKey(string vmiConsumeSumFieldKey)
        {
            // Finds the mapping row whose summary key equals the argument by ordinal,
            // case-sensitive comparison. SingleOrDefault throws InvalidOperationException if two
            // rows carry the same summary key and yields null when none does. Unlike KeyMap, a
            // matched row with a blank bill key returns an empty string rather than being skipped.
            DynamicObject mapRow = this.MapEntity.Where(p => Convert.ToString(p["FVMIConsumeSumFieldKey"]) == vmiConsumeSumFieldKey).SingleOrDefault();
            if (mapRow != null)
            {
                return Convert.ToString(mapRow["FConsumBillFieldKey"]);
            }
            return null;
        }
        #endregion
    }
}
