/*
 * Builds the form metadata and bills that the change-bill tests work on. Type turns a list of
 * property names into a DynamicObjectType. Form uses it to build a head type with fixed head
 * properties and one collection property per entry, then wraps that type in a BusinessInfo. Bill
 * creates a bill of that form whose bill type is a reference made by Ref. AddRow and Rows fill and
 * read the bill's entry collections. Every reference from Ref shares the one RefType.
 */
using System.Collections.Generic;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;

namespace Kingdee.K3.SCM.Core.Tests
{
    /// <summary>
    /// Builds bill forms and data for the change-bill tests. A property name starting with '@'
    /// is a reference (a DynamicObject with its "_Id" twin). PKIdX is a long, as on the host.
    /// </summary>
    internal static class BillForms
    {
        private static readonly DynamicObjectType RefType = Type("BD_Ref", "Id", "Name", "FPAYMENTMETHOD");

        public static DynamicObjectType Type(string name, params string[] properties)
        {
            DynamicObjectType type = new DynamicObjectType(name);
            foreach (string p in properties)
            {
                if (p.StartsWith("@"))
                {
                    type.RegisterReferenceProperty(p.Substring(1));
                }
                else
                {
                    // Only PKIdX gets a value type, so a new DynamicObject starts it at 0. Every
                    // other simple property is typed object and reads as null until it is set.
                    type.RegisterSimpleProperty(p, p == "PKIdX" ? typeof(long) : typeof(object));
                }
            }
            return type;
        }

        /// <summary>
        /// A form whose head has Id, BillNo, DocumentStatus, VersionNo, the change record fields,
        /// a bill type and the given fields, and one collection per entry with Id, Seq and its fields.
        /// </summary>
        public static BusinessInfo Form(string headName, string[] headFields, params KeyValuePair<string, string[]>[] entries)
        {
            // The "@BillTypeId" entry registers both BillTypeId and BillTypeId_Id, whereas
            // "ChangerId_Id" is a plain object property with no reference beside it.
            List<string> head = new List<string> { "Id", "BillNo", "DocumentStatus", "VersionNo", "ChangeReason", "ChangeDate", "ChangerId_Id", "@BillTypeId" };
            head.AddRange(headFields);
            DynamicObjectType type = Type(headName, head.ToArray());
            foreach (KeyValuePair<string, string[]> entry in entries)
            {
                List<string> row = new List<string> { "Id", "Seq" };
                row.AddRange(entry.Value);
                // The row type takes the entry's name, and the bill's collection property of that
                // same name starts as an empty DynamicObjectCollection.
                type.RegisterCollectionProperty(entry.Key, Type(entry.Key, row.ToArray()));
            }
            BusinessInfo info = new BusinessInfo(new Form { Id = headName }) { DynamicObjectType = type, BillTypeFieldKey = "FBillTypeID", BillNoFieldKey = "FBillNo", BillStatusFieldKey = "FDocumentStatus" };
            // Only the head entity is added to Entrys, so GetEntity(0) and the three fields below
            // all refer to it.
            Entity headEntity = new HeadEntity { Key = "FBillHead" };
            info.Entrys.Add(headEntity);
            info.Fields.Add(new Field { Key = "FBillTypeID", PropertyName = "BillTypeId", Entity = headEntity });
            info.Fields.Add(new Field { Key = "FBillNo", PropertyName = "BillNo", Entity = headEntity });
            info.Fields.Add(new Field { Key = "FDocumentStatus", PropertyName = "DocumentStatus", Entity = headEntity });
            return info;
        }

        public static KeyValuePair<string, string[]> Entry(string name, params string[] fields)
        {
            return new KeyValuePair<string, string[]>(name, fields);
        }

        public static DynamicObject Bill(BusinessInfo info, long id, string billNo)
        {
            DynamicObject bill = new DynamicObject(info.DynamicObjectType);
            bill["Id"] = id;
            bill["BillNo"] = billNo;
            bill["DocumentStatus"] = "C";
            // Only the reference object is set here, so BillTypeId_Id keeps its default of 0.
            bill["BillTypeId"] = Ref(1, "Standard");
            return bill;
        }

        public static DynamicObject Ref(long id, string name = null)
        {
            DynamicObject obj = new DynamicObject(RefType);
            obj["Id"] = id;
            obj["Name"] = name;
            return obj;
        }

        /// <summary>
        /// Adds a row given as name, value pairs, numbered after the rows already there.
        /// </summary>
        public static DynamicObject AddRow(DynamicObject bill, string collection, params object[] values)
        {
            DynamicObjectCollection rows = (DynamicObjectCollection)bill[collection];
            DynamicObject row = new DynamicObject(rows.DynamicCollectionItemPropertyType);
            // Seq counts from 1 after the existing rows: with two rows already in the collection,
            // the new row gets Seq 3.
            row["Seq"] = rows.Count + 1;
            for (int i = 0; i < values.Length; i += 2)
            {
                // The values must come in name, value pairs, and an odd count throws on values[i +
                // 1]. A name the row type lacks is still stored, because the indexer writes any
                // key.
                row[(string)values[i]] = values[i + 1];
            }
            rows.Add(row);
            return row;
        }

        public static DynamicObjectCollection Rows(DynamicObject bill, string collection)
        {
            // An unknown name yields null, because the indexer returns null and casting null
            // succeeds.
            return (DynamicObjectCollection)bill[collection];
        }
    }
}
