/*
 * Copies a sales quotation's data between a base version and a change version, both held as
 * Kingdee dynamic objects. It also packs a version snapshot (header data plus a JSON copy) into an
 * OrderVersion record. SetNewDataFromOriginalData walks every property of the source object and
 * handles each by name. Audit fields are skipped, and the bill type, Id/PKId, status, bill number,
 * version and Seq fields go to special setters. Ordinary values are copied, and entry collections
 * are merged row by row, recursing into each row. A flag picks between two modes: building a new
 * change version (isWriteBackSO false) and writing a change back onto the quotation (true). Before
 * copying, SetCommonVarValue must run after orderBusinessInfo is set, because the special cases
 * compare against the property names it resolves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Globalization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

using Kingdee.BOS;
using Kingdee.BOS.Orm;
using Kingdee.BOS.Orm.Metadata;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.JSON;
using Kingdee.BOS.JSON.DynamicObjectSerialization;
using Kingdee.BOS.Serialization;
using Kingdee.BOS.Util;

using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Validation;

using Kingdee.K3.Core.SCM.PUR;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;


namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// Stateful helper: the resolved field names and the list of entry keys marked for deletion
    /// live on the instance, so one instance serves one copy job at a time.
    /// </summary>
    public class QuotationChangeHandler : IDisposable
    {
        #region 属性定义
        /**
		 * 上下文
		 */
        private Context _ctx;

        /// <summary>
        /// 基准版本单据对象
        /// </summary>
        private DynamicObject _baseOrderData;
        public DynamicObject baseOrderData { get { return _baseOrderData; } set { _baseOrderData = value; } }

        /// <summary>
        /// 变更版本单据对象
        /// </summary>
        private DynamicObject _changeOrderData;
        public DynamicObject changeOrderData { get { return _changeOrderData; } set { _changeOrderData = value; } }

        /// <summary>
        /// 单据元数据对象
        /// </summary>
        private BusinessInfo _orderBusinessInfo;
        public BusinessInfo orderBusinessInfo { get { return _orderBusinessInfo; } set { _orderBusinessInfo = value; } }

        /// <summary>
        /// 是否使用税组合(已经启用行业特性之一：启用税组合)
        /// </summary>
        private bool _para_IsUseTaxCombination = false;
        /// <summary>
        /// In write-back mode the SAL_QUOTATIONENTRYTAX collection is merged only when this is
        /// true; otherwise that collection is left untouched.
        /// </summary>
        public bool para_IsUseTaxCombination { get { return _para_IsUseTaxCombination; } set { _para_IsUseTaxCombination = value; } }

        /// <summary>
        /// 不能回写的字段
        /// </summary>
        private List<string> m_lstNotFields;
        /// <summary>
        /// Exposed for callers; the copy methods use their own lstNotFields parameter, not this
        /// property.
        /// </summary>
        public List<string> lstNotFields { get { return m_lstNotFields; } set { m_lstNotFields = value; } }

        /// <summary>
        /// 要删除的明细行分录ID
        /// </summary>
        private List<long> lstDeletePKIds = new List<long>();

        #endregion

        /// <summary>
        /// 单据类型属性名称
        /// </summary>
        string billTypeFieldPropName = "";

        /// <summary>
        /// 单据状态属性名称
        /// </summary>
        string documentStatusFieldPropName = "DocumentStatus";

        /// <summary>
        /// 单据编码属性名称
        /// </summary>
        string billNoFieldPropName = "";
        string billNoFieldValue = "";

        /// <summary>
        /// Only stores the context; the bill type and bill number property names stay empty until
        /// SetCommonVarValue runs.
        /// </summary>
        public QuotationChangeHandler(Context ctx)
        {
            _ctx = ctx;
        }

        /// <summary>
        /// 设置通用字段属性名称
        /// </summary>
        public void SetCommonVarValue()
        {
            // When no business info is set, every name keeps its initial value and the status name
            // stays "DocumentStatus".
            if (orderBusinessInfo != null)
            {
                billTypeFieldPropName = orderBusinessInfo.GetBillTypeField().PropertyName;

                billNoFieldPropName = orderBusinessInfo.GetBillNoField().PropertyName;

                documentStatusFieldPropName = orderBusinessInfo.GetBillStatusField().PropertyName;
            }

        }

        /// <summary>
        /// 设置订单版本对象，用于保存
        /// </summary>
        /// <param name="orderBusinessInfo"></param>
        /// <param name="OrderData"></param>
        /// <returns></returns>
        public OrderVersion SetOrderVersionObjectForSave(BusinessInfo orderBusinessInfo, DynamicObject OrderData, string activeStatus)
        {
            // Header values are read by fixed property names (Id, BillNo, VersionNo, ChangerId_Id
            // and so on), not the names resolved by SetCommonVarValue. ChangeDate becomes null
            // when the stored value is not a DateTime.
            OrderVersion version = new OrderVersion
            {
                OldFID = Convert.ToInt64(OrderData["Id"]),
                FormId = "SAL_QUOTATION",
                BillNo = Convert.ToString(OrderData["BillNo"]),
                Version = Convert.ToString(OrderData["VersionNo"]),
                ChangerId = Convert.ToInt64(OrderData["ChangerId_Id"]),
                ChangeReason = Convert.ToString(OrderData["ChangeReason"]),
                ChangeDate = OrderData["ChangeDate"] as DateTime?,
                ActiveStatus = activeStatus,
                JsonData = SerializeDynamicObjectToJsonString(orderBusinessInfo, OrderData)
            };

            // JsonData holds the whole object, entries included, so the snapshot can be rebuilt
            // later.
            return version;
        }

        /// <summary>
        /// 提交生效时---为订单明细增加：变更标记属性
        /// </summary>
        /// <param name="dyQuotationData"></param>
        public void UpdateChangeFlagToChangedWhenActive(DynamicObject dyQuotationData)
        {
            // A null object is ignored, but a non-null one must contain the SAL_QUOTATIONENTRY
            // collection or the loop below fails.
            if (dyQuotationData == null)
                return;

            // 订单明细数据
            DynamicObjectCollection orderEntryRows = dyQuotationData["SAL_QUOTATIONENTRY"] as DynamicObjectCollection;
            // Every row is marked, whether or not its values actually differ from the base
            // version.
            foreach (var rowItem in orderEntryRows)
            {
                rowItem["ChangeFlag"] = PurchaseOrderChangeFlagEnum.ChangeFlag.Changed;    // 行变更状态：已变更
            }
            dyQuotationData["ChangeStatus"] = PurchaseOrderChangeFlagEnum.ChangeFlag.Changed;  // 单据变更状态：已变更
        }

        /// <summary>
        /// 根据原数据，设置新数据
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackSO">是否为销售回写</param>
        public void SetNewDataFromOriginalData(DynamicObject newData, DynamicObject originalData, bool isWriteBackSO = false, List<string> lstNotFields = null, List<long> selectedEntryIds = null)
        {
            // Only a null source is tolerated; newData must be non-null because its property
            // collection is read next.
            if (originalData == null)
                return;
            #region 不需要覆盖新数据的字段名
            // Audit fields keep whatever newData already holds, so the copy does not carry over
            // creator, modifier or approver data.
            List<string> filterPropNames = new List<string>
            {
                "CreatorId",
                "CreatorId_Id",
                "CreateDate",
                "ModifierId",
                "ModifierId_Id",
                "ModifyDate",
                "ApproverId",
                "ApproverId_Id",
                "ApproveDate"
            };
            #endregion
            DynamicPropertyCollection newDataProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection originalDataProperties = originalData.DynamicObjectType.Properties;

            // Only properties present on both objects are handled; source properties that newData
            // lacks are ignored.
            foreach (DynamicProperty pty in originalDataProperties)
            {
                if (newDataProperties.ContainsKey(pty.Name) && !StringUtils.EqualsIgnoreCase(pty.Name, "FFormId")
                    && !filterPropNames.Contains(pty.Name))    // 原数据单据头属性与新建数据对象的头属性相同，且不为单据体属性
                {
                    // Plain value properties are writable. Entry collections are read-only
                    // properties holding a DynamicObjectCollection, and they are merged in the
                    // branch below. Any other read-only property is skipped.
                    if (!pty.IsReadOnly)                    // 非只读属性属性，直接赋原数据的值
                    {
                        // Both the bill type object and its _Id twin arrive here; the helper skips
                        // the _Id one and sets both from the object property.
                        if (StringUtils.EqualsIgnoreCase(pty.Name, billTypeFieldPropName)
                            || StringUtils.EqualsIgnoreCase(pty.Name, billTypeFieldPropName + "_Id"))
                        {
                            SetSpecialBillTypeFieldValue(newData, originalData, isWriteBackSO, pty);
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, "Id") || StringUtils.EqualsIgnoreCase(pty.Name, "PKId")
                                    || (isWriteBackSO && StringUtils.EqualsIgnoreCase(pty.Name, "FEntryId"))
                                    || (isWriteBackSO && StringUtils.EqualsIgnoreCase(pty.Name, "FDetailId"))
                                    || (!isWriteBackSO && newDataProperties.ContainsKey(pty.Name + "X")))
                        {
                            // 原数据中存在X属性，原数据中的Id/PKId存入X属性
                            SetSpecialOldFieldValue(newData, originalData, isWriteBackSO, pty);
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, documentStatusFieldPropName))
                        {
                            // The source status is never copied. A change version always gets "Z",
                            // and a write-back always gets "C".
                            newData[pty.Name] = isWriteBackSO ? "C" : "Z"; //回写销售，应为单据状态: 审核 
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, billNoFieldPropName) || StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo")
                                || StringUtils.EqualsIgnoreCase(pty.Name, "Seq"))
                        {
                            // Bill number, version and Seq need derived values rather than a plain
                            // copy.
                            setSpecialBillNoFieldValue(newData, originalData, isWriteBackSO, pty);
                        }

                        else if (!isWriteBackSO || (isWriteBackSO && lstNotFields != null && !lstNotFields.Contains(pty.Name)))
                        {
                            // A change version copies every remaining field. A write-back copies
                            // only when lstNotFields is given and does not list the name. For
                            // example, a write-back called with lstNotFields null copies no
                            // ordinary field at all.
                            newData[pty.Name] = originalData[pty.Name];
                        }
                    }
                    else if (StringUtils.EqualsIgnoreCase(pty.PropertyType.Name, "DynamicObjectCollection"))
                    {
                        // 为单据体列表属性，需要特殊处理
                        DynamicObjectCollection srcCollection = originalData[pty.Name] as DynamicObjectCollection;
                        // Source and target collections are matched by the property name shared by
                        // the two object types.
                        DynamicObjectCollection descCollection = newData[pty.Name] as DynamicObjectCollection;

                        // 不对价税组合单据体进行处理; 启用了价税组合时，对价税组合 做特殊处理
                        if (!isWriteBackSO)
                        {
                            // Building a change version appends one fresh row per source row,
                            // filled by a recursive call in change mode. Rows already in the
                            // target collection are kept, so the target is expected to start
                            // empty.
                            foreach (var rowItem in srcCollection)
                            {
                                DynamicObject newRowItem = new DynamicObject(descCollection.DynamicCollectionItemPropertyType);
                                SetNewDataFromOriginalData(newRowItem, rowItem);
                                descCollection.Add(newRowItem);
                            }
                        }
                        else
                        {
                            // In write-back mode the price-tax combination collection is only
                            // merged when tax combination is enabled; every other collection is
                            // always merged.
                            if (!StringUtils.EqualsIgnoreCase(pty.Name, "SAL_QUOTATIONENTRYTAX")
                                || para_IsUseTaxCombination)
                            {
                                // Write-back merges rows in place instead of appending, so rows
                                // that still exist are updated rather than duplicated.
                                DealForCollectionData(descCollection, srcCollection, pty.Name, isWriteBackSO, lstNotFields, selectedEntryIds);
                            }
                        }
                    }
                }
            }

            #region 处理销售订单的特殊字段

            // 销售订单 已收票金额 合计已收票金额  应收票金额 已收票数量
            if (isWriteBackSO && StringUtils.EqualsIgnoreCase(newData.DynamicObjectType.Name, "SAL_QUOTATION")) DoSumFieldDataForWriteback(newData);

            #endregion

        }



        /// <summary>
        /// 计算为变更回写的汇总字段
        /// </summary>
        /// <param name="newData"></param>
        private void DoSumFieldDataForWriteback(DynamicObject newData)
        {
            // All running totals start at zero and are rebuilt from the rows, so earlier header
            // totals are discarded.
            if (newData == null) return;

            decimal billAmount = 0;
            decimal billTaxAmount = 0;
            decimal billAllAmount = 0;
            decimal billAmount_lc = 0;
            decimal billTaxAmount_lc = 0;
            decimal billAllAmount_lc = 0;
            long id = 0;

            DynamicObjectCollection entrys = newData["SAL_QUOTATIONENTRY"] as DynamicObjectCollection;
            // Rows are put in Seq order and then renumbered from 1. For example, rows with Seq 2,
            // 5 and 7 become 1, 2 and 3, which closes gaps left by deleted rows.
            entrys.Sort((p) => Convert.ToInt32(p["Seq"]));

            List<long> entryids = new List<long>();

            int seq = 1;
            foreach (var rowItem in entrys)
            {
                rowItem["Seq"] = seq;

                // 分录累加
                billAmount += Convert.ToDecimal(rowItem["Amount"]);
                // Each of the six totals sums one row field; the _LC fields are summed separately
                // from the plain ones, with no conversion between them.
                billTaxAmount += Convert.ToDecimal(rowItem["TaxAmount"]);
                billAllAmount += Convert.ToDecimal(rowItem["AllAmount"]);
                billAmount_lc += Convert.ToDecimal(rowItem["Amount_LC"]);
                billTaxAmount_lc += Convert.ToDecimal(rowItem["TaxAmount_LC"]);
                billAllAmount_lc += Convert.ToDecimal(rowItem["AllAmount_LC"]);

                id = Convert.ToInt64(rowItem["Id"]);
                if (!entryids.Contains(id))
                {
                    entryids.Add(id);
                }

                seq++;
            }

            // The finance collection must have at least one row; only its first row receives the
            // totals, overwriting its previous values.
            DynamicObjectCollection fin = newData["SAL_QUOTATIONFIN"] as DynamicObjectCollection;
            fin[0]["BillAmount"] = billAmount;
            fin[0]["BillTaxAmount"] = billTaxAmount;
            fin[0]["BillAllAmount"] = billAllAmount;
            fin[0]["BillAmount_LC"] = billAmount_lc;
            fin[0]["BillTaxAmount_LC"] = billTaxAmount_lc;
            fin[0]["BillAllAmount_LC"] = billAllAmount_lc;


        }

        /**
         * 处理变更明细行
         */
        private void DealForCollectionData(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, string ptyName,
            bool isWriteBackSO, List<string> lstNotFields, List<long> selectedEntryIds = null)
        {
            // The rows are snapshotted into a list because step one removes rows from dycNewValue,
            // which cannot be done while enumerating that collection.
            List<DynamicObject> newValueItems = new List<DynamicObject>();     // 修改后的单据对象
            foreach (var rowItem in dycNewValue)
                newValueItems.Add(rowItem);

            // 获取要删除的明细行PKIds
            if (dycOrigValue != null && StringUtils.EqualsIgnoreCase(dycOrigValue.DynamicCollectionItemPropertyType.Name, "SAL_QUOTATIONENTRY")
                    && dycOrigValue.DynamicCollectionItemPropertyType.Properties.ContainsKey("ChangeType"))
            {
                // Source rows whose ChangeType is "D" add their PKIDX to lstDeletePKIds. That list
                // lives on the instance, so keys gathered in one call still apply in later calls.
                foreach (DynamicObject rowItem in dycOrigValue)
                {
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(rowItem["ChangeType"]), "D"))
                        lstDeletePKIds.Add(Convert.ToInt64(rowItem["PKIDX"]));
                }
            }

            // 步骤一：同步修改明细数据
            foreach (var newItem in newValueItems)
            {
                // Tax-plan and discount rows are matched by Seq; every other collection is matched
                // by the row key held in the source's PKIdX.
                DynamicObject oriItem = null;
                // 价税计划特殊处理
                if (StringUtils.EqualsIgnoreCase(ptyName, "SAL_QUOTATIONENTRYTAX") || StringUtils.EqualsIgnoreCase(ptyName, "Discount_Detail"))
                {
                    oriItem = FindSameSeqTaxItemInXOrder(newItem, dycOrigValue);
                }
                else
                {
                    // 需要删除的明细行，则移除掉
                    if (StringUtils.EqualsIgnoreCase(ptyName, "SAL_QUOTATIONENTRY") && lstDeletePKIds.Contains(Convert.ToInt64(newItem["Id"])))
                    {
                        // A target entry row whose Id is in the delete list is dropped and not
                        // merged.
                        dycNewValue.Remove(newItem);
                        continue;
                    }
                    oriItem = FindSameIdItemInXOrder(newItem, dycOrigValue);
                }
                // A matched row is refreshed from its source counterpart, recursing with the same
                // mode, field filter and selection.
                if (oriItem != null)
                {
                    SetNewDataFromOriginalData(newItem, oriItem, isWriteBackSO, lstNotFields, selectedEntryIds);
                }
                else
                {
                    // 根据内码ID已经移除的明细行，就无需在新数据包中加入
                    if (!StringUtils.EqualsIgnoreCase(ptyName, "SAL_QUOTATIONENTRY") && CheckEntryChangeDelete(newItem, dycOrigValue)) //先判断暂存数据中是否包含Id，再进一步判断新行
                    {
                        // An unmatched row in a collection other than the main entry is dropped
                        // when the source has a PKIDX column and no source row carries its Id.
                        // Unmatched main entry rows are kept.
                        dycNewValue.Remove(newItem);
                    }
                }
            }

            // 步骤二：添加新增的明细数据
            long pkIdX = -100;
            {
                // Step two appends source rows that have no counterpart in the target. A row
                // counts as new when its PKIdX is 0, or, for sources without a PKIdX column, when
                // its position is past the end of the target.
                long index = 0;
                foreach (DynamicObject origItem in dycOrigValue)
                {

                    // Sources without PKIdX use the row position; pkIdX then stays -100 and never
                    // triggers the zero test.
                    if (!origItem.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                    {
                        index = dycOrigValue.IndexOf(origItem);
                    }
                    else
                    {
                        // A null PKIdX keeps the previous row's value, and index stays 0 for these
                        // sources.
                        pkIdX = origItem["PKIdX"] != null ? Convert.ToInt64(origItem["PKIdX"]) : pkIdX;
                    }
                    // pkIdX = 0 || index>采购订单第一次提交行数  才添加
                    // 此判断对于价税计划单据体不影响。 价税计划的 PKIdX 为0  index > 采购订单第一次提交行数 index ！=0
                    if (pkIdX == 0 || index >= dycNewValue.Count)
                    {
                        // Example: if the target has 3 rows after step one and a source without
                        // PKIdX has 4, only the row at index 3 is appended. The count grows as
                        // rows are added, so later positions are compared against the new count.
                        DynamicObject newRowItem = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);
                        SetNewDataFromOriginalData(newRowItem, origItem, isWriteBackSO, lstNotFields, null);
                        dycNewValue.Add(newRowItem);
                    }
                }
            }
        }

        /// <summary>
        /// 校验明细分录的Id在暂存数据中存在，就需要删除掉
        /// </summary>
        /// <param name="dyNewItem"></param>
        /// <param name="dycOrigValue"></param>
        /// <returns></returns>
        bool CheckEntryChangeDelete(DynamicObject dyNewItem, DynamicObjectCollection dycOrigValue)
        {
            // The result is false whenever the source rows have no PKIDX column, so a row without
            // that column is never treated as deleted.
            bool bResult = false;

            if (!dycOrigValue.DynamicCollectionItemPropertyType.Properties.ContainsKey("PKIDX")) return bResult;

            long newid = Convert.ToInt64(dyNewItem["Id"]);
            // The result is true when no source row carries the new row's Id in PKIDX; for
            // example, Id 12 against source keys 10 and 11 gives true.
            List<long> pkids = dycOrigValue.Select(p => Convert.ToInt64(p["PKIDX"])).ToList();
            if (!pkids.Contains(newid)) bResult = true;

            return bResult;
        }

        /// <summary>
        /// 处理采购订单中的价税组合单据体
        /// </summary>
        /// <param name="dycNewValue"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="isWriteBackSO"></param>
        private void DealForTaxCombinationCollection(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, bool isWriteBackSO, List<string> lstNotFields)
        {

            // 步骤一：同步修改价税组合单据体数据
            foreach (var newItem in dycNewValue)
            {
                // Tax combination rows are paired by Seq, the same way as in
                // DealForCollectionData.
                DynamicObject oriItem = FindSameSeqTaxItemInXOrder(newItem, dycOrigValue);
                if (oriItem != null)
                {
                    // A paired row is refreshed from its source counterpart in the given mode,
                    // without an entry selection.
                    SetNewDataFromOriginalData(newItem, oriItem, isWriteBackSO, lstNotFields, null);
                }
                else
                {
                    DynamicObject newRowItem = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);
                    SetNewDataFromOriginalData(newRowItem, newItem, isWriteBackSO, lstNotFields, null);
                    dycNewValue.Add(newRowItem);
                }
            }
        }
        /// <summary>
        /// 根据项的内码Id，在数据集中查找是否存在
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameIdItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            // Returns null for a null or empty collection instead of scanning.
            DynamicObject result = null;
            if (dycData == null || dycData.Count() == 0) return result;

            // The lookup key is the row's Id, else its PkId, else 0.
            long id = DynamicObjectUtils.Contains(baseRowItem, "Id") ? Convert.ToInt64(baseRowItem["Id"])
                                        : (DynamicObjectUtils.Contains(baseRowItem, "PkId") ? Convert.ToInt64(baseRowItem["PkId"]) : 0);
            long oriId = -1;
            foreach (DynamicObject item in dycData)
            {
                // Only rows with a PKIdX property can match. A null PKIdX keeps the value read
                // from the previous row, and the first match is returned.
                if (item.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                {
                    oriId = item["PKIdX"] != null ? Convert.ToInt64(item["PKIdX"]) : oriId;
                    if (oriId == id)
                    {
                        result = item;
                        break;
                    }
                }
            }

            return result;
        }
        /// <summary>
        /// 价税计划中根据项的顺序号,在数据集中查找是否存在
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameSeqTaxItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            DynamicObject result = null;
            // Returns null for a null or empty collection.
            if (dycData == null || dycData.Count() == 0) return result;

            // Rows are paired by position number rather than key, so a tax-plan row matches the
            // first source row with the same Seq.
            long seq = Convert.ToInt64(baseRowItem["Seq"]);
            long oriSeq = -1;
            foreach (DynamicObject item in dycData)
            {
                oriSeq = Convert.ToInt64(item["Seq"]);
                if (oriSeq == seq)
                {
                    result = item;
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// 设置原值字段
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackSO"></param>
        /// <param name="pty"></param>
        private void SetSpecialOldFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackSO, DynamicProperty pty)
        {
            // In write-back mode nothing is copied, so Id, PKId, FEntryId, FDetailId and any
            // X-backed fields keep newData's own values.
            if (isWriteBackSO) return;

            DynamicPropertyCollection dypRowInfos = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection dypSrcInfos = originalData.DynamicObjectType.Properties;

            switch (pty.Name.ToUpperInvariant())
            {
                case "ID"://向下转换时的来源主表内码
                case "PKID"://主表内码
                    {
                        // When the target has PKIdX, the source key is stored there and the
                        // target's own Id or PKId is left as it is, so a new row keeps its own
                        // key.
                        if (dypRowInfos.Contains("PKIdX"))
                        {
                            newData["PKIdX"] = originalData[pty.Name];
                        }
                        else
                        {
                            // 一般设置X属性，再设置原值
                            newData[pty.Name + "X"] = originalData[pty.Name];
                            // Without PKIdX, the key is copied both into its X twin and into
                            // itself.
                            newData[pty.Name] = originalData[pty.Name];
                        }
                        break;
                    }
                // Any other field reaching here has an X twin in newData; the X twin keeps the
                // original value alongside the copied field.
                default:
                    {
                        // 一般设置X属性，再设置原值  //预算编码问题重新激活无法带字段
                        newData[pty.Name + "X"] = originalData[pty.Name];
                        newData[pty.Name] = originalData[pty.Name];
                        break;
                    }
            }
        }
        /// <summary>
        /// 根据原数据包的信息，设置新添加的变更数据包的单据编码
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        private void setSpecialBillNoFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackSO, DynamicProperty pty)
        {
            DynamicPropertyCollection dypRowInfos = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection dypSrcInfos = originalData.DynamicObjectType.Properties;

            int verNoOrinala = 0;
            if (dypSrcInfos.Contains("VersionNo"))
            {
                // A missing or blank version counts as 0; for example, "002" parses to 2.
                verNoOrinala = ObjectUtils.IsNullOrEmptyOrWhiteSpace(Convert.ToString(originalData["VersionNo"])) ? 0 : Convert.ToInt32(originalData["VersionNo"]);
            }

            // A change version gets a new bill number, the source number plus _V and the next
            // version padded to three digits. For example, "ABC" at version 2 becomes "ABC_V003".
            // Write-back leaves the bill number unset here.
            if (StringUtils.EqualsIgnoreCase(pty.Name, billNoFieldPropName) && !isWriteBackSO)
            {
                // 对单据编号添加上_Vxxx字符串
                newData[pty.Name] = originalData[pty.Name] + "_V" + Convert.ToString(verNoOrinala + 1).PadLeft(3, '0');
            }
            else if (StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo"))
            {
                // A change version moves to the next version ("002" becomes "003"); a write-back
                // keeps the source version, padded to three digits.
                newData[pty.Name] = isWriteBackSO ? Convert.ToString(verNoOrinala).PadLeft(3, '0') : Convert.ToString(verNoOrinala + 1).PadLeft(3, '0');
            }
            else if (StringUtils.EqualsIgnoreCase(pty.Name, "Seq"))
            {
                //如果是销售订单回写，不覆盖"Seq"字段的赋值
                if (!isWriteBackSO || (isWriteBackSO && !StringUtils.EqualsIgnoreCase(newData.DynamicObjectType.Name, "SAL_QUOTATIONENTRY")))
                {
                    newData[pty.Name] = originalData[pty.Name];
                }
                else if (isWriteBackSO && StringUtils.EqualsIgnoreCase(newData.DynamicObjectType.Name, "SAL_QUOTATIONENTRY")) //包含了分录隐藏PKIDX
                {
                    // Write-back onto an entry row: a source row carrying a positive PKIDX maps to
                    // an existing row, whose own Seq stays (the next line writes the same value
                    // back). A row without such a key takes the source Seq.
                    if (originalData.DynamicObjectType.Properties.ContainsKey("PKIDX") && Convert.ToInt64(originalData["PKIDX"]) > 0)
                    {
                        newData[pty.Name] = newData[pty.Name];
                    }
                    else
                    {
                        newData[pty.Name] = originalData[pty.Name];
                    }
                }
            }
        }

        /// <summary>
        /// 设置单据类型字段之的特殊处理
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackSO"></param>
        /// <param name="pty"></param>
        private void SetSpecialBillTypeFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackSO, DynamicProperty pty)
        {
            // The _Id twin is skipped here because it is set together with the bill type object.
            if (StringUtils.EqualsIgnoreCase(pty.Name, billTypeFieldPropName + "_Id"))
                return;

            DynamicObject srcBillType = null;
            if (!isWriteBackSO)
            {
                // In change mode the type's name goes into the X field, and both the object and
                // its Id are taken from the source; a null source type leaves all three unset.
                srcBillType = originalData[pty.Name] as DynamicObject;

                if (srcBillType != null)
                {
                    newData[billTypeFieldPropName + "X"] = Convert.ToString(srcBillType["Name"]);
                    newData[billTypeFieldPropName] = srcBillType;
                    newData[billTypeFieldPropName + "_Id"] = Convert.ToString(srcBillType["Id"]);
                }
            }
            else
            {
                // In write-back the target's own bill type is kept and only its _Id is refreshed
                // from it, so the target must already hold a bill type.
                srcBillType = newData[pty.Name] as DynamicObject;
                newData[billTypeFieldPropName + "_Id"] = Convert.ToString(srcBillType["Id"]);
                newData[billTypeFieldPropName] = srcBillType;
            }
        }

        /// <summary>
        /// 将动态数据对象序列化为Json字符串
        /// </summary>
        /// <param name="dataObj">动态数据对象</param>
        /// <param name="baseDynamicObject">b2b单据,为空</param>
        /// <returns>序列化后的字符串</returns>
        public string SerializeDynamicObjectToJsonString(BusinessInfo bizInfo, DynamicObject dataObj, DynamicObject baseDynamicObject = null)
        {
            // Null or empty input yields an empty string rather than JSON.
            if (ObjectUtils.IsNullOrEmpty(dataObj))
                return "";

            DcxmlBinder dcxmlBinder = new DynamicObjectDcxmlBinder(bizInfo);
            // Properties not stored in the database are serialized too, while complex properties
            // are not expanded.
            dcxmlBinder.OnlyDbProperty = false;
            DcJsonSerializer serializer = new DcJsonSerializer(dcxmlBinder);
            serializer.SerializeComplexProperty = false;
            // A fixed culture is set on the binder instead of the thread's current culture, so the
            // same data always serializes the same way.
            CultureInfo culture = new CultureInfo(2052);
            dcxmlBinder.Culture = culture;
            // The optional base object is passed through to the serializer as the base for the
            // output.
            string outString = serializer.SerializeToString(dataObj, baseDynamicObject);

            return outString;
        }

        #region IDisposable 成员

        /// <summary>
        /// Only the business info and base object references are released; the other fields keep
        /// their values.
        /// </summary>
        public void Dispose()
        {
            orderBusinessInfo = null;
            baseOrderData = null;
        }

        #endregion

    }
}
