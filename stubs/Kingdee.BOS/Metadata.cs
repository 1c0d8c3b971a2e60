// Stand-in for the host platform (not the platform itself): form metadata (forms, entities,
// fields, layouts and link sets), with only the members the library uses plus what a caller
// needs to describe a form.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Orm.Metadata.DataEntity;

namespace Kingdee.BOS.Core
{
    public class ExtendedDataEntity
    {
    }
}

namespace Kingdee.BOS.Core.Metadata.BusinessService
{
    public class UpdateCreditBusinessServiceMeta
    {
    }
}

namespace Kingdee.BOS.Core.Metadata
{
    /// <summary>
    /// A form's business metadata: its entities (the first one the head) and fields.
    /// </summary>
    public class BusinessInfo
    {
        private readonly Form form;

        public BusinessInfo(Form form)
        {
            this.form = form;
            Entrys = new List<Entity>();
            Fields = new List<Field>();
        }

        public List<Entity> Entrys { get; private set; }

        public List<Field> Fields { get; private set; }

        /// <summary>
        /// The data type of a bill of this form.
        /// </summary>
        public DynamicObjectType DynamicObjectType { get; set; }

        public string BillTypeFieldKey { get; set; }

        public string BillNoFieldKey { get; set; }

        public string BillStatusFieldKey { get; set; }

        public Field MainOrgField { get; set; }

        public Form GetForm()
        {
            return form;
        }

        public Entity GetEntity(int index)
        {
            return Entrys[index];
        }

        public Entity GetEntity(string key)
        {
            return Entrys.FirstOrDefault(e => string.Equals(e.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public Field GetField(string key)
        {
            return Fields.FirstOrDefault(f => string.Equals(f.Key, key, StringComparison.OrdinalIgnoreCase));
        }

        public List<Field> GetFieldList()
        {
            return Fields;
        }

        public Field GetBillTypeField()
        {
            return GetField(BillTypeFieldKey);
        }

        public Field GetBillNoField()
        {
            return GetField(BillNoFieldKey);
        }

        public Field GetBillStatusField()
        {
            return GetField(BillStatusFieldKey);
        }
    }

    public class FormMetadata
    {
        private readonly LayoutInfo layoutInfo;

        public FormMetadata(BusinessInfo businessInfo, LayoutInfo layoutInfo)
        {
            BusinessInfo = businessInfo;
            this.layoutInfo = layoutInfo;
        }

        public BusinessInfo BusinessInfo { get; private set; }

        public LayoutInfo GetLayoutInfo()
        {
            return layoutInfo;
        }
    }

    /// <summary>
    /// A form's layout: its id and the appearances of its controls by key.
    /// </summary>
    public class LayoutInfo
    {
        public LayoutInfo(string id)
        {
            Id = id;
            Appearances = new Dictionary<string, ControlAppearance>(StringComparer.OrdinalIgnoreCase);
        }

        public string Id { get; private set; }

        public Dictionary<string, ControlAppearance> Appearances { get; private set; }

        public ControlAppearance GetControlAppearance(string key)
        {
            ControlAppearance ap;
            return Appearances.TryGetValue(key, out ap) ? ap : null;
        }
    }

    public enum OperationStatus
    {
        ADDNEW,
        EDIT
    }
}

namespace Kingdee.BOS.Core.Metadata.ControlElement
{
    public class ControlAppearance
    {
        public string Key { get; set; }
    }
}

namespace Kingdee.BOS.Core.Metadata.EntityElement
{
    /// <summary>
    /// An entity of a form: its key (for an entry, also the bill's collection property), its
    /// table and its key column.
    /// </summary>
    public class Entity
    {
        public string Key { get; set; }

        public string TableName { get; set; }

        public string EntryPkFieldName { get; set; }
    }

    public class HeadEntity : Entity
    {
    }

    public class SubHeadEntity : Entity
    {
    }

    public class EntryEntity : Entity
    {
    }
}

namespace Kingdee.BOS.Core.Metadata.FieldElement
{
    /// <summary>
    /// A field: its key, the property that holds its value, its column and its entity.
    /// </summary>
    public class Field
    {
        public string Key { get; set; }

        public string PropertyName { get; set; }

        public string FieldName { get; set; }

        public Entity Entity { get; set; }

        public DynamicProperty DynamicProperty { get; set; }
    }

    public class BaseDataField : Field
    {
    }

    public class MulAssistantField : Field
    {
    }

    public class MulBaseDataField : Field
    {
    }
}

namespace Kingdee.BOS.Core.Metadata.FormElement
{
    public class Form
    {
        public string Id { get; set; }

        public string DocumentStatusFieldKey { get; set; }

        public LinkSet LinkSet { get; set; }

        /// <summary>
        /// The form's plug-ins; the stand-in has none.
        /// </summary>
        public object CreateFormPlugIns()
        {
            return new List<object>();
        }

        public FormServiceProvider GetFormServiceProvider(bool b)
        {
            return new FormServiceProvider();
        }
    }

    public class LinkSet
    {
        public LinkSet()
        {
            LinkEntitys = new List<LinkEntity>();
        }

        public List<LinkEntity> LinkEntitys { get; private set; }
    }

    public class LinkEntity
    {
        public string TableName { get; set; }
    }
}
