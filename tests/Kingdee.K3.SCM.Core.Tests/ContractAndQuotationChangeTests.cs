/*
 * Tests the round trip between an original bill and its change bill, for purchase contracts and
 * for sales quotations. The handler first copies the original into a change form, the test edits
 * change rows, and the handler writes them back. Then activation flags and a saved version
 * snapshot are checked. The change forms mirror the originals, plus PKIdX fields that carry
 * original row ids and a ChangeType on each row. A new row is marked by PKIdX 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.Core.SCM.PUR;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;
using Kingdee.K3.SCM.Core.PUR;
using Kingdee.K3.SCM.Core.SAL;
using Newtonsoft.Json.Linq;
using Xunit;
using static Kingdee.K3.SCM.Core.Tests.BillForms;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class ContractAndQuotationChangeTests
    {
        [Fact]
        public void ContractChange_RoundTripWithActivationAndVersion()
        {
            string[] rowFields = { "@MaterialId", "Qty", "AllAmount", "ChangeFlag", "MRPCloseStatus" };
            string[] planFields = { "YFRATIO", "YFAMOUNT" };
            // Contract rows carry quantity, amount, change flag and MRP close status. The finance
            // sub-entry holds the bill total, and the pay plan holds ratio and amount.
            BusinessInfo contractInfo = Form("PUR_Contract", new[] { "CloseStatus", "IsInputDetail" },
                Entry("ContractEntry", rowFields), Entry("ContractFin", "BillAllAmount"), Entry("PayPlanEntry", planFields));
            // The change form adds PKIdX to the head, to every entry and to the pay plan, and adds
            // ChangeType to contract rows only.
            BusinessInfo changeInfo = Form("PUR_ContractChange", new[] { "PKIdX", "BillTypeIdX" },
                Entry("ContractEntry", rowFields.Concat(new[] { "PKIdX", "ChangeType" }).ToArray()),
                Entry("ContractFin", "PKIdX", "BillAllAmount"), Entry("PayPlanEntry", planFields.Concat(new[] { "PKIdX" }).ToArray()));
            DynamicObject contract = Bill(contractInfo, 1, "HT1");
            contract["IsInputDetail"] = true;
            contract["CloseStatus"] = "B";
            for (int i = 1; i <= 3; i++)
            {
                AddRow(contract, "ContractEntry", "Id", 10L + i, "MaterialId", Ref(i), "Qty", 1m, "AllAmount", 100m, "MRPCloseStatus", "B");
            }
            AddRow(contract, "ContractFin", "Id", 1L, "BillAllAmount", 300m);
            AddRow(contract, "PayPlanEntry", "Id", 21L, "YFRATIO", 50m);
            AddRow(contract, "PayPlanEntry", "Id", 22L, "YFRATIO", 50m);
            // orderBusinessInfo is assigned before SetCommonVarValue is called, and the rest of
            // the test uses the handler in that state.
            PurContractChangeCommon common = new PurContractChangeCommon(new Context()) { orderBusinessInfo = contractInfo };
            common.SetCommonVarValue();

            DynamicObject change = new DynamicObject(changeInfo.DynamicObjectType);
            // Copying to the change bill appends "_V001" to the bill number, sets status "Z" and
            // puts each original row id into PKIdX.
            common.SetNewDataFromOriginalData(change, contract);
            Assert.Equal("HT1_V001", change["BillNo"]);
            Assert.Equal("Z", change["DocumentStatus"]);
            Assert.Equal(new object[] { 11L, 12L, 13L }, Rows(change, "ContractEntry").Select(r => r["PKIdX"]));

            // Row 11 is marked "D", row 12 is marked "C", and a new row with PKIdX 0 is appended.
            Rows(change, "ContractEntry")[0]["ChangeType"] = "D";
            Rows(change, "ContractEntry")[1]["ChangeType"] = "C";
            AddRow(change, "ContractEntry", "PKIdX", 0L, "MaterialId", Ref(4), "Qty", 2m, "AllAmount", 50m);
            // After write-back the row marked "C" (id 12) is gone, row 11 marked "D" stays, and
            // the new row has no id. Seq is renumbered from 1.
            common.SetNewDataFromOriginalData(contract, change, true, new List<string>());

            DynamicObjectCollection rows = Rows(contract, "ContractEntry");
            Assert.Equal(new object[] { 11L, 13L, null }, rows.Select(r => r["Id"]));
            Assert.Equal(new object[] { 1, 2, 3 }, rows.Select(r => r["Seq"]));
            // The total is recomputed from the remaining rows, 100 + 100 + 50 = 250. Each 50% pay
            // plan line becomes 125.
            Assert.Equal(250m, Rows(contract, "ContractFin")[0]["BillAllAmount"]);
            Assert.Equal(new object[] { 125m, 125m }, Rows(contract, "PayPlanEntry").Select(r => r["YFAMOUNT"]));

            DateTime now = new DateTime(2026, 12, 14);
            // Activation marks every row as changed and sets the head close status to "A". It also
            // terminates the first row, whose MRP close status is "B", recording terminator 7.
            common.SetContractChangeFlagToChangedWhenDoActive(contract);
            common.SetContractCloseStatusWhenDoActive(contract, now, 7);
            common.SetContractTerminaterWhenDoActive(contract, now, 7);
            Assert.All(rows, r => Assert.Equal(PurchaseOrderChangeFlagEnum.ChangeFlag.Changed, r["ChangeFlag"]));
            Assert.Equal("A", contract["CloseStatus"]);
            Assert.Equal("B", rows[0]["MrpTerminateStatus"]);
            Assert.Equal(7L, rows[0]["TerminaterId_Id"]);

            // With IsInputDetail off and the new row also MRP-closed, the head close status is
            // still expected to be "A".
            contract["IsInputDetail"] = false;
            rows[2]["MRPCloseStatus"] = "B";
            common.SetContractCloseStatusWhenDoActive(contract, now, 7);
            Assert.Equal("A", contract["CloseStatus"]);

            // The version snapshot stores the contract form id and JSON that holds all three rows
            // after write-back.
            OrderVersion version = common.SetOrderVersionObjectForSave(contractInfo, contract, "A");
            Assert.Equal("PUR_Contract", version.FormId);
            Assert.Equal(3, ((JArray)JObject.Parse(version.JsonData)["ContractEntry"]).Count);
        }

        [Fact]
        public void QuotationChange_RoundTripKeepsAuditFields()
        {
            string[] rowFields = { "Qty", "AllAmount", "ChangeFlag" };
            // These audit fields exist on both forms, so the test can check they are not carried
            // across in either direction.
            string[] audit = { "ChangeStatus", "CreatorId_Id", "ApproverId_Id", "ModifyDate" };
            BusinessInfo quotationInfo = Form("SAL_QUOTATION", audit, Entry("SAL_QUOTATIONENTRY", rowFields), Entry("SAL_QUOTATIONFIN", "BillAllAmount"));
            BusinessInfo changeInfo = Form("SAL_QUOTATIONCHANGE", audit.Concat(new[] { "PKIdX", "BillTypeIdX" }).ToArray(),
                Entry("SAL_QUOTATIONENTRY", rowFields.Concat(new[] { "PKIdX", "ChangeType" }).ToArray()), Entry("SAL_QUOTATIONFIN", "PKIdX", "BillAllAmount"));
            DynamicObject quotation = Bill(quotationInfo, 1, "BJ1");
            quotation["CreatorId_Id"] = 3L;
            quotation["ModifyDate"] = new DateTime(2026, 11, 2);
            for (int i = 1; i <= 3; i++)
            {
                AddRow(quotation, "SAL_QUOTATIONENTRY", "Id", 10L + i, "Qty", 1m, "AllAmount", 10m * i);
            }
            AddRow(quotation, "SAL_QUOTATIONFIN", "Id", 1L, "BillAllAmount", 60m);
            QuotationChangeHandler handler = new QuotationChangeHandler(new Context()) { orderBusinessInfo = quotationInfo };
            handler.SetCommonVarValue();

            DynamicObject change = new DynamicObject(changeInfo.DynamicObjectType);
            // The copy appends "_V001", fills BillTypeIdX with "Standard" and leaves the creator
            // and modify date empty on the change bill.
            handler.SetNewDataFromOriginalData(change, quotation);
            Assert.Equal("BJ1_V001", change["BillNo"]);
            Assert.Equal("Standard", change["BillTypeIdX"]);
            Assert.Null(change["CreatorId_Id"]);
            Assert.Null(change["ModifyDate"]);

            // Audit values edited on the change bill must not overwrite the quotation's values
            // during write-back.
            change["CreatorId_Id"] = 8L;
            change["ModifyDate"] = new DateTime(2026, 12, 12);
            Rows(change, "SAL_QUOTATIONENTRY")[0]["AllAmount"] = 15m;
            // Here the row marked "D" (id 12) is removed, and the new PKIdX 0 row is appended
            // without an id.
            Rows(change, "SAL_QUOTATIONENTRY")[1]["ChangeType"] = "D";
            AddRow(change, "SAL_QUOTATIONENTRY", "PKIdX", 0L, "Qty", 1m, "AllAmount", 5m);
            handler.SetNewDataFromOriginalData(quotation, change, true, new List<string>());

            DynamicObjectCollection rows = Rows(quotation, "SAL_QUOTATIONENTRY");
            Assert.Equal(new object[] { 11L, 13L, null }, rows.Select(r => r["Id"]));
            Assert.Equal(new object[] { 1, 2, 3 }, rows.Select(r => r["Seq"]));
            // 15 + 30 + 5 = 50: the edited amount, the untouched third row and the new row.
            Assert.Equal(50m, Rows(quotation, "SAL_QUOTATIONFIN")[0]["BillAllAmount"]);
            Assert.Equal(3L, quotation["CreatorId_Id"]);
            Assert.Equal(new DateTime(2026, 11, 2), quotation["ModifyDate"]);
            // Write-back leaves the quotation in status "C".
            Assert.Equal("C", quotation["DocumentStatus"]);

            // Activation marks every row and the head ChangeStatus as changed.
            handler.UpdateChangeFlagToChangedWhenActive(quotation);
            Assert.All(rows, r => Assert.Equal(PurchaseOrderChangeFlagEnum.ChangeFlag.Changed, r["ChangeFlag"]));
            Assert.Equal(PurchaseOrderChangeFlagEnum.ChangeFlag.Changed, quotation["ChangeStatus"]);

            OrderVersion version = handler.SetOrderVersionObjectForSave(quotationInfo, quotation, "A");
            Assert.Equal("SAL_QUOTATION", version.FormId);
            // The snapshot JSON keeps the edited amount 15 on the first row.
            Assert.Equal(15m, (decimal)JObject.Parse(version.JsonData)["SAL_QUOTATIONENTRY"][0]["AllAmount"]);
        }
    }
}
