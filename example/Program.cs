/*
 * Builds the metadata and data of a purchase order and of its change bill in memory, then runs one
 * change through PurOrderXChangeCommon. The order is copied into a new change bill and the user's
 * edits are made on that bill. The bill is then copied back into the order, and four activation
 * calls set the order's flags and statuses. The library object carries state between calls, so
 * orderBusinessInfo is set before SetCommonVarValue and changeOrderData before the copy back.
 * Rows, totals, payment plans and the version record are printed last.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.SCM.Common.BusinessEntity.Common;
using Kingdee.K3.SCM.Core.PUR;

namespace Example
{
    /// <summary>
    /// A purchase order changed through its change bill: the example does the host's part (forms,
    /// data, the user's edits) and the library does the change.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Shared row type for materials; every entry row, added rows included, points at one of
        /// these through MaterialId, and the print loop reads its Name.
        /// </summary>
        private static readonly DynamicObjectType Material = NewType("BD_MATERIAL", "Id", "Name");
        private static readonly DynamicObjectType BillType = NewType("BOS_BillType", "Id");

        public static void Main()
        {
            BusinessInfo orderInfo = OrderForm(false);
            // Same form in the change-bill shape: PKIdX in place of Id on every entity, plus
            // ChangeType, QtyX and BillTypeIdX.
            BusinessInfo changeInfo = OrderForm(true);
            DynamicObject order = NewOrder(orderInfo.DynamicObjectType);

            PurOrderXChangeCommon common = new PurOrderXChangeCommon(new Context { UserName = "demo" }) { orderBusinessInfo = orderInfo };
            common.SetCommonVarValue();
            // An empty change bill whose collections start empty; the library call below fills it
            // from the order.
            DynamicObject change = new DynamicObject(changeInfo.DynamicObjectType);
            common.SetNewDataFromOriginalData(change, order);
            Console.WriteLine("Change bill {0}, status {1}", change["BillNo"], change["DocumentStatus"]);

            // The user raises the first row's quantity, deletes the second row and adds a row.
            DynamicObjectCollection changeRows = (DynamicObjectCollection)change["POOrderEntry"];
            // SetQty with 15 gives AllAmount 30 and BASEDELIVERYMINQTY 15 on that row.
            SetQty(changeRows[0], 15m);
            // The change types follow the edits: B for the changed row, C for the deleted one, A
            // for the added one.
            changeRows[0]["ChangeType"] = "B";
            changeRows[1]["ChangeType"] = "C";
            DynamicObject added = new DynamicObject(changeRows.DynamicCollectionItemPropertyType);
            // PKIdX 0 matches none of the order row ids 1001 to 1003.
            added["PKIdX"] = 0L;
            added["ChangeType"] = "A";
            // MaterialId has to be set before SetQty, which reads its Id; without it the cast
            // there gets null and throws.
            added["MaterialId"] = NewMaterial(4, "Washer");
            SetQty(added, 40m);
            changeRows.Add(added);
            change["ChangeReason"] = "Demand changed";
            change["ChangeDate"] = new DateTime(2026, 12, 14);

            common.changeOrderData = change;
            // Copies in the other direction, from the change bill into the order, while
            // changeOrderData points at that same bill.
            common.SetNewDataFromOriginalData(order, change, true, new List<string>());
            // A fixed time keeps the output the same from run to run; the same time goes to all
            // four activation calls.
            DateTime now = new DateTime(2026, 12, 14, 9, 0, 0);
            common.SetPOChangeFlagToChangedWhenDoActive(order);
            common.SetPOCloseStatusWhenDoActive(order, now, 100);
            common.SetPOTerminaterWhenDoActive(order, now, 100);
            common.SetPOFreezeWhenDoActive(order, now, 100);

            foreach (DynamicObject row in (DynamicObjectCollection)order["POOrderEntry"])
            {
                // Every row, the added one too, must hold a MaterialId row for this cast and Name
                // read.
                Console.WriteLine("Row {0}: {1} x {2} = {3}, flag {4}, close {5}", row["Seq"], ((DynamicObject)row["MaterialId"])["Name"], row["Qty"], row["AllAmount"], row["ChangeFlag"], row["MRPCloseStatus"]);
            }
            // NewOrder adds exactly one finance row, so index 0 exists; its BillAllAmount starts
            // at 60.
            DynamicObject finance = ((DynamicObjectCollection)order["POOrderFinance"])[0];
            Console.WriteLine("Total {0}, status {1}, close status {2}", finance["BillAllAmount"], order["DocumentStatus"], order["CloseStatus"]);
            // The order starts with two plans, 30% = 18 and 70% = 42 of the 60 total.
            foreach (DynamicObject plan in (DynamicObjectCollection)order["FIinstallment"])
            {
                Console.WriteLine("Plan {0}: {1}% = {2}", plan["Seq"], plan["YFRATIO"], plan["YFAMOUNT"]);
            }
            OrderVersion version = common.SetOrderVersionObjectForSave(orderInfo, order, "A");
            Console.WriteLine("Version {0} of {1}: {2}", version.Version, version.BillNo, version.JsonData);
        }

        /// <summary>
        /// Every property is registered as object, which is not a value type, so a new row leaves
        /// it unset and reading it gives null until assigned.
        /// </summary>
        private static DynamicObjectType NewType(string name, params string[] properties)
        {
            DynamicObjectType type = new DynamicObjectType(name);
            foreach (string property in properties)
            {
                type.RegisterSimpleProperty(property, typeof(object));
            }
            return type;
        }

        /// <summary>
        /// The purchase order form, or its change bill form, which adds the X twins.
        /// </summary>
        private static BusinessInfo OrderForm(bool isChange)
        {
            // Each entity of the change form gets PKIdX instead of Id, so change rows have no Id
            // property of their own.
            string twins = isChange ? "PKIdX" : "Id";
            DynamicObjectType entry = NewType("POOrderEntry", "Id", twins, "Seq", "Qty", "Price", "AllAmount", "ChangeFlag", "StockInQty", "ReceiveQty",
                "RemainStockInQty", "RemainReceiveQty", "MRPCloseStatus", "MRPTerminateStatus", "MRPFreezeStatus", "IsStock", "BASEDELIVERYMINQTY", "BASESTOCKINQTY");
            // A reference property also registers MaterialId_Id as a long, which a new row starts
            // at 0 until SetQty copies the material id into it.
            entry.RegisterReferenceProperty("MaterialId");
            DynamicObjectType finance = NewType("POOrderFinance", "Id", twins, "BillAllAmount");
            finance.RegisterReferenceProperty("PayConditionId");
            DynamicObjectType plan = NewType("FIinstallment", "Id", twins, "Seq", "YFRATIO", "YFAMOUNT");
            DynamicObjectType head = NewType(isChange ? "PUR_POChange" : "PUR_PurchaseOrder", "Id", twins, "BillNo", "DocumentStatus", "VersionNo",
                "CloseStatus", "MANUALCLOSE", "ChangeReason", "ChangeDate", "ChangerId_Id");
            head.RegisterReferenceProperty("BillTypeId");
            if (isChange)
            {
                entry.RegisterSimpleProperty("ChangeType", typeof(string));
                entry.RegisterSimpleProperty("QtyX", typeof(decimal));
                head.RegisterSimpleProperty("BillTypeIdX", typeof(string));
            }
            // Collections are registered on the head, so each new head row starts with empty
            // POOrderEntry, POOrderFinance and FIinstallment collections to add to.
            head.RegisterCollectionProperty("POOrderEntry", entry);
            head.RegisterCollectionProperty("POOrderFinance", finance);
            head.RegisterCollectionProperty("FIinstallment", plan);

            // The form id is the head type name; the three key settings point at the field entries
            // added below.
            BusinessInfo info = new BusinessInfo(new Form { Id = head.Name }) { DynamicObjectType = head, BillTypeFieldKey = "FBillTypeID", BillNoFieldKey = "FBillNo", BillStatusFieldKey = "FDocumentStatus" };
            Entity headEntity = new HeadEntity { Key = "FBillHead" };
            info.Entrys.Add(headEntity);
            // Only the head entity and its three fields are described; GetField finds them by key,
            // ignoring case.
            info.Fields.Add(new Field { Key = "FBillTypeID", PropertyName = "BillTypeId", Entity = headEntity });
            info.Fields.Add(new Field { Key = "FBillNo", PropertyName = "BillNo", Entity = headEntity });
            info.Fields.Add(new Field { Key = "FDocumentStatus", PropertyName = "DocumentStatus", Entity = headEntity });
            return info;
        }

        private static DynamicObject NewOrder(DynamicObjectType type)
        {
            DynamicObject order = new DynamicObject(type);
            // Order 1000 with status C and close status A; three rows of quantity 10 at price 2
            // make 20 each, 60 in all.
            order["Id"] = 1000L;
            order["BillNo"] = "CGDD000123";
            order["DocumentStatus"] = "C";
            order["CloseStatus"] = "A";
            order["MANUALCLOSE"] = false;
            DynamicObject billType = new DynamicObject(BillType);
            billType["Id"] = "PO_Standard";
            order["BillTypeId"] = billType;
            string[] names = { "Bolt", "Nut", "Screw" };
            DynamicObjectCollection rows = (DynamicObjectCollection)order["POOrderEntry"];
            for (int i = 0; i < names.Length; i++)
            {
                DynamicObject row = new DynamicObject(rows.DynamicCollectionItemPropertyType);
                row["Id"] = 1001L + i;
                row["Seq"] = i + 1;
                row["MaterialId"] = NewMaterial(i + 1, names[i]);
                row["MRPCloseStatus"] = "A";
                row["ChangeFlag"] = "I";
                row["IsStock"] = true;
                SetQty(row, 10m);
                rows.Add(row);
            }
            DynamicObjectCollection finance = (DynamicObjectCollection)order["POOrderFinance"];
            // The finance row is added first so that finance[0] exists; it shares Id 1000 with the
            // head.
            finance.Add(new DynamicObject(finance.DynamicCollectionItemPropertyType));
            finance[0]["Id"] = 1000L;
            finance[0]["BillAllAmount"] = 60m;
            DynamicObjectCollection plans = (DynamicObjectCollection)order["FIinstallment"];
            foreach (decimal ratio in new[] { 30m, 70m })
            {
                DynamicObject plan = new DynamicObject(plans.DynamicCollectionItemPropertyType);
                // plans.Count before each Add gives Ids 2000 and 2001 and Seq 1 and 2; the amounts
                // use the fixed total 60, so 30 gives 18 and 70 gives 42.
                plan["Id"] = 2000L + plans.Count;
                plan["Seq"] = plans.Count + 1;
                plan["YFRATIO"] = ratio;
                plan["YFAMOUNT"] = 60m * ratio / 100;
                plans.Add(plan);
            }
            return order;
        }

        private static DynamicObject NewMaterial(long id, string name)
        {
            DynamicObject material = new DynamicObject(Material);
            material["Id"] = id;
            material["Name"] = name;
            return material;
        }

        /// <summary>
        /// Sets a row's quantity with its amount at a price of 2 and its demand in base units.
        /// </summary>
        private static void SetQty(DynamicObject row, decimal qty)
        {
            row["Qty"] = qty;
            row["Price"] = 2m;
            row["AllAmount"] = qty * 2m;
            row["BASEDELIVERYMINQTY"] = qty;
            // Reads the row's MaterialId, so callers set it first, and copies its Id into the
            // MaterialId_Id twin.
            row["MaterialId_Id"] = ((DynamicObject)row["MaterialId"])["Id"];
        }
    }
}
