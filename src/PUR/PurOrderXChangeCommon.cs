/*
 * Builds purchase-order change versions from an order and writes approved changes back onto the
 * order. SetNewDataFromOriginalData copies one DynamicObject into another, calling itself for
 * nested rows. In change mode it stores original keys in "X"-suffixed fields, sets status "Z" and
 * gives the bill number a version suffix. In write-back mode it keeps the target's own keys, sets
 * status "C" and merges entry collections through DealForCollectionData, which also fills the
 * per-row delete, terminate, freeze and unfreeze id lists from each row's ChangeType. Those lists
 * feed DoSumFieldDataForWriteback and the SetPO…WhenDoActive methods, so the write-back copy must
 * run first on the same instance; assigning changeOrderData collects the row ids used for
 * close-status recalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.SCM.PUR;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 采购订单变更公共类
    /// </summary>
    public class PurOrderXChangeCommon : IDisposable
    {
        /// <summary>
        /// Context supplied by the constructor; the shown methods never read it.
        /// </summary>
        private Context _ctx;
        /// <summary>
        /// 基础数据
        /// </summary>
        private DynamicObject _baseOrderData;
        /// <summary>
        /// Plain holder for the base order; besides its accessors, only Dispose touches it,
        /// resetting it to null.
        /// </summary>
        public DynamicObject baseOrderData
        {
            get { return _baseOrderData; }
            set { _baseOrderData = value; }
        }
        /// <summary>
        /// Backing field for changeOrderData; assigning the property also feeds
        /// WritebacePoEntryIds.
        /// </summary>
        private DynamicObject _changeOrderData;
        /// <summary>
        /// Assigning a change order records the original-order entry ids (PKIDX) of its rows, which
        /// SetPOCloseStatusWhenDoActive later uses to pick which order rows get their close status
        /// recomputed.
        /// </summary>
        public DynamicObject changeOrderData
        {
            get { return _changeOrderData; }

            set
            {
                // The object is stored before the id harvest, so a value whose POOrderEntry is
                // missing or not a collection is kept but adds no ids.
                _changeOrderData = value;
                if (_changeOrderData != null)
                {
                    // POOrderEntry is the material entry collection; each of its rows carries
                    // PKIDX, the id of the matching row on the original order.
                    DynamicObjectCollection dycMatEntry = _changeOrderData["POOrderEntry"] as DynamicObjectCollection;
                    if (dycMatEntry != null)
                    {
                        // Ids are appended, not replaced: assigning two change orders whose rows
                        // hold PKIDX {11,12} and then {12,13} leaves {11,12,13} after the dedup
                        // below, and setting null later keeps them.
                        WritebacePoEntryIds.AddRange(dycMatEntry.Select(p => Convert.ToInt64(p["PKIDX"])));
                        // Dedup keeps Contains lookups on this list free of repeats across
                        // repeated assignments.
                        WritebacePoEntryIds = WritebacePoEntryIds.Distinct().ToList();
                    }
                }
            }
        }


        /// <summary>
        /// Order metadata that resolves field names, field types and the multi-select assistant
        /// cache.
        /// </summary>
        private BusinessInfo _orderBusinessInfo;

        /// <summary>
        /// 相关单据元数据
        /// </summary>
        public BusinessInfo orderBusinessInfo
        {
            // SetCommonVarValue and the first SetNewDataFromOriginalData call both depend on this
            // being set; the assistant-field cache is built from whatever value is present at that
            // first call.
            get { return _orderBusinessInfo; }
            set { _orderBusinessInfo = value; }
        }

        /// <summary>
        /// Backing flag that decides whether the POORDERENTRY_TAX collection is merged during
        /// write-back.
        /// </summary>
        private bool _para_IsUseTaxCombination;

        /// <summary>
        /// 公认控制参数：ISUSETAXCOMBINATIONWMS,采购订单是否存在税组合信息
        /// </summary>
        public bool para_IsUseTaxCombination
        {
            // When false, write-back leaves the target order's POORDERENTRY_TAX rows untouched;
            // other collections are merged regardless.
            get { return _para_IsUseTaxCombination; }
            set { _para_IsUseTaxCombination = value; }
        }


        /// <summary>
        /// 差异字段集合
        /// </summary>
        private List<string> m_lstNotFields;

        /// <summary>
        /// 差异字段集合
        /// </summary>
        public List<string> lstNotFields
        {
            // Only a holder: SetNewDataFromOriginalData and DealForCollectionData read their own
            // parameter of the same name, not this property.
            get { return m_lstNotFields; }
            set { m_lstNotFields = value; }
        }

        /// <summary>
        /// 多选辅助资料字段的属性集合
        /// </summary>
        private List<DynamicProperty> _propertyList;

        /// <summary>
        /// 记录删除的分录行
        /// </summary>
        private List<long> lstDeleteMatEntryPKIds = new List<long>();
        /// <summary>
        /// 记录终止的分录行
        /// </summary>
        private List<long> lstTerminateMatEntryPKIds = new List<long>();
        /// <summary>
        /// 反终止的的分录行
        /// </summary>
        private List<long> lstUNTerminateMatEntryPKIds = new List<long>();
        /// <summary>
        /// 记录冻结的的分录行
        /// </summary>
        private List<long> lstFreezeMatEntryPKIds = new List<long>();
        /// <summary>
        /// 反冻结的的分录行
        /// </summary>
        private List<long> lstUNFreezeMatEntryPKIds = new List<long>();
        /// <summary>
        /// 记录增加的明细分录行
        /// </summary>
        private List<long> lstAddMatEntryPKIds = new List<long>();
        //单据类型字段值
        private string billTypeFieldPropName = "";
        //单据状态字段值
        private string documentStatusFieldPropName = "DocumentStatus";
        //单据编号字符名称
        private string billNoFieldPropName = "";
        //单据编号字符名称
        private string billNoFieldValue = "";
        //已反写的通知单分录集合
        private List<long>WritebacePoEntryIds=new List<long>();

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="ctx"></param>
        public PurOrderXChangeCommon(Context ctx)
        {
            // Only stores the context; metadata and field-name setup come later through
            // orderBusinessInfo and SetCommonVarValue.
            _ctx = ctx;
        }

        /// <summary>
        /// Resolves the bill type, bill number and status property names from the metadata; call it
        /// after orderBusinessInfo is set and before copying. With no metadata the names stay at
        /// their defaults: empty strings for bill type and bill number, and "DocumentStatus".
        /// </summary>
        public void SetCommonVarValue()
        {
            //记录单据状态字段值
            //记录单据类型字段值
            if (orderBusinessInfo != null)
            {
                // These names are then compared case-insensitively against property names in
                // SetNewDataFromOriginalData to route fields to their special handlers.
                billTypeFieldPropName = orderBusinessInfo.GetBillTypeField().PropertyName;
                billNoFieldPropName = orderBusinessInfo.GetBillNoField().PropertyName;
                documentStatusFieldPropName = orderBusinessInfo.GetBillStatusField().PropertyName;
            }
        }

        /// <summary>
        /// 设置采购订单版本对象
        /// </summary>
        /// <param name="orderBusinessInfo"></param>
        /// <param name="OrderData"></param>
        /// <returns></returns>
        public OrderVersion SetOrderVersionObjectForSave(BusinessInfo orderBusinessInfo, DynamicObject OrderData, string activeStatus)
        {
            // Builds a version snapshot for the purchase order: header values are read from
            // OrderData by fixed property names, the form id is fixed, and the whole object is
            // stored as JSON using the supplied metadata, which shadows the orderBusinessInfo
            // property.
            return new OrderVersion()
            {
                OldFID = Convert.ToInt64(OrderData["Id"]),
                FormId = "PUR_PurchaseOrder",
                BillNo = Convert.ToString(OrderData["BillNo"]),
                Version = Convert.ToString(OrderData["VersionNo"]),
                ChangerId = Convert.ToInt64(OrderData["ChangerId_Id"]),
                ChangeReason = Convert.ToString(OrderData["ChangeReason"]),
                ChangeDate = OrderData["ChangeDate"] as DateTime?,
                ActiveStatus = activeStatus,
                JsonData = SerializeDynamicObjectToJsonString(orderBusinessInfo, OrderData)
            };
        }

        /// <summary>
        /// 设置采购订单版本对象
        /// </summary>
        /// <param name="scpOrderBusinessInfo"></param>
        /// <param name="purOrderData"></param>
        /// <param name="scpPurOrderData"></param>
        /// <param name="activeStatus"></param>
        /// <returns></returns>
        public OrderVersion SetScpOrderVersionObjectForSave(BusinessInfo scpOrderBusinessInfo, DynamicObject purOrderData, DynamicObject scpPurOrderData, string activeStatus)
        {
            // Same as the purchase-order snapshot, except that the form id differs, the header
            // values (id, number, version, changer, reason, date) come from purOrderData, and the
            // JSON body is serialized from scpPurOrderData with the scp metadata.
            return new OrderVersion()
            {
                OldFID = Convert.ToInt64(purOrderData["Id"]),
                FormId = "SCP_PurchaseOrder",
                BillNo = Convert.ToString(purOrderData["BillNo"]),
                Version = Convert.ToString(purOrderData["VersionNo"]),
                ChangerId = Convert.ToInt64(purOrderData["ChangerId_Id"]),
                ChangeReason = Convert.ToString(purOrderData["ChangeReason"]),
                ChangeDate = purOrderData["ChangeDate"] as DateTime?,
                ActiveStatus = activeStatus,
                JsonData = SerializeDynamicObjectToJsonString(scpOrderBusinessInfo, scpPurOrderData)
            };
        }
        /// <summary>
        /// 当反写采购订单变更单时。将非新增行的变更标志设置为“已变更”的方法
        /// </summary>
        /// <param name="dyPOData"></param>
        public void SetPOChangeFlagToChangedWhenDoActive(DynamicObject dyPOData)
        {
            // A null order is ignored; otherwise the order is expected to carry a POOrderEntry
            // collection.
            if (dyPOData == null) return;
            DynamicObjectCollection dycMatEntry = dyPOData["POOrderEntry"] as DynamicObjectCollection;

            foreach (DynamicObject drMatItem in dycMatEntry)
            {
                // Only rows whose ChangeFlag is "I" are switched to Changed; rows with any other
                // flag keep it, but every row still gets its remaining quantities recomputed.
                if (Convert.ToString(drMatItem["ChangeFlag"]) == "I")
                {
                    drMatItem["ChangeFlag"] = PurchaseOrderChangeFlagEnum.ChangeFlag.Changed;
                }
                //重算剩余入库数量与剩余收料数量
                decimal dQty = Convert.ToDecimal(drMatItem["Qty"]);
                decimal dStockInQty = Convert.ToDecimal(drMatItem["StockInQty"]);
                decimal dReceiveQty = Convert.ToDecimal(drMatItem["ReceiveQty"]);
                // Remaining values are plain differences with no floor: Qty 100 and StockInQty 30
                // give RemainStockInQty 70, while StockInQty 120 would give -20.
                drMatItem["RemainStockInQty"] = dQty - dStockInQty;
                // Example: Qty 100 and ReceiveQty 100 give RemainReceiveQty 0.
                drMatItem["RemainReceiveQty"] = dQty - dReceiveQty;
            }
        }
        /// <summary>
        /// 当反写采购订单变更单时。重新设置分录行的关闭状态的方法
        /// </summary>
        /// <param name="dyPOData"></param>
        public void SetPOCloseStatusWhenDoActive(DynamicObject dyPOData, DateTime currentDate, long userId)
        {
            // Recomputes per-row close status and then the header close status; the order's close
            // fields are set in place.
            if (dyPOData == null) return;
            // Starts true so that the loop can only clear it; an empty entry collection therefore
            // counts as fully closed.
            bool allLineIsClosed = true;
            DynamicObjectCollection dycMatEntry = dyPOData["POOrderEntry"] as DynamicObjectCollection;
            foreach (DynamicObject drMatItem in dycMatEntry)
            {
                // Only rows whose Id was harvested from changeOrderData are recalculated, so
                // changeOrderData must be assigned first; other rows keep their stored status but
                // still count toward allLineIsClosed.
                if (WritebacePoEntryIds.Contains(Convert.ToInt64(drMatItem["id"])))
                {
                    UpdateMrpCloseStatus(drMatItem);
                }
                // The check runs after UpdateMrpCloseStatus so that it sees the freshly recomputed
                // value; any status other than "B" keeps the order open.
                if (Convert.ToString(drMatItem["MRPCloseStatus"]) != "B") //一行没被关闭
                {
                    allLineIsClosed = false;
                }
            }
            //关闭标志不是手工
            if (!Convert.ToBoolean(dyPOData["MANUALCLOSE"]))
            {
                //全部行被关闭了
                if (allLineIsClosed)
                {
                    // Closing stamps the given user and date on the header, overwriting any
                    // earlier closer.
                    dyPOData["CloseStatus"] = "B";
                    dyPOData["CloserId_Id"] = userId;
                    dyPOData["CloseDate"] = currentDate;
                }
                else
                {
                    // Reopening happens only when the header is not already "A", so an
                    // already-open order keeps its closer and date fields unchanged.
                    if (Convert.ToString(dyPOData["CloseStatus"]) != "A") //某一行从关闭状态变成打开
                    {
                        dyPOData["CloseStatus"] = "A";
                        // Zero and null clear the closer reference and date when the order
                        // reopens.
                        dyPOData["CloserId_Id"] = 0;
                        dyPOData["CloseDate"] = null;
                    }
                }
            }
        }
        /// <summary>
        /// 当反写采购订单变更单时。重新设置分录行的终止状态的方法
        /// </summary>
        /// <param name="dyPOData"></param>
        /// <param name="currentDate"></param>
        /// <param name="userId"></param>
        public void SetPOTerminaterWhenDoActive(DynamicObject dyPOData, DateTime currentDate, long userId)
        {
            // Applies the terminate and un-terminate row ids collected by DealForCollectionData;
            // with empty lists, which is the case before a write-back copy, no row changes.
            if (dyPOData == null) return;
            DynamicObjectCollection dycMatEntry = dyPOData["POOrderEntry"] as DynamicObjectCollection;
            foreach (DynamicObject drMatItem in dycMatEntry)
            {
                // Terminated rows get status "B" with the given user and date.
                if (lstTerminateMatEntryPKIds.Contains(Convert.ToInt64(drMatItem["Id"])))
                {
                    drMatItem["MRPTerminateStatus"] = "B";
                    drMatItem["TerminaterId_Id"] = userId;
                    drMatItem["TerminateDate"] = currentDate;
                }
                // This check runs second, so an id present in both lists ends as "A" with the
                // terminator cleared.
                if (lstUNTerminateMatEntryPKIds.Contains(Convert.ToInt64(drMatItem["Id"])))
                {
                    drMatItem["MRPTerminateStatus"] = "A";
                    drMatItem["TerminaterId_Id"] = 0;
                    drMatItem["TerminateDate"] = null;
                }
            }
        }
        /// <summary>
        /// 当反写采购订单变更单时。重新设置分录行的冻结状态的方法
        /// </summary>
        /// <param name="dyPOData"></param>
        /// <param name="currentDate"></param>
        /// <param name="userId"></param>
        public void SetPOFreezeWhenDoActive(DynamicObject dyPOData, DateTime currentDate, long userId)
        {
            // Mirrors the terminate logic for freeze status, using the freeze and unfreeze id
            // lists filled by DealForCollectionData.
            if (dyPOData == null) return;
            DynamicObjectCollection dycMatEntry = dyPOData["POOrderEntry"] as DynamicObjectCollection;
            foreach (DynamicObject drMatItem in dycMatEntry)
            {
                // Frozen rows get status "B" with the given user and date.
                if (lstFreezeMatEntryPKIds.Contains(Convert.ToInt64(drMatItem["Id"])))
                {
                    drMatItem["MRPFreezeStatus"] = "B";
                    drMatItem["FreezerId_Id"] = userId;
                    drMatItem["FreezeDate"] = currentDate;
                }
                // Checked after the freeze case, so an id in both lists ends unfrozen with the
                // freezer cleared.
                if (lstUNFreezeMatEntryPKIds.Contains(Convert.ToInt64(drMatItem["Id"])))
                {
                    drMatItem["MRPFreezeStatus"] = "A";
                    drMatItem["FreezerId_Id"] = 0;
                    drMatItem["FreezeDate"] = null;
                }
            }
        }
        /// <summary>
        /// 反写采购订单变更单时，处理单据关闭状态
        /// </summary>
        /// <param name="rowObject"></param>
        private void UpdateMrpCloseStatus(DynamicObject rowObject)
        {
            // The IsStock flag picks which quantities decide closure: stock-in based when true,
            // receipt based when false.
            bool isStock = Convert.ToBoolean(rowObject["IsStock"]);//是否入库
            decimal baseReceiveQty = Convert.ToDecimal(rowObject["BASERECEIVEQTY"]);//已收料数量(基本单位)
            decimal baseDeliveryMinQty = Convert.ToDecimal(rowObject["BASEDELIVERYMINQTY"]);//需求数量(基本单位)
            decimal baseStockInQty = Convert.ToDecimal(rowObject["BASESTOCKINQTY"]);//累计入库数量(基本单位)
            decimal baseCheckCutPayQty = Convert.ToDecimal(rowObject["BASECHECKCUTPAYQTY"]); //累计补票数量(基本单位)
            decimal sampleDamageBaseQty = Convert.ToDecimal(rowObject["SAMPLEDAMAGEBASEQTY"]);// 样品损耗数量(基本单位)
            string mrpCloseStatus = Convert.ToString(rowObject["MrpCloseStatus"]);// 关闭状态
            bool isClose = false;
            if (isStock) //按入库关闭
            {
                // Example: stock-in 60 plus cut-pay 30 plus sample damage 10 is 100, which meets a
                // demand of 100, so the row counts as closed. Absolute values let negative
                // quantities compare by size.
                isClose = Math.Abs(baseStockInQty + baseCheckCutPayQty + sampleDamageBaseQty) >= Math.Abs(baseDeliveryMinQty);
            }
            else//按验收关闭
            {
                // Receipt mode compares only the received base quantity with the demand, e.g. 80
                // received against 100 needed is not closed.
                isClose = Math.Abs(baseReceiveQty) >= Math.Abs(baseDeliveryMinQty);
            }
            // Only "A" to "B" and "B" to "A" transitions happen; any other status value is left as
            // it is.
            if (StringUtils.EqualsIgnoreCase(mrpCloseStatus, "A")) //原始没被关闭
            {
                if (isClose) //却满足需求
                {
                    rowObject["MrpCloseStatus"] = "B";
                }
            }
            // Tests the status read at the start of the method, not the value just written, so a
            // row closed by the branch above is not reopened in the same call.
            if (StringUtils.EqualsIgnoreCase(mrpCloseStatus, "B")) //原始已经被关闭
            {
                if (!isClose) //却不满足需求
                {
                    rowObject["MrpCloseStatus"] = "A";
                }
            }
        }
        /// <summary>
        /// 根据传入对象及过滤条件、获取生成新的动态对象
        /// </summary>
        /// <param name="newData">需要生成的新的动态对象</param>
        /// <param name="originalData">原来的对象</param>
        /// <param name="isWriteBackPO">是否反写订单时，特殊字段处理</param>
        /// <param name="lstNotFields">过滤字段集合</param>
        public void SetNewDataFromOriginalData(DynamicObject newData, DynamicObject originalData, bool isWriteBackPO = false, List<string> lstNotFields = null, List<long> lstSelectEntryIds = null)
        {
            // The multi-select assistant field list is built once per instance on the first call,
            // from _orderBusinessInfo, and then reused by DealForCollectionData to drop newly
            // added rows of those collections.
            if (_propertyList == null)
            {
                var fields = _orderBusinessInfo.GetFieldList().Where(p => p is MulAssistantField).ToList();
                _propertyList = fields == null ? new List<DynamicProperty>() : fields.Select(p => p.DynamicProperty).ToList();
            }
            // The cache is filled even when there is nothing to copy.
            if (originalData == null)
            {
                return;
            }
            // Copying is driven by the original's properties; a property that exists only on the
            // target is left untouched.
            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection oldProperties = originalData.DynamicObjectType.Properties;

            foreach (DynamicProperty pty in oldProperties)
            {
                if (newProperties.ContainsKey(pty.Name))
                {
                    // The form id property is never copied, so each object keeps its own.
                    if (StringUtils.EqualsIgnoreCase(pty.Name, "FFormId")) continue;
                    //非只读属性
                    if (!pty.IsReadOnly)
                    {
                        // Both the bill type object and its _Id companion go to the bill type
                        // handler, which deliberately does nothing for the _Id one.
                        if (StringUtils.EqualsIgnoreCase(pty.Name, this.billTypeFieldPropName) || StringUtils.EqualsIgnoreCase(pty.Name, this.billTypeFieldPropName + "_Id"))
                        {
                            //单据类型
                            SetSpecialBillTypeFieldValue(newData, originalData, isWriteBackPO, pty);
                            continue;
                        }
                        // Key handling: "Id" always goes to the key handler; FEntryId and
                        // FDetailId do so only in write-back; in change mode, any property whose
                        // "X"-suffixed twin exists on the target is treated as a key.
                        if (StringUtils.EqualsIgnoreCase(pty.Name, "Id") ||
                            (isWriteBackPO && StringUtils.EqualsIgnoreCase(pty.Name, "FEntryId")) ||
                            (isWriteBackPO && StringUtils.EqualsIgnoreCase(pty.Name, "FDetailId")) ||
                            (!isWriteBackPO && newProperties.ContainsKey(pty.Name + "X")))
                        {
                            //处理明细ID
                            SetSpecialOldFieldValue(newData, originalData, isWriteBackPO, pty);
                            continue;
                        }
                        // Status is never copied: the target is set to "C" on write-back and "Z"
                        // when building a change version.
                        if (StringUtils.EqualsIgnoreCase(pty.Name, this.documentStatusFieldPropName))
                        {
                            //单据状态
                            newData[pty.Name] = isWriteBackPO ? "C" : "Z";
                            continue;
                        }
                        // The bill number and VersionNo are derived from the original's version
                        // number instead of being copied.
                        if (StringUtils.EqualsIgnoreCase(pty.Name, this.billNoFieldPropName) || StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo"))
                        {
                            //获取单据编号或当前版本
                            setSpecialBillNoFieldValue(newData, originalData, isWriteBackPO, pty);
                            continue;
                        }
                        // In write-back, row sequence and change flag stay as they are on the
                        // target order.
                        if (isWriteBackPO &&
                            ((StringUtils.EqualsIgnoreCase(pty.Name, "Seq"))
                            || (StringUtils.EqualsIgnoreCase(pty.Name, "ChangeFlag")))
                            )
                        {
                            //反写订单时，特殊过滤字段
                            continue;
                        }

                        // Example in write-back with lstNotFields ["Qty","SupplierId"]: "Qty" and
                        // "SupplierId_Id" are skipped, while "Price" is copied. With a null list
                        // in write-back, isFlag is false and no plain field is copied at all.
                        bool isFlag = isWriteBackPO && lstNotFields != null && !lstNotFields.Contains(pty.Name) && !lstNotFields.Any(f => { return StringUtils.EqualsIgnoreCase(f + "_Id", pty.Name); });//默认为非Id字段

                        if (!isWriteBackPO || isFlag)
                        {
                            //复制字段值
                            newData[pty.Name] = originalData[pty.Name];
                            continue;
                        }
                    }
                    else
                    {
                        //多辅助或多值字段处理
                        if (CheckPropertyIsFieldType<MulBaseDataField>(pty.Name) ||
                            CheckPropertyIsFieldType<MulAssistantField>(pty.Name))
                        {
                            // Multi-value collections are rebuilt rather than merged: the target
                            // collection is cleared and each source row is copied into a fresh
                            // row.
                            DynamicObjectCollection multiBaseDataDatas = originalData[pty.Name] as DynamicObjectCollection;
                            DynamicObjectCollection newMultiBaseDataDatas = newData[pty.Name] as DynamicObjectCollection;
                            newMultiBaseDataDatas.Clear();
                            for (int i = 0; i < multiBaseDataDatas.Count; i++)
                            {
                                var temp = new DynamicObject(newMultiBaseDataDatas.DynamicCollectionItemPropertyType);
                                // The nested copy uses default arguments, so it runs in change
                                // mode with no field filter, whatever mode the outer call is in.
                                SetNewDataFromOriginalData(temp, multiBaseDataDatas[i]);
                                if (temp.DynamicObjectType.Properties.Contains("PKID"))
                                {
                                    // PKID is zeroed so the copied rows have no key of their own
                                    // and are stored as new rows.
                                    temp["PKID"] = 0;
                                }
                                newMultiBaseDataDatas.Add(temp);
                            }
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.PropertyType.Name, "DynamicObjectCollection"))
                        {
                            //单据体处理
                            DynamicObjectCollection originalEntrys = originalData[pty.Name] as DynamicObjectCollection;
                            // Both sides are read as DynamicObjectCollection; no null check is
                            // made here.
                            DynamicObjectCollection newEntrys = newData[pty.Name] as DynamicObjectCollection;

                            // In change mode every original row is appended as a fresh copy, made
                            // in change mode with no filter; the target is expected to start
                            // empty.
                            if (!isWriteBackPO)
                            {
                                //单据体处理
                                foreach (DynamicObject entryRow in originalEntrys)
                                {
                                    var newEntryRow = new DynamicObject(newEntrys.DynamicCollectionItemPropertyType);
                                    SetNewDataFromOriginalData(newEntryRow, entryRow);
                                    newEntrys.Add(newEntryRow);
                                }
                            }
                            else
                            {
                                //反写的时候处理明细
                                if (!StringUtils.EqualsIgnoreCase(pty.Name, "POORDERENTRY_TAX") || para_IsUseTaxCombination)
                                {
                                    // In write-back, rows are merged by DealForCollectionData,
                                    // which also records ChangeType ids. Tax combination rows take
                                    // part only when para_IsUseTaxCombination is on.
                                    DealForCollectionData(newEntrys, originalEntrys, pty.Name, true, lstNotFields, lstSelectEntryIds);
                                }
                            }
                            continue;
                        }
                    }
                }
            }
            // Post-processing for write-back at the order level, after all collections have been
            // merged.
            if (newProperties.ContainsKey("POOrderEntry") && isWriteBackPO)
            {
                var originalEntryRows = originalData["POOrderEntry"] as DynamicObjectCollection;
                var installmentEntryRows = newData["FIinstallment"] as DynamicObjectCollection;
                // Payment plan rows are renumbered 1..n here, because the merge can leave gaps or
                // repeats in seq.
                for (int i = 0; i < installmentEntryRows.Count; i++)
                {
                    var itemRow = installmentEntryRows[i];
                    itemRow["seq"] = i + 1;
                }

                // A PKIDX of 0 marks a row added in the change order, with no original row behind
                // it.
                var IsNewMatEntry = originalEntryRows.Any(p => Convert.ToInt64(p["PKIDX"]) == 0);//是否是新增分录行
                //如果有分录行删除，汇总字段数据.重新计算金额
                if ((lstSelectEntryIds != null && lstSelectEntryIds.Count > 0) || lstDeleteMatEntryPKIds.Count > 0 || IsNewMatEntry)
                {
                    // Totals are rebuilt when rows were selected, deleted or added; pure field
                    // edits skip the recount.
                    DoSumFieldDataForWriteback(newData);
                }
            }
        }
       
        /// <summary>
        /// Removes the rows marked for deletion, renumbers material and plan rows, sums the six
        /// amount totals into the first finance row and, for non-prepayment terms, redistributes
        /// plan amounts by ratio.
        /// </summary>
        private void DoSumFieldDataForWriteback(DynamicObject newData)
        {
            if (newData == null)
            {
                return;
            }
            //先处理单体
            decimal billAmount = 0m;
            decimal billTaxAmount = 0m;
            decimal billAllAmount = 0m;
            decimal billAmount_LC = 0m;
            decimal billTaxAmount_LC = 0m;
            decimal billAllAmount_LC = 0m;
            long id = 0;
            DynamicObjectCollection dycMatEntry = newData["POOrderEntry"] as DynamicObjectCollection;
            DynamicObjectCollection dycInstallment = newData["FIinstallment"] as DynamicObjectCollection;
            var poFinanceRow = newData["POOrderFinance"] as DynamicObjectCollection;
            // Assumes at least one finance row; its payment condition decides which plan-handling
            // path runs.
            var payConditionObj = poFinanceRow[0]["PayConditionId"] as DynamicObject;
            // isPrepayment is true only when a payment condition is set and its FPAYMENTMETHOD
            // equals 3.
            var isPrepayment = payConditionObj != null && Convert.ToInt16(payConditionObj["FPAYMENTMETHOD"]) == 3;//是预付类应付条件

            // Walks backwards so that removing a row does not shift rows not yet visited.
            for (int i = dycMatEntry.Count - 1; i >= 0; i--)
            {
                var matEntryRow = dycMatEntry[i];
                /*这里seq是每一次删除都会减一，不要在其他地方做修改
                 * 比如，明细中有三行分录，seq分别是1，2，3；
                 * 若删除第二行时，seq是2，把dycInstallment中第三行删除后，dycMatEntry(采购订单明细)中大于2的seq也相应的要减一
                 * 若删除第一行时，seq是1，sql把dycInstallment中第二行和第三行删除，dycMatEntry(采购订单明细)中大于2的seq也相应的要减二
                 */
                int curMatSeq = Convert.ToInt32(matEntryRow["seq"]);
                // Deletion ids come from ChangeType "C" rows seen by DealForCollectionData during
                // the copy.
                if (lstDeleteMatEntryPKIds.Contains(Convert.ToInt64(matEntryRow["Id"])))
                {
                    dycMatEntry.Remove(matEntryRow);
                    //付款计划行，这里不管物料和费用
                    if (isPrepayment && dycInstallment != null)
                    {
                        // For prepayment terms, plan rows tied to the deleted material row through
                        // FMATERIALSEQ are removed together with it.
                        var dycInstallmentRow = dycInstallment.Where(p => Convert.ToInt64(p["FMATERIALSEQ"]) == curMatSeq).ToList();
                        if (dycInstallmentRow != null && dycInstallmentRow.Count() > 0)
                        {
                            // Each plan-row removal shifts the seq of every later plan row down by
                            // one, keeping the plan numbering without gaps.
                            for (int n = dycInstallmentRow.Count - 1; n >= 0; n--)
                            {
                                var installmentRow = dycInstallmentRow[n];
                                var curPlanSeq = Convert.ToInt32(installmentRow["seq"]);

                                dycInstallment.Remove(installmentRow);
                                var dycInstallmentDwon = dycInstallment.Where(p => Convert.ToInt64(p["seq"]) > curPlanSeq).ToList();
                                if (dycInstallmentDwon != null && dycInstallmentDwon.Count() > 0)
                                {
                                    for (var j = 0; j < dycInstallmentDwon.Count(); j++)
                                    {
                                        var itemRow = dycInstallmentDwon[j];
                                        itemRow["seq"] = Convert.ToInt64(itemRow["seq"]) - 1;
                                    }
                                }
                            }
                        }

                        // Plan rows tied to later material rows have their material link lowered
                        // by one, to follow the material renumbering below.
                        var dycInstallmentUp = dycInstallment.Where(p => Convert.ToInt64(p["FMATERIALSEQ"]) > curMatSeq).ToList();
                        if (dycInstallmentUp != null && dycInstallmentUp.Count() > 0)
                        {
                            for (var j = 0; j < dycInstallmentUp.Count(); j++)
                            {
                                var itemRow = dycInstallmentUp[j];
                                itemRow["FMATERIALSEQ"] = Convert.ToInt64(itemRow["FMATERIALSEQ"]) - 1;
                            }
                        }
                    }

                    // Example: rows seq 1, 2, 3 with row 2 deleted leave seq 1 and 2, where the
                    // old third row is now 2.
                    var dycMatEntryDwon = dycMatEntry.Where(p => Convert.ToInt64(p["seq"]) > curMatSeq).ToList();
                    if (dycMatEntryDwon != null && dycMatEntryDwon.Count() > 0)
                    {
                        for (var j = 0; j < dycMatEntryDwon.Count(); j++)
                        {
                            var itemRow = dycMatEntryDwon[j];
                            itemRow["seq"] = Convert.ToInt64(itemRow["seq"]) - 1;
                        }
                    }
                }
            }
            // A final sort and renumbering to 1..n makes the order match seq even if earlier seq
            // values were not contiguous.
            dycMatEntry.Sort((p) => Convert.ToInt32(p["Seq"]));
            // Collects the distinct Ids of the remaining rows while the totals are summed.
            List<long> fIDList = new List<long>();
            var seq = 1;
            foreach (DynamicObject item in dycMatEntry)
            {
                item["Seq"] = seq;
                billAmount += Convert.ToDecimal(item["Amount"]);
                billTaxAmount += Convert.ToDecimal(item["TaxAmount"]);
                billAllAmount += Convert.ToDecimal(item["AllAmount"]);
                billAmount_LC += Convert.ToDecimal(item["Amount_LC"]);
                billTaxAmount_LC += Convert.ToDecimal(item["TaxAmount_LC"]);
                billAllAmount_LC += Convert.ToDecimal(item["AllAmount_LC"]);
                id = Convert.ToInt64(item["Id"]);
                if (!fIDList.Contains(id))
                {
                    fIDList.Add(id);
                }
                seq++;
            }

            // Totals are written to the first finance row only; all six are plain sums with no
            // rounding.
            poFinanceRow[0]["BillAmount"] = billAmount;//单据金额
            poFinanceRow[0]["BillTaxAmount"] = billTaxAmount;//单据税额
            poFinanceRow[0]["BillAllAmount"] = billAllAmount;//单据实付金额
            poFinanceRow[0]["BillAmount_LC"] = billAmount_LC;//单据金额(本位币)
            poFinanceRow[0]["BillTaxAmount_LC"] = billTaxAmount_LC;//单据税额(本位币)
            poFinanceRow[0]["BillAllAmount_LC"] = billAllAmount_LC;//单据实付金额(本位币)

            int rowIndex;
            // Prepayment terms skip this; their plan rows were adjusted only in the deletion loop
            // above.
            if (!isPrepayment)
            {
                decimal installRate = 0m;
                // Backward walk so that RemoveAt does not skip a row; rows with ratio 0 or below
                // are dropped.
                rowIndex = dycInstallment.Count - 1;
                for (; rowIndex >= 0; rowIndex--)
                {
                    //如果有付款计划为0，删除此行
                    installRate = Convert.ToDecimal(dycInstallment[rowIndex]["YFRATIO"]);
                    if (installRate <= 0m)
                    {
                        dycInstallment.RemoveAt(rowIndex);
                    }
                }

                rowIndex = 0;
                installRate = 0m;
                // The last row takes the remainder. Example: total 99.99 with ratios 30, 30, 40
                // gives 29.997, 29.997 and then 99.99 - 59.994 = 39.996, so the plan always sums
                // to the total.
                decimal dYFAmountAll = billAllAmount;//因为可能有误差，不能简单比例计算，剩余金额给最后一行

                foreach (var item in dycInstallment)
                {
                    rowIndex++;
                    // Plan rows are renumbered in the same pass.
                    item["Seq"] = rowIndex;
                    if (rowIndex == dycInstallment.Count)
                    {
                        item["YFAMOUNT"] = dYFAmountAll;
                    }
                    else
                    {
                        installRate = Convert.ToDecimal(item["YFRATIO"]);
                        item["YFAMOUNT"] = billAllAmount * installRate / 100;
                        dYFAmountAll -= billAllAmount * installRate / 100;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when lEntryId is 0 or when no plan row has OrderEntryId equal to it;
        /// returns false as soon as a match is found.
        /// </summary>
        private bool CheckAddMaterialPlanInfo(DynamicObjectCollection dycPlanData, long lEntryId)
        {
            if (lEntryId == 0)
            {
                return true;
            }
            bool bResult = true;
            long lTmpEntryId = 0;
            for (var i = 0; i < dycPlanData.Count; i++)
            {
                lTmpEntryId = Convert.ToInt64(dycPlanData[i]["OrderEntryId"]);
                if (lTmpEntryId == lEntryId)
                {
                    bResult = false;
                    break;
                }
            }
            return bResult;
        }





        /// <summary>
        /// 处理动态对象集合
        /// </summary>
        /// <param name="dycNewValue">新对象</param>
        /// <param name="dycOrigValue">原对象</param>
        /// <param name="ptyName">对象名称</param>
        /// <param name="isWriteBackPO">是否反写订单</param>
        /// <param name="lstNotFields">过滤字段集合</param>
        /// <param name="lstSelectEntryIds">订单反写选择的行</param>
        private void DealForCollectionData(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, string ptyName, bool isWriteBackPO, List<string> lstNotFields, List<long> lstSelectEntryIds)
        {
            // Only collections whose row type has ChangeType feed the action lists: C delete, D
            // terminate, E un-terminate, F freeze, G unfreeze, each recording the row's PKIDX.
            if (dycOrigValue != null && dycOrigValue.DynamicCollectionItemPropertyType.Properties.ContainsKey("ChangeType"))
            {
                foreach (DynamicObject itemRow in dycOrigValue)
                {
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(itemRow["ChangeType"]), "C"))
                    {
                        lstDeleteMatEntryPKIds.Add(Convert.ToInt64(itemRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(itemRow["ChangeType"]), "D"))
                    {
                        lstTerminateMatEntryPKIds.Add(Convert.ToInt64(itemRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(itemRow["ChangeType"]), "E"))
                    {
                        lstUNTerminateMatEntryPKIds.Add(Convert.ToInt64(itemRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(itemRow["ChangeType"]), "F"))
                    {
                        lstFreezeMatEntryPKIds.Add(Convert.ToInt64(itemRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(itemRow["ChangeType"]), "G"))
                    {
                        lstUNFreezeMatEntryPKIds.Add(Convert.ToInt64(itemRow["PKIDX"]));
                    }
                }
            }
            // The lists are instance fields that build up over every call on this instance; dedup
            // keeps them free of repeats.
            lstDeleteMatEntryPKIds = lstDeleteMatEntryPKIds.Distinct().ToList();
            lstTerminateMatEntryPKIds = lstTerminateMatEntryPKIds.Distinct().ToList();
            lstUNTerminateMatEntryPKIds = lstUNTerminateMatEntryPKIds.Distinct().ToList();
            lstFreezeMatEntryPKIds = lstFreezeMatEntryPKIds.Distinct().ToList();
            lstUNFreezeMatEntryPKIds = lstUNFreezeMatEntryPKIds.Distinct().ToList();
            // Works on a snapshot because rows are removed from dycNewValue inside the loop.
            var tmpAllCol = new List<DynamicObject>();
            foreach (DynamicObject oItem in dycNewValue)
            {
                tmpAllCol.Add(oItem);
            }
            DynamicObject origRowItem = null;
            foreach (DynamicObject newRowItem in tmpAllCol)
            {
                // Tax and discount rows have no stable ids, so they are paired by Seq; other
                // collections are paired by the original's PKIdX against the target's Id.
                if (StringUtils.EqualsIgnoreCase(ptyName, "POORDERENTRY_TAX") || StringUtils.EqualsIgnoreCase(ptyName, "Discount_Detail"))
                {
                    //序号相同
                    origRowItem = FindSameSeqTaxItemInXOrder(newRowItem, dycOrigValue);
                }
                else
                {
                    // Rows marked for deletion stay in the collection untouched;
                    // DoSumFieldDataForWriteback removes them later and renumbers the plan rows.
                    if (isWriteBackPO && StringUtils.EqualsIgnoreCase(ptyName, "POOrderEntry") && lstDeleteMatEntryPKIds.Contains(Convert.ToInt64(newRowItem["Id"])))
                    {
                        //跳过已删除的订单反写
                        continue;
                    }
                    //另：根据“新行”找到旧行，对旧行的“内码”进行赋值，用于校验
                    origRowItem = FindSameIdItemInXOrder(newRowItem, dycOrigValue);
                }
                //如果在原始对象行中找得到对应序号行，则直接用原始对象行的值更新
                if (origRowItem != null)
                {
                    // Matched rows are updated in place, keeping the field filter, but the nested
                    // call gets no selected-row list.
                    SetNewDataFromOriginalData(newRowItem, origRowItem, isWriteBackPO, lstNotFields);
                }
                else
                {
                    //如果在原始对象行中找不到对应的序号行，则表示变更中的新增
                    //如果在待变更对象中，某些分录，根据业务规则，不可在变更单添加，则清除待变更对象该些添加行
                    //如“物料清单”标识该行是“取自物料清单的子项”，在采购订单变更单是不允许添加的（必须修改原单！）。此时清除待变更对象中，“子项物料”的添加行

                    if (_propertyList != null && _propertyList.Count > 0 &&
                        _propertyList.FindIndex(p => p != null && StringUtils.EqualsIgnoreCase(p.Name, ptyName)) >= 0)
                    {
                        //清除新增行
                        dycNewValue.Remove(newRowItem);
                        // New rows of multi-select assistant collections are dropped and never
                        // carried into the target.
                        continue;
                    }
                    //检查后，将新存储对象中的“新行”分录清除
                    if (!StringUtils.EqualsIgnoreCase(ptyName, "POOrderEntry") && CheckEntryChangeDelete(newRowItem, dycOrigValue, lstSelectEntryIds))
                    {
                        // Before a payment plan row is removed in write-back, any paid, applied or
                        // actual amount above zero aborts the whole write-back with an error that
                        // names the row's seq.
                        if (isWriteBackPO && StringUtils.EqualsIgnoreCase(ptyName, "FIinstallment"))
                        {
                            //采购订单付款计划行删除前判断，防止删除已付申请单等付款计划行
                            //ASSIGNAMOUNT-已指派，PayJoinAmount-已付，APPLYAMOUNT-已申请，SETTLEAMOUNT-已结算,ACTUALAMOUNT-实付
                            decimal PayJoinAmount = Convert.ToDecimal(newRowItem["PayJoinAmount"]);
                            decimal APPLYAMOUNT = Convert.ToDecimal(newRowItem["APPLYAMOUNT"]);
                            decimal ACTUALAMOUNT = Convert.ToDecimal(newRowItem["ACTUALAMOUNT"]);
                            int seq = Convert.ToInt32(newRowItem["seq"]);
                            if (PayJoinAmount > 0 || APPLYAMOUNT > 0 || ACTUALAMOUNT > 0)
                            {
                                throw new KDBusinessException("", "采购订单付款计划第" + seq + "行分录已关联付款申请单或者付款单，不允许删除");
                            }
                        }
                        // Reached when CheckEntryChangeDelete returns true; POOrderEntry rows
                        // never take this path.
                        dycNewValue.Remove(newRowItem);
                    }
                }
            }
            //“旧行”新增
            DynamicObject newItemRow = null;
            // Starts at -100 and carries over from the previous row when PKIdX is null; index
            // moves only for row types without PKIdX.
            long dPKIdX = -100;
            var index = 0;
            foreach (DynamicObject origItemRow in dycOrigValue)
            {
                if (!origItemRow.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                    index = dycOrigValue.IndexOf(origItemRow);
                else
                    dPKIdX = origItemRow["PKIdX"] == null ? dPKIdX : Convert.ToInt64(origItemRow["PKIdX"]);

                // Appends original rows with PKIdX 0, which were added in the change order. For
                // row types without PKIdX it appends by position: with 3 original rows and 2
                // target rows, only the third (index 2) is added.
                if (dPKIdX == 0 || index >= dycNewValue.Count)//原来的PKIdx为0,+效率修改
                {
                    newItemRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);
                    // New rows are built with the same mode and filter as the matched rows.
                    SetNewDataFromOriginalData(newItemRow, origItemRow, isWriteBackPO, lstNotFields);
                    if (newItemRow.DynamicObjectType.Properties.Contains("Seq"))
                    {
                        //解决单据体Seq重复问题
                        if (StringUtils.EqualsIgnoreCase(ptyName, "POOrderEntry"))
                        {
                            // Count is read before Add, so a POOrderEntry row appended to 4
                            // existing rows gets Seq 5.
                            newItemRow["Seq"] = dycNewValue.Count + 1;
                        }
                        else
                        {
                            // Other collections keep the original's Seq, which matters for the
                            // Seq-based pairing of tax and discount rows.
                            newItemRow["Seq"] = origItemRow["Seq"];
                        }
                    }
                    dycNewValue.Add(newItemRow);//是新行
                }
            }
        }

        /// <summary>
        /// 检查是否需要更新
        /// </summary>
        /// <param name="dyNewItem"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="lstSelectEntryId">需要拉去的采购订单行</param>
        /// <returns></returns>
        private bool CheckEntryChangeDelete(DynamicObject dyNewItem, DynamicObjectCollection dycOrigValue, List<long> lstSelectEntryId)
        {
            // Returns true, meaning remove the unmatched target row, when no rows were selected.
            bool ret = false;
            if (lstSelectEntryId == null || lstSelectEntryId.Count == 0)
            {
                ret = true;
            }
            else
            {
                //已生成的采购订单带出的订单中一行数据是第二次添加的，添加的行内码为空，导致被过滤掉不带出
                long dPKIDX = Convert.ToInt64(dyNewItem["Id"]);
                List<long> lstPKIdX = dycOrigValue.Select(p => Convert.ToInt64(p["PKIDX"])).ToList();
                if (!lstPKIdX.Contains(dPKIDX) && lstSelectEntryId.Contains(dPKIDX))
                {
                    ret = true;
                }
            }
            return ret;
        }

        /// <summary>
        /// 处理税条目
        /// </summary>
        /// <param name="dycNewValue"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="isWriteBackPO"></param>
        /// <param name="lstNotFields"></param>
        private void DealForTaxCombinationCollection(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, bool isWriteBackPO, List<string> lstNotFields)
        {
            DynamicObject origRowItem;
            DynamicObject newItemRow;

            // Pairs rows by Seq; matched rows are updated from the original row.
            foreach (DynamicObject newRowItem in dycNewValue)
            {
                origRowItem = FindSameSeqTaxItemInXOrder(newRowItem, dycOrigValue);
                //如果在原始对象行中找得到对应序号行，则直接用原始对象行的值更新
                if (origRowItem != null)
                {
                    SetNewDataFromOriginalData(newRowItem, origRowItem, isWriteBackPO, lstNotFields);
                    continue;
                }
                newItemRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);
                // An unmatched row is copied into a fresh row that is appended to the same
                // collection.
                SetNewDataFromOriginalData(newItemRow, newRowItem, isWriteBackPO, lstNotFields);
                dycNewValue.Add(newItemRow);//是新行
            }
        }

        /// <summary>
        /// 查找对应行数据
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameIdItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            DynamicObject newRowItem = null;
            if (dycData == null || dycData.Count() == 0)
            {
                return newRowItem;
            }
            // The lookup key is the row's Id, else PkId, else 0.
            long dPkId = DynamicObjectUtils.Contains(baseRowItem, "Id") ? Convert.ToInt64(baseRowItem["Id"]) : (DynamicObjectUtils.Contains(baseRowItem, "PkId") ? Convert.ToInt64(baseRowItem["PkId"]) : 0);
            long pKIDX = -1;
            foreach (DynamicObject origRowItem in dycData)
            {
                // Rows without a PKIdX property never match; a null PKIdX reuses the previous
                // row's value, which starts at -1.
                if (origRowItem.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                {
                    pKIDX = origRowItem["PKIdX"] == null ? pKIDX : Convert.ToInt64(origRowItem["PKIdX"]);
                    if (pKIDX == dPkId)
                    {
                        newRowItem = origRowItem;
                        break;
                    }
                }
            }
            return newRowItem;
        }

        /// <summary>
        /// 查找对应行数据
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameSeqTaxItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            DynamicObject newRowItem = null;
            if (dycData == null || dycData.Count() == 0)
            {
                return newRowItem;
            }
            // Seq values are compared as Int64; with duplicate seqs the first row found is
            // returned.
            long dSeq = Convert.ToInt64(baseRowItem["Seq"]);
            long lrowSeq = -1;
            foreach (DynamicObject origRowItem in dycData)
            {
                lrowSeq = Convert.ToInt64(origRowItem["Seq"]);
                if (lrowSeq == dSeq)
                {
                    newRowItem = origRowItem;
                    break;
                }
            }
            return newRowItem;
        }

        /// <summary>
        /// 设置旧Id值，主键值
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackPO"></param>
        /// <param name="pty"></param>
        private void SetSpecialOldFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackPO, DynamicProperty pty)
        {

            // In write-back the target keeps its own keys, and the original's keys are not written
            // onto it.
            if (isWriteBackPO)
            {
                //如果结果数据准备反写单据，则不需要反填原单相关的主键值
                return;
            }
            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection oldProperties = originalData.DynamicObjectType.Properties;
            switch (pty.Name.ToUpperInvariant())
            {
                // Change mode: the original Id goes only into PKIdX; the new row's Id is left for
                // the new object.
                case "ID":
                    //Id_x字段和PKIdX
                    if (newProperties.Contains("PKIdX"))
                    {
                        newData["PKIdX"] = originalData[pty.Name];//原对象ID赋值给X字段
                    }
                    break;
                default:
                    //原对象主键赋值给X字段
                    newData[pty.Name + "X"] = originalData[pty.Name];
                    newData[pty.Name] = originalData[pty.Name];
                    break;
            }
        }

        /// <summary>
        /// 设置编码及版本号
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackPO"></param>
        /// <param name="pty"></param>
        private void setSpecialBillNoFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackPO, DynamicProperty pty)
        {

            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection oldProperties = originalData.DynamicObjectType.Properties;
            int iOldVersionNo = 0;

            // Without a VersionNo property the old version counts as 0, so the first change
            // version is 001.
            if (oldProperties.Contains("VersionNo"))
            {
                //如果有版本号字段
                iOldVersionNo = Convert.ToInt32(originalData["VersionNo"]);
            }
            if (StringUtils.EqualsIgnoreCase(pty.Name, this.billNoFieldPropName) && !isWriteBackPO)
            {
                //如果保存的是新对象，则编码为原单编码+版本号
                newData[pty.Name] = originalData[pty.Name] + "_V" + Convert.ToString(iOldVersionNo + 1).PadLeft(3, '0');
                return;
            }
            // In write-back the bill number falls through unchanged; VersionNo keeps the
            // original's number in padded form, e.g. 2 gives "002", while change mode gives "003".
            if (StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo"))
            {
                //重设变更单版本号(原单直接从原单取版本号)
                newData[pty.Name] = isWriteBackPO ? Convert.ToString(iOldVersionNo).PadLeft(3, '0') : Convert.ToString(iOldVersionNo + 1).PadLeft(3, '0');
            }
        }

        /// <summary>
        /// 设置单据类型
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackPO"></param>
        /// <param name="pty"></param>
        private void SetSpecialBillTypeFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackPO, DynamicProperty pty)
        {
            // The _Id companion is skipped here; it is set from the bill type object instead.
            if (StringUtils.EqualsIgnoreCase(pty.Name, this.billTypeFieldPropName + "_Id"))
            {
                //如果是单据类型ID不需要特殊处理
                return;
            }
            DynamicObject billTypeObj = null;
            // Change mode copies only the original's bill type id, as text, into the "X" field;
            // the bill type itself is not set by this method, and a null object sets nothing.
            if (!isWriteBackPO)
            {
                //将名_X字段赋值
                billTypeObj = originalData[pty.Name] as DynamicObject;
                if (billTypeObj != null)
                {
                    newData[this.billTypeFieldPropName + "X"] = billTypeObj["Id"] + "";
                    return;
                }
            }
            else
            {
                // Write-back reads the bill type already on the target and re-sets both the object
                // and its _Id, so the target keeps its own bill type.
                billTypeObj = newData[pty.Name] as DynamicObject;
                newData[this.billTypeFieldPropName + "_Id"] = billTypeObj["Id"] + "";
                newData[this.billTypeFieldPropName] = billTypeObj;
            }
        }

        /// <summary>
        /// 序列化动态对象为Json字符串
        /// </summary>
        /// <param name="bizInfo"></param>
        /// <param name="dataObj"></param>
        /// <returns></returns>
        public string SerializeDynamicObjectToJsonString(BusinessInfo bizInfo, DynamicObject dataObj, DynamicObject baseDynamicObject = null)
        {
            // A null or empty object returns an empty string instead of JSON.
            if (ObjectUtils.IsNullOrEmpty(dataObj))
            {
                return "";
            }

            var uiBinder = new BOS.Core.DynamicForm.DynamicObjectDcxmlBinder(bizInfo);
            // Turning OnlyDbProperty off lets non-database properties be serialized as well.
            uiBinder.OnlyDbProperty = false;

            //生成JSON字符串
            var serializer = new BOS.JSON.DynamicObjectSerialization.DcJsonSerializer(uiBinder);
            // Complex properties are left out of the JSON.
            serializer.SerializeComplexProperty = false;
            // The culture identifier 2052 is fixed on the binder, so the output does not depend on
            // the caller's culture.
            var currLocale = new System.Globalization.CultureInfo(2052);
            uiBinder.Culture = currLocale;
            // baseDynamicObject, which defaults to null, is handed to the serializer together with
            // the data.
            var jsonString = serializer.SerializeToString(dataObj,baseDynamicObject);
            return jsonString;
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public void Dispose()
        {
            // Clears only these two references; the id lists, changeOrderData and the cached
            // property list stay set.
            orderBusinessInfo = null;
            baseOrderData = null;
        }

        /// <summary>
        /// 检查字段是否指定类型字段
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ptyName"></param>
        /// <returns></returns>
        private bool CheckPropertyIsFieldType<T>(string ptyName)
        {
            // Returns false without metadata or with a blank name.
            if (this._orderBusinessInfo == null || ObjectUtils.IsNullOrEmptyOrWhiteSpace(ptyName))
            {
                return false;
            }
            var lstFields = this._orderBusinessInfo.GetFieldList();
            //先检查是否存在该字段
            if (lstFields.Exists(n => StringUtils.EqualsIgnoreCase(n.PropertyName, ptyName)))
            {
                var theField = lstFields.Where(n => StringUtils.EqualsIgnoreCase(n.PropertyName, ptyName)).FirstOrDefault();
                return theField is T;
            }
            return false;
        }
    }
}
