/*
 * Exercises the purchase-order change flow on in-memory bills built from test form metadata. A
 * change bill is copied from an order and edited, then written back into the order. After that,
 * the activation steps set change flags, termination, freeze and close status, and build the
 * version records. Each test gets one PurOrderXChangeCommon, set up in the constructor with the
 * order metadata. Its changeOrderData is set to the change bill before a write-back or a
 * close-status check reads it.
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
using Newtonsoft.Json.Linq;
using Xunit;
using static Kingdee.K3.SCM.Core.Tests.BillForms;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class PurOrderChangeTests
    {
        /// <summary>
        /// Fields shared by the order and change entries. The change form adds PKIdX columns, which
        /// hold the id of the order row or bill they were copied from.
        /// </summary>
        private static readonly string[] RowFields = { "@MaterialId", "Qty", "AllAmount", "ChangeFlag", "StockInQty", "MRPCloseStatus", "IsStock", "BASEDELIVERYMINQTY", "BASESTOCKINQTY", "BASERECEIVEQTY" };
        private static readonly string[] PlanFields = { "YFRATIO", "YFAMOUNT", "FMATERIALSEQ", "PayJoinAmount" };

        private readonly BusinessInfo orderInfo = Form("PUR_PurchaseOrder", new[] { "CloseStatus", "MANUALCLOSE" },
            Entry("POOrderEntry", RowFields), Entry("POOrderFinance", "@PayConditionId", "BillAllAmount"), Entry("FIinstallment", PlanFields));

        /// <summary>
        /// The change form mirrors the order and adds the header link, the entry change type and
        /// the quantity copied at change time (QtyX).
        /// </summary>
        private readonly BusinessInfo changeInfo = Form("PUR_POChange", new[] { "PKIdX", "BillTypeIdX" },
            Entry("POOrderEntry", RowFields.Concat(new[] { "PKIdX", "ChangeType", "QtyX" }).ToArray()),
            Entry("POOrderFinance", "PKIdX", "@PayConditionId", "BillAllAmount"), Entry("FIinstallment", PlanFields.Concat(new[] { "PKIdX" }).ToArray()));

        private readonly PurOrderXChangeCommon common;

        public PurOrderChangeTests()
        {
            // SetCommonVarValue runs once the order metadata is assigned.
            common = new PurOrderXChangeCommon(new Context()) { orderBusinessInfo = orderInfo };
            common.SetCommonVarValue();
        }

        /// <summary>
        /// Three rows of 10 at a price of 2, and plans of 30, 30 and 40 percent (and one of 0).
        /// </summary>
        private DynamicObject NewOrder(long paymentMethod = 0)
        {
            // Row ids are 11 to 13 with materials 1 to 3. The finance row's pay condition carries
            // the given payment method.
            DynamicObject order = Bill(orderInfo, 1, "PO1");
            for (int i = 1; i <= 3; i++)
            {
                AddRow(order, "POOrderEntry", "Id", 10L + i, "MaterialId", Ref(i), "Qty", 10m, "AllAmount", 20m, "ChangeFlag", "I", "MRPCloseStatus", "A", "BASEDELIVERYMINQTY", 10m);
            }
            DynamicObject payCondition = Ref(5);
            payCondition["FPAYMENTMETHOD"] = paymentMethod;
            AddRow(order, "POOrderFinance", "Id", 1L, "PayConditionId", payCondition, "BillAllAmount", 60m);
            decimal[] ratios = { 30m, 30m, 40m, 0m };
            for (int i = 0; i < ratios.Length; i++)
            {
                // YFAMOUNT is 0.6 times the ratio, so 30 percent gives 18 and 40 percent gives 24.
                // Math.Min caps the material seq at 3, so the 40 percent plan and the 0 percent
                // plan both point at row 3.
                AddRow(order, "FIinstallment", "Id", 21L + i, "YFRATIO", ratios[i], "YFAMOUNT", 0.6m * ratios[i], "FMATERIALSEQ", (long)Math.Min(i + 1, 3));
            }
            return order;
        }

        private DynamicObject NewChange(DynamicObject order)
        {
            DynamicObject change = new DynamicObject(changeInfo.DynamicObjectType);
            // The order is the source here; in WriteBack the direction is reversed.
            common.SetNewDataFromOriginalData(change, order);
            return change;
        }

        private void WriteBack(DynamicObject order, DynamicObject change, List<string> notFields = null)
        {
            common.changeOrderData = change;
            // The extra true argument and the list of fields to keep select the write-back from
            // the change into the order.
            common.SetNewDataFromOriginalData(order, change, true, notFields ?? new List<string>());
        }

        [Fact]
        public void ChangeBill_RoundTripWithActivationAndVersion()
        {
            DynamicObject order = NewOrder();
            DynamicObject change = NewChange(order);

            // The change bill takes the order number with "_V" and the next version, status "Z",
            // and the order's id as PKIdX. Each row's PKIdX holds its source row id.
            Assert.Equal("PO1_V001", change["BillNo"]);
            Assert.Equal("Z", change["DocumentStatus"]);
            Assert.Equal("001", change["VersionNo"]);
            Assert.Equal(1L, change["PKIdX"]);
            Assert.Equal("1", change["BillTypeIdX"]);
            Assert.Equal(new object[] { 11L, 12L, 13L }, Rows(change, "POOrderEntry").Select(r => r["PKIdX"]));
            Assert.Equal(10m, Rows(change, "POOrderEntry")[0]["QtyX"]);

            DynamicObjectCollection changeRows = Rows(change, "POOrderEntry");
            // Row 11 goes to 15 units, row 12 is marked "C", and a new row with material 4 and no
            // PKIdX is added.
            changeRows[0]["Qty"] = 15m;
            changeRows[0]["AllAmount"] = 30m;
            changeRows[1]["ChangeType"] = "C";
            AddRow(change, "POOrderEntry", "MaterialId", Ref(4), "Qty", 5m, "AllAmount", 10m);
            change["ChangeReason"] = "more bolts";
            WriteBack(order, change);

            DynamicObjectCollection rows = Rows(order, "POOrderEntry");
            // Row 12 is gone and the new row has no Id yet, while Seq is renumbered 1 to 3.
            Assert.Equal(new object[] { 11L, 13L, null }, rows.Select(r => r["Id"]));
            Assert.Equal(new object[] { 1, 2, 3 }, rows.Select(r => r["Seq"]));
            Assert.Equal(new object[] { 15m, 10m, 5m }, rows.Select(r => r["Qty"]));
            Assert.Equal(4L, ((DynamicObject)rows[2]["MaterialId"])["Id"]);
            // The total of 60 equals 30 + 20 + 10 over the remaining rows. The three plans that
            // remain hold 30, 30 and 40 percent of it.
            Assert.Equal(60m, Rows(order, "POOrderFinance")[0]["BillAllAmount"]);
            Assert.Equal(new object[] { 18m, 18m, 24m }, Rows(order, "FIinstallment").Select(r => r["YFAMOUNT"]));
            Assert.Equal("PO1", order["BillNo"]);
            // The order keeps its own bill number but takes status "C" and the change reason.
            Assert.Equal("C", order["DocumentStatus"]);
            Assert.Equal("more bolts", order["ChangeReason"]);

            // On activation, the edited row gets the Changed flag while the new row keeps a null
            // flag. RemainStockInQty follows the new quantity of 15, since no stock-in quantity
            // was set.
            common.SetPOChangeFlagToChangedWhenDoActive(order);
            Assert.Equal(PurchaseOrderChangeFlagEnum.ChangeFlag.Changed, rows[0]["ChangeFlag"]);
            Assert.Null(rows[2]["ChangeFlag"]);
            Assert.Equal(15m, rows[0]["RemainStockInQty"]);

            // The order version stores the order form id, version "001", the old bill id and the
            // order serialised as JSON, where the new row's material appears as its id, 4.
            OrderVersion version = common.SetOrderVersionObjectForSave(orderInfo, order, "A");
            Assert.Equal("PUR_PurchaseOrder", version.FormId);
            Assert.Equal("001", version.Version);
            Assert.Equal(1L, version.OldFID);
            JObject json = JObject.Parse(version.JsonData);
            Assert.Equal(3, ((JArray)json["POOrderEntry"]).Count);
            Assert.Equal(4, (long)json["POOrderEntry"][2]["MaterialId"]);

            // The supplier-side version uses its own form id and carries the change bill number.
            OrderVersion scpVersion = common.SetScpOrderVersionObjectForSave(changeInfo, order, change, "B");
            Assert.Equal("SCP_PurchaseOrder", scpVersion.FormId);
            Assert.Equal("PO1_V001", (string)JObject.Parse(scpVersion.JsonData)["BillNo"]);
        }

        [Fact]
        public void WriteBack_DeleteWithPrepaymentPlanRemovesItsPlans()
        {
            // With payment method 3, deleting row 12 also removes plan 22, whose FMATERIALSEQ
            // pointed at it. The remaining plans are renumbered, and the plans that pointed at old
            // row 3 now point at 2 because row 13 moved up. The total drops to 40, the sum of two
            // rows of 20.
            DynamicObject order = NewOrder(3);
            DynamicObject change = NewChange(order);
            Rows(change, "POOrderEntry")[1]["ChangeType"] = "C";

            WriteBack(order, change);

            Assert.Equal(new object[] { 11L, 13L }, Rows(order, "POOrderEntry").Select(r => r["Id"]));
            DynamicObjectCollection plans = Rows(order, "FIinstallment");
            Assert.Equal(new object[] { 21L, 23L, 24L }, plans.Select(r => r["Id"]));
            Assert.Equal(new long[] { 1, 2, 3 }, plans.Select(r => Convert.ToInt64(r["Seq"])));
            Assert.Equal(new long[] { 1, 2, 2 }, plans.Select(r => Convert.ToInt64(r["FMATERIALSEQ"])));
            Assert.Equal(24m, plans[1]["YFAMOUNT"]);
            Assert.Equal(40m, Rows(order, "POOrderFinance")[0]["BillAllAmount"]);
        }

        [Fact]
        public void WriteBack_PaidPlanRowIsRefused()
        {
            DynamicObject order = NewOrder();
            // Plan 23 is marked as partly paid, so dropping it from the change makes the
            // write-back throw, and the message names that plan's row, 3.
            Rows(order, "FIinstallment")[2]["PayJoinAmount"] = 5m;
            DynamicObject change = NewChange(order);
            Rows(change, "FIinstallment").RemoveAt(2);

            KDBusinessException error = Assert.Throws<KDBusinessException>(() => WriteBack(order, change));

            Assert.Contains("第3行", error.Message);
        }

        [Fact]
        public void Activation_TerminateFreezeThenUndoOnSameRows()
        {
            // "D" marks row 11 for termination and "F" marks row 12 for freezing; activation
            // stamps the status, the date and user 7. Row 13 is untouched.
            DateTime now = new DateTime(2026, 12, 14);
            DynamicObject order = NewOrder();
            DynamicObject change = NewChange(order);
            Rows(change, "POOrderEntry")[0]["ChangeType"] = "D";
            Rows(change, "POOrderEntry")[1]["ChangeType"] = "F";
            WriteBack(order, change);
            common.SetPOTerminaterWhenDoActive(order, now, 7);
            common.SetPOFreezeWhenDoActive(order, now, 7);

            DynamicObjectCollection rows = Rows(order, "POOrderEntry");
            Assert.Equal("B", rows[0]["MRPTerminateStatus"]);
            Assert.Equal(7L, rows[0]["TerminaterId_Id"]);
            Assert.Equal("B", rows[1]["MRPFreezeStatus"]);
            Assert.Equal(now, rows[1]["FreezeDate"]);
            Assert.Null(rows[2]["MRPTerminateStatus"]);

            // "E" and "G" undo them on the same rows. The collection read earlier shows the reset
            // values, so the write-back changes it in place.
            DynamicObject undo = NewChange(order);
            Rows(undo, "POOrderEntry")[0]["ChangeType"] = "E";
            Rows(undo, "POOrderEntry")[1]["ChangeType"] = "G";
            WriteBack(order, undo);
            common.SetPOTerminaterWhenDoActive(order, now, 7);
            common.SetPOFreezeWhenDoActive(order, now, 7);

            Assert.Equal("A", rows[0]["MRPTerminateStatus"]);
            Assert.Equal(0, rows[0]["TerminaterId_Id"]);
            Assert.Equal("A", rows[1]["MRPFreezeStatus"]);
            Assert.Null(rows[1]["FreezeDate"]);
        }

        [Fact]
        public void Activation_CloseStatusOfRowsAndHeader()
        {
            DateTime now = new DateTime(2026, 12, 14);
            DynamicObject order = NewOrder();
            DynamicObjectCollection rows = Rows(order, "POOrderEntry");
            rows[0]["IsStock"] = true;
            rows[0]["BASESTOCKINQTY"] = 10m;
            rows[1]["MRPCloseStatus"] = "B";
            rows[1]["BASERECEIVEQTY"] = 3m;
            rows[2]["BASERECEIVEQTY"] = 10m;
            order["CloseStatus"] = "B";
            DynamicObject change = NewChange(order);
            // Row 13 is left out of the change, so the change bill lists only rows 11 and 12.
            Rows(change, "POOrderEntry").RemoveAt(2);
            common.changeOrderData = change;

            common.SetPOCloseStatusWhenDoActive(order, now, 9);

            // Row 11 closes, row 12 reopens and row 13 stays open. With open rows the header
            // reopens and its closer is reset to 0.
            Assert.Equal(new object[] { "B", "A", "A" }, rows.Select(r => r["MRPCloseStatus"]));
            Assert.Equal("A", order["CloseStatus"]);
            Assert.Equal(0, order["CloserId_Id"]);

            // Once row 12 has received its 10 and row 13 is closed, the header closes with closer
            // 9 and the given date.
            rows[1]["BASERECEIVEQTY"] = 10m;
            rows[2]["MRPCloseStatus"] = "B";
            common.SetPOCloseStatusWhenDoActive(order, now, 9);
            Assert.Equal("B", order["CloseStatus"]);
            Assert.Equal(9L, order["CloserId_Id"]);
            Assert.Equal(now, order["CloseDate"]);

            // Row 11 now has only 1 stocked in, so it reopens. The header stays closed because
            // MANUALCLOSE is set.
            rows[0]["BASESTOCKINQTY"] = 1m;
            order["MANUALCLOSE"] = true;
            common.SetPOCloseStatusWhenDoActive(order, now, 9);
            Assert.Equal("A", rows[0]["MRPCloseStatus"]);
            Assert.Equal("B", order["CloseStatus"]);
        }

        [Fact]
        public void WriteBack_NotFieldsKeepOrderValues()
        {
            DynamicObject order = NewOrder();
            DynamicObject change = NewChange(order);
            Rows(change, "POOrderEntry")[0]["Qty"] = 99m;
            Rows(change, "POOrderEntry")[0]["AllAmount"] = 198m;
            change["ChangeReason"] = "r";

            // Qty is listed as a field to keep, so it stays 10 while AllAmount takes the change's
            // 198.
            WriteBack(order, change, new List<string> { "Qty" });
            Assert.Equal(10m, Rows(order, "POOrderEntry")[0]["Qty"]);
            Assert.Equal(198m, Rows(order, "POOrderEntry")[0]["AllAmount"]);

            DynamicObject untouched = NewOrder();
            // Passing null instead of a list leaves the fresh order as it was: neither the reason
            // nor the amount is copied.
            common.SetNewDataFromOriginalData(untouched, change, true, null);
            Assert.Null(untouched["ChangeReason"]);
            Assert.Equal(20m, Rows(untouched, "POOrderEntry")[0]["AllAmount"]);
        }

        [Fact]
        public void ChangeBill_VersionNumbering()
        {
            // From "002", the change bill gets "003" and "PO1_V003", and the write-back gives the
            // order "003".
            DynamicObject order = NewOrder();
            order["VersionNo"] = "002";

            DynamicObject change = NewChange(order);
            WriteBack(order, change);

            Assert.Equal("PO1_V003", change["BillNo"]);
            Assert.Equal("003", change["VersionNo"]);
            Assert.Equal("003", order["VersionNo"]);
        }
    }
}
