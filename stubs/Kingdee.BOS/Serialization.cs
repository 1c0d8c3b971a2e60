// Stand-in for the host platform (not the platform itself): the binder and serializer that turn a
// bill into JSON, with the JSON writing handed to Newtonsoft.Json.
using System.Globalization;
using System.Linq;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.BOS.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Kingdee.BOS.Serialization
{
    public class DcxmlBinder
    {
        public bool OnlyDbProperty { get; set; }

        public CultureInfo Culture { get; set; }
    }
}

namespace Kingdee.BOS.Core.DynamicForm
{
    public class DynamicObjectDcxmlBinder : DcxmlBinder
    {
        public DynamicObjectDcxmlBinder(BusinessInfo info)
        {
            BusinessInfo = info;
        }

        public BusinessInfo BusinessInfo { get; private set; }
    }
}

namespace Kingdee.BOS.JSON.DynamicObjectSerialization
{
    /// <summary>
    /// Writes a bill as JSON: simple values as they are, each collection as an array of its rows,
    /// a referenced object in full or, without SerializeComplexProperty, as its Id only.
    /// </summary>
    public class DcJsonSerializer
    {
        public DcJsonSerializer(DcxmlBinder binder)
        {
            Binder = binder;
        }

        public DcxmlBinder Binder { get; private set; }

        public bool SerializeComplexProperty { get; set; }

        /// <summary>
        /// Given a baseData, only the values that differ from it are written.
        /// </summary>
        public string SerializeToString(DynamicObject data, DynamicObject baseData)
        {
            return ToObject(data, baseData).ToString(Formatting.None);
        }

        private JObject ToObject(DynamicObject data, DynamicObject baseData)
        {
            JObject json = new JObject();
            foreach (DynamicProperty p in data.DynamicObjectType.Properties)
            {
                object baseValue = baseData == null ? null : baseData[p.Name];
                if (baseData != null && JToken.DeepEquals(ToToken(data[p.Name], null), ToToken(baseValue, null)))
                {
                    continue;
                }
                json[p.Name] = ToToken(data[p.Name], baseValue);
            }
            return json;
        }

        private JToken ToToken(object value, object baseValue)
        {
            DynamicObjectCollection rows = value as DynamicObjectCollection;
            if (rows != null)
            {
                DynamicObjectCollection baseRows = baseValue as DynamicObjectCollection;
                return new JArray(rows.Select((row, i) => ToObject(row, baseRows != null && i < baseRows.Count ? baseRows[i] : null)));
            }
            DynamicObject obj = value as DynamicObject;
            if (obj != null)
            {
                return SerializeComplexProperty ? ToObject(obj, baseValue as DynamicObject) : new JValue(obj["Id"]);
            }
            return new JValue(value);
        }
    }
}
