// Stand-in for the host platform (not the platform itself): the ORM's data rows and their types,
// with only the members the library uses.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.Orm.Metadata.DataEntity;

namespace Kingdee.BOS.Orm.DataEntity
{
    /// <summary>
    /// A data row of a DynamicObjectType, read and written by property name (case-insensitive).
    /// A new row holds the default of each value-type property and an empty collection for each
    /// collection property.
    /// </summary>
    public class DynamicObject
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public DynamicObject(DynamicObjectType dt)
        {
            DynamicObjectType = dt;
            foreach (DynamicProperty p in dt.Properties.Where(p => p.ItemType != null || p.PropertyType.IsValueType))
            {
                values[p.Name] = p.ItemType != null ? new DynamicObjectCollection(p.ItemType) : Activator.CreateInstance(p.PropertyType);
            }
        }

        public DynamicObjectType DynamicObjectType { get; private set; }

        public object this[string name]
        {
            get
            {
                object value;
                return values.TryGetValue(name, out value) ? value : null;
            }
            set
            {
                values[name] = value;
            }
        }

        public DynamicObjectType GetDataEntityType()
        {
            return DynamicObjectType;
        }
    }

    /// <summary>
    /// The rows of a collection property.
    /// </summary>
    public class DynamicObjectCollection : List<DynamicObject>
    {
        public DynamicObjectCollection(DynamicObjectType itemType)
        {
            DynamicCollectionItemPropertyType = itemType;
        }

        public DynamicObjectType DynamicCollectionItemPropertyType { get; private set; }

        /// <summary>
        /// Stable in-place sort by the key.
        /// </summary>
        public void Sort<TKey>(Func<DynamicObject, TKey> keySelector)
        {
            List<DynamicObject> sorted = this.OrderBy(keySelector).ToList();
            Clear();
            AddRange(sorted);
        }
    }

    public static class DynamicObjectUtils
    {
        public static bool Contains(DynamicObject obj, string propertyName)
        {
            return obj != null && obj.DynamicObjectType.Properties.ContainsKey(propertyName);
        }
    }
}

namespace Kingdee.BOS.Orm.Metadata.DataEntity
{
    /// <summary>
    /// An entity type: its name and properties.
    /// </summary>
    public class DynamicObjectType
    {
        public DynamicObjectType(string name)
        {
            Name = name;
            Properties = new DynamicPropertyCollection();
        }

        public string Name { get; private set; }

        public DynamicPropertyCollection Properties { get; private set; }

        /// <summary>
        /// Adds a simple property of the given CLR type.
        /// </summary>
        public DynamicProperty RegisterSimpleProperty(string name, Type type)
        {
            return Properties.Add(new DynamicProperty(name, type, null));
        }

        /// <summary>
        /// Adds a reference property (its value a DynamicObject) and its "_Id" twin.
        /// </summary>
        public DynamicProperty RegisterReferenceProperty(string name)
        {
            RegisterSimpleProperty(name + "_Id", typeof(long));
            return RegisterSimpleProperty(name, typeof(Kingdee.BOS.Orm.DataEntity.DynamicObject));
        }

        /// <summary>
        /// Adds a collection property whose rows are of the item type.
        /// </summary>
        public DynamicProperty RegisterCollectionProperty(string name, DynamicObjectType itemType)
        {
            return Properties.Add(new DynamicProperty(name, typeof(Kingdee.BOS.Orm.DataEntity.DynamicObjectCollection), itemType));
        }
    }

    public class DynamicProperty
    {
        public DynamicProperty(string name, Type propertyType, DynamicObjectType itemType)
        {
            Name = name;
            PropertyType = propertyType;
            ItemType = itemType;
        }

        public string Name { get; private set; }

        public Type PropertyType { get; private set; }

        /// <summary>
        /// The row type of a collection property; null for the others.
        /// </summary>
        public DynamicObjectType ItemType { get; private set; }

        public bool IsReadOnly
        {
            get { return ItemType != null; }
        }

        public object GetValue(Kingdee.BOS.Orm.DataEntity.DynamicObject obj)
        {
            return obj[Name];
        }
    }

    public class DynamicPropertyCollection : IEnumerable<DynamicProperty>
    {
        private readonly List<DynamicProperty> items = new List<DynamicProperty>();

        public DynamicProperty Add(DynamicProperty property)
        {
            items.Add(property);
            return property;
        }

        public bool Contains(string name)
        {
            return ContainsKey(name);
        }

        public bool ContainsKey(string name)
        {
            DynamicProperty p;
            return TryGetValue(name, out p);
        }

        public bool TryGetValue(string name, out DynamicProperty p)
        {
            p = items.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase));
            return p != null;
        }

        public IEnumerator<DynamicProperty> GetEnumerator()
        {
            return items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

namespace Kingdee.BOS.App.Data
{
    using Kingdee.BOS.Orm.DataEntity;

    /// <summary>
    /// The stand-in's in-memory store of bills, by form id and primary key.
    /// </summary>
    public static class BillDataStore
    {
        private static readonly Dictionary<string, DynamicObject> bills = new Dictionary<string, DynamicObject>();

        public static void Save(string formId, object pkValue, DynamicObject bill)
        {
            lock (bills)
            {
                bills[formId + "/" + pkValue] = bill;
            }
        }

        /// <summary>
        /// The stored bill, or null when none is stored under that key.
        /// </summary>
        public static DynamicObject Load(string formId, object pkValue)
        {
            lock (bills)
            {
                DynamicObject bill;
                return bills.TryGetValue(formId + "/" + pkValue, out bill) ? bill : null;
            }
        }
    }
}
