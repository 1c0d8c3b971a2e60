/*
 * Extension helpers that read typed values from form models, dynamic objects, open parameters,
 * report parameters and report views, and that enable or disable fields in common filter plug-ins.
 * Most readers share one rule: a null or missing value returns the caller's default, value types
 * (and, in most readers, strings) go through Convert.ChangeType, and other types are cast
 * directly. The object-based GetValue, GetDynamicObjectItemValue and GetCurrentRowValue catch
 * conversion failures and return the default. The model-based GetValue lets conversion errors
 * reach the caller. Base-data fields are reduced to their Id where a key is wanted.
 */
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.CommonFilter.PlugIn;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Report;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core
{
    public static class DynamicSCMExtension
    {
        private const string AND = " and ";
        private const string GE = ">=";
        private const string LE = "<=";

        /// <summary>
        /// 获取基础资料内码
        /// </summary>
        /// <param name="model"></param>
        /// <param name="fieldKey"></param>
        /// <param name="row"></param>
        /// <returns></returns>
        public static long GetBaseDataID(this IDynamicFormModel model, string fieldKey, int row = 0)
        {
            long baseID = 0;
            Field curField = model.BusinessInfo.GetField(fieldKey);
            // Only base-data fields yield an ID; any other field, or a key that resolves to no
            // BaseDataField, returns 0.
            if (curField is BaseDataField)
            {
                // Header and sub-header fields hold a single value, so the row argument is ignored
                // and row 0 is read.
                if (curField.Entity is HeadEntity || curField.Entity is SubHeadEntity)
                {
                    row = 0;
                }
                DynamicObject baseObj = model.GetValue(fieldKey, row) as DynamicObject;
                if (baseObj != null)
                {
                    // TryParse leaves baseID at 0 when the Id text is not a valid long, so an
                    // unset value and a non-numeric Id both give 0.
                    long.TryParse(baseObj["Id"].ToString(), out baseID);
                }
            }
            return baseID;
        }
        public static void SetEnable(this AbstractCommonFilterPlugIn plug, string entityKey, int rowIndex, string fieldKey, bool value)
        {
            // Resolves the data object of row rowIndex in entityKey and passes it to SetEnabled
            // with the field, so rowIndex must be a valid row of that entity.
            var entity = plug.View.Model.BusinessInfo.GetEntity(entityKey);
            var field = plug.View.Model.BusinessInfo.GetField(fieldKey) ;
            DynamicObject obj = plug.View.Model.GetEntityDataObject(entity, rowIndex);

            plug.View.StyleManager.SetEnabled(field, obj, fieldKey, value);
        }
        public static void SetEnable(this AbstractCommonFilterPlugIn plug, string fieldKey, bool value)
        {
            // Same as the overload above, but passes only the field and its key, with no row data
            // object.
            var field = plug.View.Model.BusinessInfo.GetField(fieldKey);

            plug.View.StyleManager.SetEnabled(field, fieldKey, value);
        }

        public static T GetValue<T>(object obj, T defValue = default)
        {
            // Null returns defValue. A value-type target goes through Convert.ChangeType, so a
            // boxed long 5 read as int gives 5. Every other target, string included, is a direct
            // cast, so an int read as string fails the cast and returns defValue.
            if (obj == null)
            { return defValue; }
            try
            {
                if (typeof(T).IsSubclassOf(typeof(ValueType)))
                {
                    return (T)Convert.ChangeType(obj, typeof(T));
                }
                return (T)obj;
            }
            catch
            {
                return defValue;
            }
        }

        /// <summary>
        /// 取得单据动态对象的属性值
        /// <remarks>此方法与GetValue(this IDynamicFormModel model, string key, int row)不一样，该方法主要针对单据头的基础资料属性取内码，其他的保持不变</remarks>
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="dyObj">动态对象</param>
        /// <param name="key">属性标识</param>
        /// <param name="defValue">默认值</param>
        /// <returns>若失败则返回defValue，反之则返回值</returns>
        public static T GetValue<T>(this DynamicObject dyObj, string key, T defValue)
        {
            if (dyObj == null)
            {
                return defValue;
            }
            return GetDynamicObjectItemValue<T>(dyObj, key, defValue);
        }

        /// <summary>
        /// 取得单据动态对象的属性值
        /// <remarks>此方法与GetValue(this IDynamicFormModel model, string key, int row)不一样，该方法主要针对单据头的基础资料属性取内码，其他的保持不变</remarks>
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="dyObj">动态对象</param>
        /// <param name="key">属性标识</param>
        /// <returns>若失败则返回defValue，反之则返回值</returns>
        public static T GetValue<T>(this DynamicObject dyObj, string key)
        {
            // Delegates with default(T) as the fallback, so a missing property reads as 0, false
            // or null depending on T.
            return GetDynamicObjectItemValue<T>(dyObj, key, default);
        }

        /// <summary>
        /// 取值
        /// <param name="model">视图服务</param>
        /// <param name="key">标识key</param>
        /// <param name="row">行号</param>
        /// <returns>所取得的值</returns>
        /// </summary>
        public static T GetValue<T>(this IDynamicFormModel model, string key, int row, T defValue = default)
        {
            var tempvalue = model.GetValue(key, row);
            object value = null;
            // A null field value returns defValue before the field metadata is consulted.
            if (tempvalue == null)
            {
                return defValue;
            }
            else
            {
                var field = model.BillBusinessInfo.GetField(key);
                // A base-data field holds a DynamicObject, and its Id is taken so that value-type
                // or string targets receive the key rather than the object.
                if (field is BaseDataField)
                {
                    value = (tempvalue as DynamicObject)["Id"];
                }
                else
                {
                    value = tempvalue;
                }
            }
            if (value == null)
            {
                return defValue;
            }

            // Value types and strings are converted from value (the Id for base data). Any other T
            // is cast from the raw field value, so asking for DynamicObject returns the whole
            // base-data object. There is no try/catch here, so a failed conversion throws to the
            // caller.
            if (typeof(T).IsSubclassOf(typeof(ValueType)) || typeof(T).Equals(typeof(string)))
            {
                return (T)Convert.ChangeType(value, typeof(T));
            }
            else
            {
                return (T)tempvalue;
            }
        }

        /// <summary>
        /// 取得动态对象的属性值
        /// </summary>
        /// <typeparam name="T">值类型</typeparam>
        /// <param name="dynamicObject">动态对象</param>
        /// <param name="propertyName">属性名</param>
        /// <param name="defValue">缺省值(失败时)</param>
        /// <returns>若执行失败则返回defValue，反之则返回取得的值</returns>
        public static T GetDynamicObjectItemValue<T>(this DynamicObject dynamicObject, string propertyName, T defValue = default)
        {
            try
            {
                if (dynamicObject == null)
                {
                    return defValue;
                }
                DynamicProperty dynamicProperty = null;
                // The property is looked up in the object's type metadata, so an unknown
                // propertyName returns defValue instead of throwing.
                dynamicObject.DynamicObjectType.Properties.TryGetValue(propertyName, out dynamicProperty);
                if (dynamicProperty == null)
                {
                    return defValue;
                }
                object value = dynamicProperty.GetValue(dynamicObject);
                if (value == null)
                {
                    return defValue;
                }

                // Convert.ChangeType rounds to even when narrowing: a decimal 12.5 read as int
                // gives 12 and 13.5 gives 14. An incompatible value throws inside the try and
                // returns defValue.
                if (typeof(T).IsSubclassOf(typeof(ValueType)) || typeof(T).Equals(typeof(string)))
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                return (T)value;
            }
            catch
            {
                return defValue;
            }
        }

        /// <summary>
        /// 获取自定义参数
        /// </summary>
        /// <typeparam name="T">参数类型</typeparam>
        /// <param name="openParameter">打开列表参数</param>
        /// <param name="strKey">自定义参数键</param>
        /// <param name="defValue">缺省值</param>
        /// <returns>若失败则是缺省值，反之则是参数</returns>
        public static T GetCustomParameter<T>(this ListOpenParameter openParameter, string strKey, T defValue = default)
        {
            // Reads through the DynamicFormOpenParameter base type and converts with the
            // object-based GetValue, so a null or unconvertible parameter gives defValue.
            return GetValue((openParameter as DynamicFormOpenParameter).GetCustomParameter(strKey), defValue);
        }

        /// <summary>
        /// 获取自定义参数
        /// </summary>
        /// <typeparam name="T">参数类型</typeparam>
        /// <param name="openParameter">打开动态窗体参数</param>
        /// <param name="strKey">自定义参数键</param>
        /// <param name="defValue">缺省值</param>
        /// <returns>若失败则是缺省值，反之则是参数</returns>
        public static T GetCustomParameter<T>(this DynamicFormOpenParameter openParameter, string strKey, T defValue = default)
        {
            return GetValue(openParameter.GetCustomParameter(strKey), defValue);
        }

        public static T GetCustomParameter<T>(this IRptParams rptParams, string strKey, T defValue = default)
        {
            // A null params object, a null dictionary or an absent key all return defValue, so the
            // indexer below is only reached for a present key.
            if (rptParams == null || rptParams.CustomParams == null || !rptParams.CustomParams.ContainsKey(strKey))
            {
                return defValue;
            }
            return GetValue(rptParams.CustomParams[strKey], defValue);
        }

        public static void AddWithoutExists<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, TValue value)
        {
            // The first value wins: a later call with an existing key is ignored rather than
            // replacing the value or throwing as IDictionary.Add would.
            if (!dictionary.ContainsKey(key))
            {
                dictionary.Add(key, value);
            }
        }

        public static T GetCurrentRowValue<T>(this IDynamicFormView view, string strFieldName, T defValue = default)
        {
            // Only report views expose a current row; any other view returns defValue.
            if (!(view is ISysReportViewService))
            {
                return defValue;
            }
            return GetCurrentRowValue((ISysReportViewService)view, strFieldName, defValue);
        }

        public static T GetCurrentRowValue<T>(this ISysReportViewService view, string strFieldName, T defValue = default)
        {
            object value = view.GetCurrentRowValue(strFieldName);
            if (value == null)
            {
                return defValue;
            }
            try
            {
                // Strings and value types go through Convert.ChangeType and other types are cast;
                // either failure returns defValue.
                if (typeof(T).Equals(typeof(string)) || typeof(T).IsSubclassOf(typeof(ValueType)))
                {
                    return (T)Convert.ChangeType(value, typeof(T));
                }
                return (T)value;
            }
            catch
            {
                return defValue;
            }
        }

        /// <summary>
        /// 默认筛选方案
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public static bool IsDefaultFilterScheme(this IDynamicFormView view)
        {
            SchemeEntity scheme = (view.Model as ICommonFilterModelService).SchemeEntity;
            // All three conditions must hold: a scheme exists, it is flagged as default, and it
            // still has the built-in default name. A default scheme under another name returns
            // false.
            if (scheme == null || scheme.DefaultFlag != DefualtSchemeEnum.TRUE || scheme.Name != SchemeEntity.DEFAULT_SCHEME_NAME)
            {
                return false;
            }
            return true;
        }
    }
}
