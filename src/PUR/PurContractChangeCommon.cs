/*
 * Copies purchase-contract data between an approved contract and its change order, in both
 * directions. With isWriteBackContract false, SetNewDataFromOriginalData builds a draft change
 * order from the contract: every field is copied, row ids go into the "X" link fields, and the
 * bill number gets a version suffix. With true, it writes an approved change order back onto the
 * contract. Rows are merged by id or Seq, the ChangeType codes are collected into shared id lists,
 * and totals and payment plans are recalculated. Set orderBusinessInfo and call SetCommonVarValue
 * before copying; the lists filled during writeback are read afterwards by
 * SetContractTerminaterWhenDoActive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Resource;
using Kingdee.BOS.JSON.DynamicObjectSerialization;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 采购合同变更公共类（各个对象有用到）
    /// </summary>
    public class PurContractChangeCommon : IDisposable
    {
        #region 采购合同变更，一些公共变量
        //采购合同的业务信息
        private Context _ctx;

        //已审核的原始单数据
        private DynamicObject _baseOrderData;
        /// <summary>
        /// Plain holder for callers; Dispose clears it, and the copy logic in this class never
        /// reads it.
        /// </summary>
        public DynamicObject baseOrderData
        {
            get { return _baseOrderData; }
            set { _baseOrderData = value; }
        }
        //已审核的变更单数据
        private DynamicObject _changeOrderData;
        /// <summary>
        /// Plain holder for callers; the copy logic here never reads it, and Dispose leaves it set.
        /// </summary>
        public DynamicObject changeOrderData
        {
            get { return _changeOrderData; }
            set { _changeOrderData = value; }
        }
        /// <summary>
        /// Metadata for the contract form. SetNewDataFromOriginalData reads its field list without
        /// a null check, and CheckPropertyIsFieldType uses it to decide how each property is
        /// copied, so assign it before any copy.
        /// </summary>
        private BusinessInfo _orderBusinessInfo;
        public BusinessInfo orderBusinessInfo
        {
            get { return _orderBusinessInfo; }
            set { _orderBusinessInfo = value; }
        }
        /// <summary>
        /// Empty until SetCommonVarValue runs. While empty, the bill-type branch in
        /// SetNewDataFromOriginalData only matches properties named "" or "_Id", so bill types fall
        /// through to the ordinary copy.
        /// </summary>
        private string billTypeFieldPropName = "";
        /// <summary>
        /// Defaults to "DocumentStatus", so status handling works even if SetCommonVarValue is not
        /// called or finds no metadata.
        /// </summary>
        private string documentStatusFieldPropName = "DocumentStatus";
        /// <summary>
        /// Empty until SetCommonVarValue runs. Until then only VersionNo, not the bill number, gets
        /// the special numbering.
        /// </summary>
        private string billNoFieldPropName = "";
        private string billNoFieldValue = "";
        //是否使用含票种价格，合同是IsUseTaxCombination，采购订单是IsTaxCombination
        private bool _para_IsUseTaxCombination;
        /// <summary>
        /// Read only during writeback: the ContractEntryTax collection is merged only when this is
        /// true, and is left untouched otherwise.
        /// </summary>
        public bool para_IsUseTaxCombination
        {
            get { return _para_IsUseTaxCombination; }
            set { _para_IsUseTaxCombination = value; }
        }

        //当变更类型为“删除分录行”时，从原数据中保存主键ID
        private List<long> lstDeleteMatEntryPKIds = new List<long>();

        /// <summary>
        /// These lists and the delete list above are filled from change rows whose ChangeType is D,
        /// E or C. They hold each row's PKIDX, which is the id of the contract row it came from,
        /// and they keep growing for the life of the instance, because nothing clears them.
        /// </summary>
        private List<long> lstTerminateMatEntryPKIds = new List<long>();

        /// <summary>
        /// SetContractTerminaterWhenDoActive checks this list after the terminate list, so an id in
        /// both ends up not terminated.
        /// </summary>
        private List<long> lstUNTerminateMatEntryPKIds = new List<long>();

        /// <summary>
        /// SetNewDataFromOriginalData takes its own lstNotFields parameter and does not read this
        /// property, so callers must pass the list there.
        /// </summary>
        private List<string> m_lstNotFields;
        /// <summary>
        /// 保值不应改变的字段，如工作流信息，状态，财务信息等
        /// </summary>
        public List<string> lstNotFields
        {
            get { return m_lstNotFields; }
            set { m_lstNotFields = value; }
        }
        #endregion

        /// <summary>
        /// Only stores the context. Metadata and field-name setup are left to the caller, through
        /// orderBusinessInfo and SetCommonVarValue.
        /// </summary>
        public PurContractChangeCommon(Context ctx)
        {
            this._ctx = ctx;
        }

        /// <summary>
        /// Reads the property names of the bill type, bill number and status fields from the
        /// metadata. If orderBusinessInfo is still null, the defaults stay: empty, empty and
        /// "DocumentStatus".
        /// </summary>
        public void SetCommonVarValue()
        {
            if (orderBusinessInfo != null)
            {
                billTypeFieldPropName = orderBusinessInfo.GetBillTypeField().PropertyName;
                billNoFieldPropName = orderBusinessInfo.GetBillNoField().PropertyName;
                documentStatusFieldPropName = orderBusinessInfo.GetBillStatusField().PropertyName;
            }
        }

        /// <summary>
        /// Builds the version-table record for a contract snapshot. FormId is always
        /// "PUR_Contract". The parameter orderBusinessInfo hides the property of the same name and
        /// is used only for the JSON. A missing value gives 0 or "" through Convert, and ChangeDate
        /// becomes null unless the stored value is a DateTime.
        /// </summary>
        public OrderVersion SetOrderVersionObjectForSave(BusinessInfo orderBusinessInfo, DynamicObject OrderData, string activeStatus)
        {
            //将新格式的采购合同写入单据版本表
            OrderVersion orderVersion = new OrderVersion()
            {
                OldFID = Convert.ToInt64(OrderData["Id"]),
                FormId = "PUR_Contract",
                BillNo = Convert.ToString(OrderData["BillNo"]),
                Version = Convert.ToString(OrderData["VersionNo"]),
                ChangerId = Convert.ToInt64(OrderData["ChangerId_Id"]),
                ChangeReason = Convert.ToString(OrderData["ChangeReason"]),
                ChangeDate = OrderData["ChangeDate"] as DateTime?,
                ActiveStatus = activeStatus,
                JsonData = SerializeDynamicObjectToJsonString(orderBusinessInfo, OrderData)
            };
            return orderVersion;
        }

        /// <summary>
        /// Marks every ContractEntry row as Changed. A null contract is ignored, but the
        /// ContractEntry collection must exist.
        /// </summary>
        public void SetContractChangeFlagToChangedWhenDoActive(DynamicObject dyContractData)
        {
            if (dyContractData == null)
            {
                return;
            }
            DynamicObjectCollection dycContractEntry = dyContractData["ContractEntry"] as DynamicObjectCollection;
            foreach (DynamicObject drContractEntry in dycContractEntry)
            {
                drContractEntry["ChangeFlag"] = Kingdee.K3.Core.SCM.PUR.PurchaseOrderChangeFlagEnum.ChangeFlag.Changed;
            }
        }
        /// <summary>
        /// Works only in detail-input mode (IsInputDetail true). If every entry row has
        /// MRPCloseStatus "B", the header is closed with this user and date. Otherwise a closed
        /// header is reopened and its closer and date are cleared. Example: rows B, B, A leave the
        /// header at "A". An empty entry collection leaves isAllClosed true, so the header closes.
        /// </summary>
        public void SetContractCloseStatusWhenDoActive(DynamicObject dyContractData, DateTime currentDate, long userId)
        {
            if (dyContractData == null)
            {
                return;
            }
            //订货模式，这个按钮禁用
            if (Convert.ToBoolean(dyContractData["IsInputDetail"]) == false)
            {
                return;
            }
            bool isAllClosed = true;
            DynamicObjectCollection dycContractEntry = dyContractData["ContractEntry"] as DynamicObjectCollection;
            foreach (DynamicObject drContractEntry in dycContractEntry)
            {
                if (Convert.ToString(drContractEntry["MRPCloseStatus"]) != "B")
                {
                    isAllClosed = false;
                    break;
                }
            }
            if (isAllClosed == true) //已全部完成
            {
                dyContractData["CloseStatus"] = "B";
                dyContractData["CloserId_Id"] = userId;
                dyContractData["CloseDate"] = currentDate;
            }
            else
            {
                if (Convert.ToString(dyContractData["CloseStatus"]) != "A") //如果原来状态不是未关闭，那么就是未全部关闭
                {
                    dyContractData["CloseStatus"] = "A";
                    dyContractData["CloserId_Id"] = 0;
                    dyContractData["CloseDate"] = null;
                }
            }
        }

        /// <summary>
        /// 更新分录终止状态
        /// </summary>
        /// <param name="dyContractData"></param>
        /// <param name="currentDate"></param>
        /// <param name="userId"></param>
        public void SetContractTerminaterWhenDoActive(DynamicObject dyContractData, DateTime currentDate, long userId)
        {
            // Matches contract entry Id against the PKIDX values that DealForCollectionData
            // collected, so a writeback pass must run first on this instance. Until then both
            // lists are empty and nothing changes.
            if (dyContractData == null)
            {
                return;
            }

            DynamicObjectCollection dycContractEntry = dyContractData["ContractEntry"] as DynamicObjectCollection;

            foreach (DynamicObject drContractEntry in dycContractEntry)
            {
                if (this.lstTerminateMatEntryPKIds.Contains(Convert.ToInt64(drContractEntry["Id"])))//终止状态
                {
                    drContractEntry["MrpTerminateStatus"] = "B";
                    drContractEntry["TerminaterId_Id"] = userId;
                    drContractEntry["TerminateDate"] = currentDate;
                }
                if (this.lstUNTerminateMatEntryPKIds.Contains(Convert.ToInt64(drContractEntry["Id"])))//取消终止
                {
                    drContractEntry["MrpTerminateStatus"] = "A";
                    drContractEntry["TerminaterId_Id"] = 0;
                    drContractEntry["TerminateDate"] = null;
                }
            }
        }
        /// <summary>
        /// 设置新数据的值为原数据的值
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="lstNotFields"></param>
        /// <param name="lstSelectEntryIds"></param>
        public void SetNewDataFromOriginalData(DynamicObject newData, DynamicObject originalData, bool isWriteBackContract = false, List<string> lstNotFields = null, List<long> lstSelectEntryIds = null)
        {
            // Recursive field-by-field copy from originalData onto newData. The first call caches
            // the MulAssistantField properties for the instance; DealForCollectionData uses that
            // cache to drop unmatched rows. The cache is built before the null check below, so it
            // is filled even when there is nothing to copy.
            if (_propertyList == null)
            {
                var fields = _orderBusinessInfo.GetFieldList().Where(p => p is MulAssistantField).ToList();
                _propertyList = (fields != null) ? fields.Select(p => p.DynamicProperty).ToList() : new List<DynamicProperty>();
            }

            if (originalData == null) return;

            // The loop goes over the original's properties, so a property that only newData has
            // keeps its current value.
            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection originProperties = originalData.DynamicObjectType.Properties;

            //复制原单的字段到变更单上
            foreach (var pty in originProperties)
            {
                // Skipping FFormId also keeps its value on newData unchanged.
                if (newProperties.ContainsKey(pty.Name) &&
                    !StringUtils.EqualsIgnoreCase(pty.Name, "FFormId"))  //该字段的类型是元数据类型。会触发单据加载类解析元数据的动作，故跳过
                {
                    // Values that can be set go through the special-case chain below. Read-only
                    // properties are not assigned; only multi-select fields and
                    // DynamicObjectCollection properties are handled, by refilling the existing
                    // collection in place.
                    if (pty.IsReadOnly == false)
                    {
                        #region 普通字段赋值
                        //原始单据类型（FBillType）是虚拟字段，只有name,@number属性，所以只能赋原单据类型的值
                        if (StringUtils.EqualsIgnoreCase(pty.Name, this.billTypeFieldPropName) || StringUtils.EqualsIgnoreCase(pty.Name, billTypeFieldPropName + "_Id"))
                        {
                            // Both the reference and its "_Id" property come here; the "_Id" one
                            // returns at once, so the bill type is handled once, through the
                            // reference.
                            this.SetSpecialBillTypeFieldValue(newData, originalData, isWriteBackContract, pty);
                            continue;
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, "ID") ||
                                (isWriteBackContract == true && StringUtils.EqualsIgnoreCase(pty.Name, "FEntryId") ||
                                (isWriteBackContract == true && StringUtils.EqualsIgnoreCase(pty.Name, "FDetailId")) ||
                                (isWriteBackContract == false && newProperties.ContainsKey(pty.Name + "X"))))   //是变更流程使用的ID字段
                        {
                            // Covers "ID" in both modes, FEntryId and FDetailId in writeback, and,
                            // when building a change order, any property P whose companion P+"X"
                            // exists. SetSpecialOldFieldValue does nothing in writeback, so all
                            // these keep the contract's own values there.
                            this.SetSpecialOldFieldValue(newData, originalData, isWriteBackContract, pty);
                            continue;
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, this.documentStatusFieldPropName))    //单据状态(FDocumentStatus)
                        {
                            newData[pty.Name] = isWriteBackContract == true ? "C" : "Z";   //已审核 : 暂存
                            continue;
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.Name, this.billNoFieldPropName) || StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo"))    //单据编号（FNumber）和版本(FVersionNo)
                        {
                            // Both the bill-number property and VersionNo get the version
                            // numbering done in setSpecialBillNoFieldValue.
                            setSpecialBillNoFieldValue(newData, originalData, isWriteBackContract, pty);
                            continue;
                        }
                        else if ((StringUtils.EqualsIgnoreCase(pty.Name, "Seq") && isWriteBackContract == true) ||
                                (StringUtils.EqualsIgnoreCase(pty.Name, "ChangeFlag") && isWriteBackContract == true))   //分录序号没更改的，则需要重新更新一下序号, 或者变更标记不置上
                        {
                            // In writeback the contract keeps its own Seq and ChangeFlag.
                            // DealForCollectionData copies Seq explicitly for added rows, and
                            // DoSumFieldDataForWriteback may renumber Seq afterwards.
                            continue;
                        }
                        else
                        {
                            // A writeback copies a field only if lstNotFields is given and
                            // contains neither the name nor name minus "_Id". Example: listing "F"
                            // protects both "F" and "F_Id". With a null list nothing in this
                            // branch is copied during writeback.
                            bool isCopyField = isWriteBackContract == true && lstNotFields != null && !lstNotFields.Contains(pty.Name) && !lstNotFields.Any(f => StringUtils.EqualsIgnoreCase(f + "_Id", pty.Name));
                            if (isWriteBackContract == false || isCopyField)
                            {
                                // When building a change order, every remaining field is copied as
                                // is.
                                newData[pty.Name] = originalData[pty.Name];
                            }
                        }
                        #endregion
                    }
                    else
                    {
                        #region 明细字段赋值
                        //如果是多选基础资料字段
                        if (CheckPropertyIsFieldType<MulBaseDataField>(pty.Name) || CheckPropertyIsFieldType<MulAssistantField>(pty.Name))
                        {
                            // Multi-select values are rebuilt from scratch. Each item is copied
                            // with the default arguments, that is, in change-order mode with no
                            // protected fields, even during a writeback.
                            DynamicObjectCollection dycOrigValue = originalData[pty.Name] as DynamicObjectCollection;
                            DynamicObjectCollection dycNewValue = newData[pty.Name] as DynamicObjectCollection;
                            dycNewValue.Clear();
                            for (int i = 0; i < dycOrigValue.Count; i++)
                            {
                                DynamicObject dyNewRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);
                                SetNewDataFromOriginalData(dyNewRow, dycOrigValue[i]);
                                if (dyNewRow.DynamicObjectType.Properties.Contains("PKID"))
                                {
                                    // Resetting PKID to 0 makes each item a new row instead of one
                                    // tied to the source row's key.
                                    dyNewRow["PKID"] = 0;
                                }
                                dycNewValue.Add(dyNewRow);
                            }
                        }
                        else if (StringUtils.EqualsIgnoreCase(pty.PropertyType.Name, "DynamicObjectCollection"))
                        {
                            // When building a change order, each original row is appended as a new
                            // row copied in change-order mode. The target collection is not
                            // cleared first, so it is expected to start empty.
                            DynamicObjectCollection dycOrigValue = originalData[pty.Name] as DynamicObjectCollection;
                            DynamicObjectCollection dycNewValue = newData[pty.Name] as DynamicObjectCollection;

                            if (!isWriteBackContract)
                            {
                                foreach (DynamicObject drRow in dycOrigValue)
                                {
                                    DynamicObject dyNewRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);

                                    SetNewDataFromOriginalData(dyNewRow, drRow);

                                    dycNewValue.Add(dyNewRow);
                                }
                            }
                            else
                            {
                                #region 如果新对象在原对象中找不到对应的行，则删除此行
                                //合同分录税评，未使用含票种价格时不处理
                                if (!StringUtils.EqualsIgnoreCase(pty.Name, "ContractEntryTax") || this.para_IsUseTaxCombination == true)
                                {
                                    // Writeback merges rows one by one instead of appending, so
                                    // contract rows keep their ids and the ChangeType codes are
                                    // collected.
                                    this.DealForCollectionData(dycNewValue, dycOrigValue, pty.Name, isWriteBackContract, lstNotFields, lstSelectEntryIds);
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                }
            }

            #region 处理其他关联的内容
            // Only the header object has ContractEntry; row objects in the recursive calls do not,
            // so this runs once per top-level call.
            if (newData.DynamicObjectType.Properties.ContainsKey("ContractEntry"))
            {
                if (isWriteBackContract == true)
                {
                    // In writeback the original is the change order, so these are change rows,
                    // where PKIDX 0 marks a row added in the change.
                    DynamicObjectCollection dycOldContractEntryData = originalData["ContractEntry"] as DynamicObjectCollection;
                    DynamicObjectCollection dycNewPaymentPlanEntryData = newData["PayPlanEntry"] as DynamicObjectCollection;
                    // Pay-plan seq is renumbered 1..n after the merge, which may have removed or
                    // appended rows.
                    for (int i = 0; i < dycNewPaymentPlanEntryData.Count; i++)
                    {
                        DynamicObject dyNewPaymentPlanEntryData = dycNewPaymentPlanEntryData[i];
                        dyNewPaymentPlanEntryData["seq"] = i + 1;
                    }

                    bool hasNewMatEntry = dycOldContractEntryData.Any(p => Convert.ToInt64(p["PKIDX"]) == 0);
                    // Totals are recalculated only when something could have changed the row set:
                    // some entries were selected, a delete was recorded, or a row was added.
                    if ((lstSelectEntryIds != null && lstSelectEntryIds.Count > 0) || lstDeleteMatEntryPKIds.Count > 0 || hasNewMatEntry)
                    {
                        //deal with sum data
                        DoSumFieldDataForWriteback(newData);
                    }
                }
            }

            #endregion
        }

        /// <summary>
        /// 处理合计字段数据，逐行处理
        /// </summary>
        /// <param name="newData"></param>
        private void DoSumFieldDataForWriteback(DynamicObject newData)
        {
            // Applies recorded deletions to the contract, renumbers entries, writes the six totals
            // into the first ContractFin row, and then adjusts payment plans. Plans tied to
            // material rows are adjusted while removing deleted rows; otherwise the ratio-based
            // amounts are recalculated.
            if (newData == null)
            {
                return;
            }
            //汇总字段
            decimal dTaxAmount = 0.00M;
            // Totals are built from the surviving rows only, after deleted rows are removed below.
            decimal dAmount = 0.00M;
            decimal dAllAmount = 0.00M;
            decimal dTaxAmount_LC = 0.00M;
            decimal dAmount_LC = 0.00M;
            decimal dAllAmount_LC = 0.00M;
            long lMatEntryId = 0;
            DynamicObjectCollection dycMatEntryData = newData["ContractEntry"] as DynamicObjectCollection;
            DynamicObjectCollection dycPaymentPlanData = newData["PayPlanEntry"] as DynamicObjectCollection;
            DynamicObjectCollection dycFinanceInfoData = newData["ContractFin"] as DynamicObjectCollection;
            // This assumes at least one ContractFin row exists.
            DynamicObject dyPayCondition = dycFinanceInfoData[0]["PayConditionId"] as DynamicObject;
            // Only payment method 3 links plan rows to material rows through FMATERIALSEQ; for any
            // other method, or no payment condition, the ratio path at the end is used.
            bool isPayPlanPayment = dyPayCondition != null && Convert.ToInt16(dyPayCondition["FPAYMENTMETHOD"]) == 3;
            //逐行将被删除的物料行删除，同时删除该物料序号对应的付款计划，
            //并将后续付款计划和物料行的序号前移
            for (int idxRow = dycMatEntryData.Count - 1; idxRow >= 0; idxRow--)
            {
                // The loop runs from the end, so Remove does not shift rows that are still to be
                // visited.
                DynamicObject drMatEntryData = dycMatEntryData[idxRow];
                // The seq is read before removal because later plans and rows are renumbered
                // against it.
                int curMatSeq = Convert.ToInt32(drMatEntryData["seq"]);
                if (lstDeleteMatEntryPKIds.Contains(Convert.ToInt64(drMatEntryData["Id"])))
                {
                    //物料分录行被删除时，检查对应付款计划序号
                    dycMatEntryData.Remove(drMatEntryData);
                    if (isPayPlanPayment && dycPaymentPlanData != null)
                    {
                        // These are all plans pointing at the deleted material row.
                        var payPlans = dycPaymentPlanData.Where(p => Convert.ToInt64(p["FMATERIALSEQ"]) == curMatSeq).ToList();
                        if (payPlans != null && payPlans.Count() > 0)
                        {
                            // 物料里可能有多个计划
                            for (int i = payPlans.Count - 1; i >= 0; i--)
                            {
                                // Each removed plan moves every later plan down by one. Example:
                                // plans 1..4, where plans 2 and 3 belong to the row. Removing 3
                                // turns 4 into 3, then removing 2 turns that into 2, leaving 1 and
                                // 2.
                                var planEntry = payPlans[i];
                                int curPlanSeq = Convert.ToInt32(planEntry["seq"]);
                                dycPaymentPlanData.Remove(planEntry);
                                var remainPlans = dycPaymentPlanData.Where(p => Convert.ToInt64(p["seq"]) > curPlanSeq).ToList();
                                if (remainPlans != null && remainPlans.Count() > 0)
                                {
                                    for (int j = 0; j < remainPlans.Count(); j++)
                                    {
                                        var replanEntry = remainPlans[j];
                                        replanEntry["seq"] = Convert.ToInt64(replanEntry["seq"]) - 1;
                                    }
                                }
                            }
                        }
                        // Plans of later material rows now point one seq lower, matching the shift
                        // of the rows below.
                        var morePaymentPlans = dycPaymentPlanData.Where(p => Convert.ToInt64(p["FMATERIALSEQ"]) > curMatSeq).ToList();
                        if (morePaymentPlans != null && morePaymentPlans.Count() > 0)
                        {
                            for (int j = 0; j < morePaymentPlans.Count(); j++)
                            {
                                var remorePlanEntry = morePaymentPlans[j];
                                remorePlanEntry["FMATERIALSEQ"] = Convert.ToInt64(remorePlanEntry["FMATERIALSEQ"]) - 1;
                            }
                        }
                    }
                    // Later material rows move up by one. Example: rows 1, 2, 3 with 2 deleted
                    // leaves 1 and 2.
                    var nextMatPlans = dycMatEntryData.Where(p => Convert.ToInt64(p["seq"]) > curMatSeq).ToList();
                    if (nextMatPlans != null && nextMatPlans.Count() > 0)
                    {
                        for (int j = 0; j < nextMatPlans.Count(); j++)
                        {
                            var nextMatEntry = nextMatPlans[j];
                            nextMatEntry["seq"] = Convert.ToInt64(nextMatEntry["seq"]) - 1;
                        }
                    }
                }
            }

            // Sorting by Seq before renumbering keeps the user's order, including rows that were
            // appended at the end of the collection.
            dycMatEntryData.Sort(p => Convert.ToInt32(p["Seq"]));
            List<long> lLstMatEntryId = new List<long>();
            // Entries get Seq 1..n whatever their values were after the shifts above.
            int curSeq = 1;
            foreach (DynamicObject drMatEntryData in dycMatEntryData)
            {
                //物料分录修改序号
                drMatEntryData["Seq"] = curSeq;
                dAmount += Convert.ToDecimal(drMatEntryData["Amount"]);
                dTaxAmount += Convert.ToDecimal(drMatEntryData["TaxAmount"]);
                dAllAmount += Convert.ToDecimal(drMatEntryData["AllAmount"]);
                dAmount_LC += Convert.ToDecimal(drMatEntryData["Amount_LC"]);
                dTaxAmount_LC += Convert.ToDecimal(drMatEntryData["TaxAmount_LC"]);
                dAllAmount_LC += Convert.ToDecimal(drMatEntryData["AllAmount_LC"]);
                //汇总物料分录id
                lMatEntryId = Convert.ToInt64(drMatEntryData["Id"]);
                if (!lLstMatEntryId.Contains(lMatEntryId))
                {
                    lLstMatEntryId.Add(lMatEntryId);
                }
                
                curSeq++;
            }
            // These are the header totals of all surviving entries, both in transaction currency
            // and in the _LC variants.
            dycFinanceInfoData[0]["BillAmount"] = dAmount;
            dycFinanceInfoData[0]["BillTaxAmount"] = dTaxAmount;
            dycFinanceInfoData[0]["BillAllAmount"] = dAllAmount;
            dycFinanceInfoData[0]["BillAmount_LC"] = dAmount_LC;
            dycFinanceInfoData[0]["BillTaxAmount_LC"] = dTaxAmount_LC;
            dycFinanceInfoData[0]["BillAllAmount_LC"] = dAllAmount_LC;

            //付款方式不是按物料付款计划时，按应付比例重算付款计划
            if (!isPayPlanPayment)
            {
                //汇总字段
                int idxPaymentPlanData = 0;
                // This path reads dycPaymentPlanData without a null check, so PayPlanEntry must
                // exist here.
                decimal dPaymentPlanYFRatio = 0m;
                //反向循环，将应付比例<=0的计划移除
                for (idxPaymentPlanData = dycPaymentPlanData.Count - 1; idxPaymentPlanData >= 0; idxPaymentPlanData--)
                {
                    dPaymentPlanYFRatio = Convert.ToDecimal(dycPaymentPlanData[idxPaymentPlanData]["YFRATIO"]);

                    // A plan with a zero or negative payable ratio is dropped entirely, not kept
                    // with amount 0.
                    if (dPaymentPlanYFRatio <= 0)
                    {
                        //将该行移除
                        dycPaymentPlanData.RemoveAt(idxPaymentPlanData);
                    }
                }

                idxPaymentPlanData = 0;
                dPaymentPlanYFRatio = 0m;
                // This is the running remainder of the total, which the last plan receives.
                decimal dSumPaymentPlanEntryAmount = dAllAmount;
                foreach (var drPaymentPlanData in dycPaymentPlanData)
                {
                    idxPaymentPlanData++;
                    drPaymentPlanData["Seq"] = idxPaymentPlanData;

                    // The last plan takes whatever is left, so the plan amounts always add up to
                    // the total, and its own ratio is ignored. Example: total 1000 with ratios 30,
                    // 30, 40 gives 300, 300 and then 400. A single plan gets the full 1000.
                    if (idxPaymentPlanData == dycPaymentPlanData.Count)
                    {
                        drPaymentPlanData["YFAMOUNT"] = dSumPaymentPlanEntryAmount;
                    }
                    else
                    {
                        dPaymentPlanYFRatio = Convert.ToDecimal(drPaymentPlanData["YFRATIO"]);
                        drPaymentPlanData["YFAMOUNT"] = dAllAmount * dPaymentPlanYFRatio / 100;
                        dSumPaymentPlanEntryAmount -= dAllAmount * dPaymentPlanYFRatio / 100;
                    }
                }
            }
        }

        /// <summary>
        /// 判断物料分录增加的计划分录是否匹配ID
        /// </summary>
        /// <param name="dycPlanData"></param>
        /// <param name="lEntryId"></param>
        /// <returns></returns>
        private bool CheckAddMaterialPlanInfo(DynamicObjectCollection dycPlanData, long lEntryId)
        {
            //物料新行直接返回
            if (lEntryId == 0)
            {
                // Returns true when the entry is new (id 0) or when no plan row's OrderEntryId
                // matches it, and false as soon as a match is found.
                return true;
            }
            bool bIsAdd = true;
            long lPlanEntryId = 0;
            for (int i = 0; i < dycPlanData.Count; i++)
            {
                lPlanEntryId = Convert.ToInt64(dycPlanData[i]["OrderEntryId"]);
                if (lPlanEntryId == lEntryId)
                {
                    bIsAdd = false;
                    break;
                }
            }
            return bIsAdd;
        }

        /// <summary>
        /// 处理集合数据
        /// </summary>
        /// <param name="dycNewValue"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="ptyName"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="lstNotFields"></param>
        /// <param name="lstSelectEntryIds"></param>        
        private void DealForCollectionData(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, string ptyName, bool isWriteBackContract, List<string> lstNotFields, List<long> lstSelectEntryIds)
        {
            //ChangeType字段值：删除行 C，终止 D，取消终止 E
            if (dycOrigValue != null && dycOrigValue.DynamicCollectionItemPropertyType.Properties.ContainsKey("ChangeType"))
            {
                // First step: scan the change rows' ChangeType and record their PKIDX. This runs
                // for every collection that has a ChangeType property, not just ContractEntry.
                foreach (DynamicObject dyOrigRow in dycOrigValue)
                {
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(dyOrigRow["ChangeType"]), "C"))
                    {
                        lstDeleteMatEntryPKIds.Add(Convert.ToInt64(dyOrigRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(dyOrigRow["ChangeType"]), "D"))
                    {
                        lstTerminateMatEntryPKIds.Add(Convert.ToInt64(dyOrigRow["PKIDX"]));
                    }
                    if (StringUtils.EqualsIgnoreCase(Convert.ToString(dyOrigRow["ChangeType"]), "E"))
                    {
                        lstUNTerminateMatEntryPKIds.Add(Convert.ToInt64(dyOrigRow["PKIDX"]));
                    }
                }
            }
            // The lists collect values across collections and calls, so Distinct keeps each id
            // only once.
            lstDeleteMatEntryPKIds = lstDeleteMatEntryPKIds.Distinct().ToList();
            lstTerminateMatEntryPKIds = lstTerminateMatEntryPKIds.Distinct().ToList();
            lstUNTerminateMatEntryPKIds =lstUNTerminateMatEntryPKIds.Distinct().ToList();

            // The contract rows are copied into a list first, because rows are removed from
            // dycNewValue inside the loop.
            List<DynamicObject> dyNewRows = new List<DynamicObject>();
            foreach (DynamicObject drNewRow in dycNewValue)
            {
                dyNewRows.Add(drNewRow);
            }
            DynamicObject dyOrigRowFind = null;
            foreach (DynamicObject drNewRow in dyNewRows)
            {
                // Tax and discount rows are matched by Seq; all other rows are matched by contract
                // Id against the change row's PKIdX.
                if (StringUtils.EqualsIgnoreCase(ptyName, "ContractEntryTax") || StringUtils.EqualsIgnoreCase(ptyName, "Discount_Detail"))
                {
                    dyOrigRowFind = this.FindSameSeqTaxItemInXOrder(drNewRow, dycOrigValue);
                }
                else
                {
                    // Deleted contract entries are skipped here and left in place;
                    // DoSumFieldDataForWriteback removes them later.
                    if (isWriteBackContract && StringUtils.EqualsIgnoreCase(ptyName, "ContractEntry")
                        && lstDeleteMatEntryPKIds.Contains(Convert.ToInt64(drNewRow["Id"])))
                    {
                        continue;
                    }
                    dyOrigRowFind = this.FindSameIdItemInXOrder(drNewRow, dycOrigValue);
                }
                // A matched row is copied field by field, and the recursion passes no
                // selected-entry list.
                if (dyOrigRowFind != null)
                {
                    this.SetNewDataFromOriginalData(drNewRow, dyOrigRowFind, isWriteBackContract, lstNotFields);
                }
                else
                {
                    // Unmatched rows of a multi-select assistant collection are always dropped.
                    if (_propertyList != null && _propertyList.Count > 0 && _propertyList.FindIndex(p => p != null && StringUtils.EqualsIgnoreCase(p.Name, ptyName)) >= 0)
                    {
                        dycNewValue.Remove(drNewRow);
                        continue;
                    }
                    // ContractEntry rows are never removed here. Rows of other collections are
                    // removed when CheckEntryChangeDelete says so.
                    if (!StringUtils.EqualsIgnoreCase(ptyName, "ContractEntry")
                       && CheckEntryChangeDelete(drNewRow, dycOrigValue, lstSelectEntryIds))//新单中找不到对应原行的分录（如付款计划）需要删除
                    {
                        if (isWriteBackContract && StringUtils.EqualsIgnoreCase(ptyName, "PayPlanEntry"))
                        {
                            decimal dPayJoinAmount = Convert.ToDecimal(drNewRow["PayJoinAmount"]);
                            decimal dApplyAmount = Convert.ToDecimal(drNewRow["APPLYAMOUNT"]);
                            decimal dActualPayAmount = Convert.ToDecimal(drNewRow["ACTUALPAYAMOUNT"]);
                            int drPayPlanSeq = Convert.ToInt32(drNewRow["seq"]);
                            // A pay-plan row with any joined, applied or actually paid amount
                            // above zero cannot be removed; the exception aborts the whole
                            // writeback, and the message shows that row's seq.
                            if (dPayJoinAmount > 0 || dApplyAmount > 0 || dActualPayAmount > 0)
                            {
                                throw new KDBusinessException("", string.Format(ResManager.LoadKDString("采购合同付款计划第{0}行分录已关联付款申请单或者付款单，不允许删除", "00444538030038327", SubSystemType.SCM), drPayPlanSeq));
                            }
                        }
                        dycNewValue.Remove(drNewRow);
                    }
                }
            }

            #region 针对新增或删除的行，需要特殊处理
            long PKIdx_id = -100;
            int index = 0;
            // Second step: append change rows that have no counterpart in the contract.
            foreach (DynamicObject drOrigRow in dycOrigValue)
            {
                // In collections without PKIdX, position decides: change row i is appended when i
                // is at least the current contract row count. Example: 2 contract rows and 4
                // change rows appends rows 2 and 3. PKIdx_id stays -100 in that case.
                if (!drOrigRow.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                {//如果元数据没有PKIdX字段 说明该DynamicObjectCollection没有删除行功能，使用原始行号区分新增行
                    index = dycOrigValue.IndexOf(drOrigRow);
                }
                else
                {
                    PKIdx_id = drOrigRow["PKIdX"] == null ? PKIdx_id : Convert.ToInt64(drOrigRow["PKIdX"]);
                }

                // In collections with PKIdX, a row is appended when its PKIdX is 0; a null PKIdX
                // reuses the previous row's value. index stays 0, so every row is appended if the
                // contract collection is empty at this point.
                if (PKIdx_id == 0 || index >= dycNewValue.Count)
                {
                    DynamicObject dyNewRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);

                    this.SetNewDataFromOriginalData(dyNewRow, drOrigRow, isWriteBackContract, lstNotFields);

                    // Seq is set here because the writeback copy skips Seq.
                    if (dyNewRow.DynamicObjectType.Properties.Contains("Seq"))
                    {
                        dyNewRow["Seq"] = drOrigRow["Seq"];
                    }
                    dycNewValue.Add(dyNewRow);
                }
            }

            #endregion
        }

        /// <summary>
        /// 判断新单中找不到对应原行的分录是否需要删除
        /// </summary>
        /// <param name="dyNewItem"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="lstSelectEntryId"></param>
        /// <returns></returns>
        private bool CheckEntryChangeDelete(DynamicObject dyNewItem, DynamicObjectCollection dycOrigValue, List<long> lstSelectEntryId)
        {
            // Decides whether an unmatched contract row is removed. With no selected ids, every
            // unmatched row is removed. Otherwise only rows whose Id is selected and appears as no
            // change row's PKIDX are removed. Example: selected [5, 7] and change PKIDX [5]
            // removes row 7 and keeps row 9.
            bool isNewAdd = false;
            if (lstSelectEntryId == null || lstSelectEntryId.Count == 0)//确认变更时有包含该分录id，则不需要处理，未包含的分录id，若原单有，那新单需要变为暂存
            {
                isNewAdd = true;
            }
            else
            {
                long lEntryId = Convert.ToInt64(dyNewItem["Id"]);
                List<long> lOrigIds = dycOrigValue.Select(p => Convert.ToInt64(p["PKIDX"])).ToList();
                if (!lOrigIds.Contains(lEntryId) && lstSelectEntryId.Contains(lEntryId))
                {
                    isNewAdd = true;
                }
            }
            return isNewAdd;
        }
        /// <summary>
        /// 处理含票种价格的集合数据（默认是使用含票种单价的）
        /// </summary>
        /// <param name="dycNewValue"></param>
        /// <param name="dycOrigValue"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="lstNotFields"></param>
        private void DealForTaxCombinationCollection(DynamicObjectCollection dycNewValue, DynamicObjectCollection dycOrigValue, bool isWriteBackContract, List<string> lstNotFields)
        {
            // Rows are matched by Seq. An unmatched row gets a copy of itself added to the same
            // collection being enumerated.
            foreach (DynamicObject drNewRow in dycNewValue)
            {
                DynamicObject dyOrigRowFind = FindSameSeqTaxItemInXOrder(drNewRow, dycOrigValue);

                if (dyOrigRowFind != null)
                {
                    this.SetNewDataFromOriginalData(drNewRow, dyOrigRowFind, isWriteBackContract, lstNotFields);
                }
                else
                {
                    DynamicObject dyNewRow = new DynamicObject(dycNewValue.DynamicCollectionItemPropertyType);

                    this.SetNewDataFromOriginalData(dyNewRow, drNewRow, isWriteBackContract, lstNotFields);

                    dycNewValue.Add(dyNewRow);
                }
            }
        }

        /// <summary>
        /// 在原单据拿到一个基本行对应的单据体行（按ID比对）
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameIdItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            // The key is Id, else PkId, else 0. Only change rows with a PKIdX property can match,
            // and the first match wins. A null PKIdX reuses the previous row's value, and a key of
            // 0 matches a newly added change row.
            DynamicObject dyFind = null;
            if (dycData == null || dycData.Count() == 0)
            {
                return dyFind;
            }
            long lId = DynamicObjectUtils.Contains(baseRowItem, "Id") ? Convert.ToInt64(baseRowItem["Id"]) : DynamicObjectUtils.Contains(baseRowItem, "PkId") ? Convert.ToInt64(baseRowItem["PkId"]) : 0;
            long j = -1;
            foreach (DynamicObject origRowItem in dycData)
            {
                if (origRowItem.GetDataEntityType().Properties.ContainsKey("PKIdX"))
                {
                    j = origRowItem["PKIdX"] == null ? j : Convert.ToInt64(origRowItem["PKIdX"]);
                    if (j == lId)
                    {
                        dyFind = origRowItem;
                        break;
                    }
                }
            }
            return dyFind;
        }

        /// <summary>
        /// 在原单据拿到一个基本行对应的单据体行（按序号比对）
        /// </summary>
        /// <param name="baseRowItem"></param>
        /// <param name="dycData"></param>
        /// <returns></returns>
        private DynamicObject FindSameSeqTaxItemInXOrder(DynamicObject baseRowItem, DynamicObjectCollection dycData)
        {
            // Returns the first row with the same Seq, or null for a missing or empty collection;
            // callers treat null as having no counterpart.
            DynamicObject dyFind = null;
            #region 兼容性写法，如果找不到相同的行，则认为是新增的
            if (dycData == null || dycData.Count() == 0)
            {
                return dyFind;
            }
            long seq = Convert.ToInt64(baseRowItem["Seq"]);
            long j = -1;
            foreach (DynamicObject origRowItem in dycData)
            {
                j = Convert.ToInt64(origRowItem["Seq"]);
                if (j == seq)
                {
                    dyFind = origRowItem;
                    break;
                }
            }
            #endregion

            return dyFind;
        }
        /// <summary>
        /// 处理一些特殊字段ID X UpDate
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="pty"></param>
        private void SetSpecialOldFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackContract, DynamicProperty pty)
        {
            // Writeback leaves these fields alone, so the contract keeps its own ids.
            if (isWriteBackContract)
            {
                return;
            }
            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection originProperties = originalData.DynamicObjectType.Properties;
            string UpperName = pty.Name.ToUpperInvariant();
            switch (UpperName)
            {
                // The original Id goes into PKIdX, which links the change row back to its contract
                // row. The change row's own Id is not set.
                case "ID":
                    if (newProperties.Contains("PKIdX"))
                    {
                        newData["PKIdX"] = originalData[pty.Name];
                    }
                    break;
                default:
                    // Any other field P goes into both PX and P. Example: P is 42 on the contract,
                    // so both P and PX become 42 on the change order.
                    newData[pty.Name + "X"] = originalData[pty.Name];
                    newData[pty.Name] = originalData[pty.Name];
                    break;
            }
        }

        /// <summary>
        /// 处理一些特殊字段 单据编号 数据版本号 为了避免单据编号重复 变更单的编号 = 原始单据编号 + "_V" + 原始单据的VersionNo字段加1
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="pty"></param>
        private void setSpecialBillNoFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackContract, DynamicProperty pty)
        {
            // The version comes from the original's VersionNo, or 0 if it has none;
            // Convert.ToInt32 accepts strings like "002".
            DynamicPropertyCollection newProperties = newData.DynamicObjectType.Properties;
            DynamicPropertyCollection originProperties = originalData.DynamicObjectType.Properties;

            int versionNo = 0;
            if (originProperties.Contains("VersionNo"))
            {
                versionNo = Convert.ToInt32(originalData["VersionNo"]);
            }
            if (StringUtils.EqualsIgnoreCase(pty.Name, this.billNoFieldPropName) && !isWriteBackContract)   //单据编号的话，则设置为原始单据编号 + "_V" + 原始单据的VersionNo字段加1
            {
                // Example: bill number "P1" with VersionNo "002" becomes "P1_V003". In writeback
                // the bill number is not touched, so the contract keeps its own.
                newData[pty.Name] = originalData[pty.Name] + "_V" + Convert.ToString(versionNo + 1).PadLeft(3, '0');
            }
            else if (StringUtils.EqualsIgnoreCase(pty.Name, "VersionNo"))
            {
                // Building a change order increments the version ("002" becomes "003"); writeback
                // keeps the change order's number, padded to three digits ("3" becomes "003").
                newData[pty.Name] = isWriteBackContract==true? Convert.ToString(versionNo).PadLeft(3, '0') : Convert.ToString(versionNo + 1).PadLeft(3, '0');
            }
        }
        /// <summary>
        /// 修改原始单据类型这个虚引用字段（因为原始单据已审核的话，是不能修改单据类型的，所以这里要处理该字段）
        /// </summary>
        /// <param name="newData"></param>
        /// <param name="originalData"></param>
        /// <param name="isWriteBackContract"></param>
        /// <param name="pty"></param>
        private void SetSpecialBillTypeFieldValue(DynamicObject newData, DynamicObject originalData, bool isWriteBackContract, DynamicProperty pty)
        {
            // The "_Id" property is skipped because both it and the reference are set from the
            // reference below.
            if (StringUtils.EqualsIgnoreCase(pty.Name, this.billTypeFieldPropName + "_Id"))
            {
                return;
            }
            DynamicObject dyOrCurrentOrderType = null;

            if (!isWriteBackContract)
            {
                dyOrCurrentOrderType = originalData[pty.Name] as DynamicObject;
                if (dyOrCurrentOrderType != null)
                {
                    // The change order stores the original bill type's Id as a string in the "X"
                    // field.
                    newData[this.billTypeFieldPropName + "X"] = Convert.ToString(dyOrCurrentOrderType["Id"]);
                }
            }
            else
            {
                // Writeback reads the contract's own bill type back from newData and rewrites its
                // reference and "_Id", so the change order's bill type is not applied.
                dyOrCurrentOrderType = newData[pty.Name] as DynamicObject;
                //单据类型就采用原始单据的单据类型存储传过来的也是原始单据的类型。
                //修改完后单据类型只能返回给客户端用于现实
                newData[this.billTypeFieldPropName + "_Id"] = Convert.ToString(dyOrCurrentOrderType["Id"]);
                newData[this.billTypeFieldPropName] = dyOrCurrentOrderType;
            }
        }

        /// <summary>
        /// Produces the JSON that SetOrderVersionObjectForSave stores; empty data gives "".
        /// </summary>
        public string SerializeDynamicObjectToJsonString(BusinessInfo bizInfo, DynamicObject dataObj, DynamicObject baseDynamicObject = null)
        {
            if (ObjectUtils.IsNullOrEmpty(dataObj))
                return "";
            DynamicObjectDcxmlBinder binder = new DynamicObjectDcxmlBinder(bizInfo);
            //序列化JSON时，把ID作为NONDB属性处理
            binder.OnlyDbProperty = false;
            // Non-database properties such as Id are included because OnlyDbProperty is false,
            // while complex properties are left out.
            DcJsonSerializer serializer = new DcJsonSerializer(binder);
            //不要序列化复杂属性
            serializer.SerializeComplexProperty = false;

            
            // A fixed culture (LCID 2052) is used, so the text does not depend on the current
            // thread's culture.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(2052);
            binder.Culture = ci;

            string strData = serializer.SerializeToString(dataObj,
                baseDynamicObject);
            return strData;
        }

        #region IDisposable 成员

        /// <summary>
        /// Only drops the metadata and base-order references. The id lists, the property cache and
        /// the other fields are kept.
        /// </summary>
        public void Dispose()
        {
            orderBusinessInfo = null;
            baseOrderData = null;
        }

        #endregion

        #region 根据属性名称判断属性类型，以减少硬编码
        /// <summary>
        /// 检查属性对应的字段是否为指定的字段类型
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ptyName"></param>
        /// <returns></returns>
        private bool CheckPropertyIsFieldType<T>(string ptyName)
        {
            // Returns false without metadata or with a blank name. Otherwise it finds the field
            // whose PropertyName matches case-insensitively and tests whether it is of type T. A
            // property with no matching field is false.
            if (this._orderBusinessInfo == null || ObjectUtils.IsNullOrEmptyOrWhiteSpace(ptyName))
            {
                return false;
            }
            var fields = this._orderBusinessInfo.GetFieldList();
            if (fields.Exists(n => StringUtils.EqualsIgnoreCase(n.PropertyName, ptyName)))
            {
                var field = fields.FirstOrDefault(n => StringUtils.EqualsIgnoreCase(n.PropertyName, ptyName));
                return field is T;
            }
            return false;
        }

        /// <summary>
        /// Null until the first SetNewDataFromOriginalData call, which fills it with the dynamic
        /// properties of all MulAssistantField fields; it is never rebuilt afterwards.
        /// </summary>
        private List<DynamicProperty> _propertyList;
        #endregion

    }
}
