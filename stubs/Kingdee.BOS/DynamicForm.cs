// Stand-in for the host platform (not the platform itself): form views, models, open and show
// parameters and operation results. Nothing here is a screen: each part keeps the state a
// caller can read.
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Report;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.BOS.Core.DynamicForm
{
    public interface IDynamicFormModel
    {
        BusinessInfo BillBusinessInfo { get; }

        BusinessInfo BusinessInfo { get; }

        DynamicObject GetEntityDataObject(Entity entity, int row);

        object GetValue(string key, int row);
    }

    /// <summary>
    /// A model over one bill: head fields read from the bill, entry fields from the rows of the
    /// entry's collection (the entity key).
    /// </summary>
    public class DynamicFormModel : IDynamicFormModel
    {
        public DynamicFormModel(BusinessInfo info, DynamicObject dataObject)
        {
            BusinessInfo = info;
            DataObject = dataObject;
        }

        public BusinessInfo BusinessInfo { get; private set; }

        public BusinessInfo BillBusinessInfo
        {
            get { return BusinessInfo; }
        }

        public DynamicObject DataObject { get; set; }

        public DynamicObject GetEntityDataObject(Entity entity, int row)
        {
            if (entity is EntryEntity)
            {
                return ((DynamicObjectCollection)DataObject[entity.Key])[row];
            }
            return DataObject;
        }

        public object GetValue(string key, int row)
        {
            Field field = BusinessInfo.GetField(key);
            return GetEntityDataObject(field.Entity, row)[field.PropertyName];
        }
    }

    public interface IStyleManager
    {
        void SetEnabled(ControlAppearance ap, string lockKey, bool value);

        void SetEnabled(Field field, DynamicObject row, string lockKey, bool value);

        void SetEnabled(Field field, string lockKey, bool value);

        void SetEnabled(string key, string lockKey, bool value);
    }

    /// <summary>
    /// Keeps the last enabled state of each key, field, (field, row) pair and control.
    /// </summary>
    public class StyleManager : IStyleManager
    {
        public StyleManager()
        {
            Enabled = new Dictionary<object, bool>();
        }

        public Dictionary<object, bool> Enabled { get; private set; }

        public void SetEnabled(ControlAppearance ap, string lockKey, bool value)
        {
            Enabled[ap] = value;
        }

        public void SetEnabled(Field field, DynamicObject row, string lockKey, bool value)
        {
            Enabled[Tuple.Create(field, row)] = value;
        }

        public void SetEnabled(Field field, string lockKey, bool value)
        {
            Enabled[field] = value;
        }

        public void SetEnabled(string key, string lockKey, bool value)
        {
            Enabled[key] = value;
        }
    }

    public interface IDynamicFormView
    {
        Dictionary<string, object> Session { get; }

        IDynamicFormModel Model { get; }

        IStyleManager StyleManager { get; }

        LayoutInfo LayoutInfo { get; }

        string PageId { get; }

        void ShowForm(DynamicFormShowParameter param, Action<FormResult> callback);

        void ShowK3Displayer(K3DisplayerModel model);

        void ShowOperateResult(OperateResultCollection results);
    }

    /// <summary>
    /// A form view that keeps what it was asked to show. A form shown with ShowForm stays open
    /// until CloseForm hands its result to the callback.
    /// </summary>
    public class DynamicFormView : IDynamicFormView
    {
        private readonly List<KeyValuePair<DynamicFormShowParameter, Action<FormResult>>> openForms = new List<KeyValuePair<DynamicFormShowParameter, Action<FormResult>>>();

        public DynamicFormView()
        {
            Session = new Dictionary<string, object>();
            StyleManager = new StyleManager();
            PageId = Guid.NewGuid().ToString();
            ShownForms = new List<DynamicFormShowParameter>();
        }

        public Dictionary<string, object> Session { get; private set; }

        public IDynamicFormModel Model { get; set; }

        public IStyleManager StyleManager { get; private set; }

        public LayoutInfo LayoutInfo { get; set; }

        public string PageId { get; set; }

        public List<DynamicFormShowParameter> ShownForms { get; private set; }

        public K3DisplayerModel ShownK3Displayer { get; private set; }

        public OperateResultCollection ShownOperateResult { get; private set; }

        /// <summary>
        /// The platform opens the form to the user; this stub only records the parameter and holds
        /// the callback, which runs only when CloseForm is called.
        /// </summary>
        public void ShowForm(DynamicFormShowParameter param, Action<FormResult> callback)
        {
            ShownForms.Add(param);
            openForms.Add(new KeyValuePair<DynamicFormShowParameter, Action<FormResult>>(param, callback));
        }

        /// <summary>
        /// Closes the last form still open and calls its callback with the result.
        /// </summary>
        public void CloseForm(object returnData)
        {
            KeyValuePair<DynamicFormShowParameter, Action<FormResult>> form = openForms.Last();
            openForms.Remove(form);
            if (form.Value != null)
            {
                form.Value(new FormResult(returnData));
            }
        }

        /// <summary>
        /// The platform shows this model to the user; this stub only keeps the last one given,
        /// replacing any earlier.
        /// </summary>
        public void ShowK3Displayer(K3DisplayerModel model)
        {
            ShownK3Displayer = model;
        }

        /// <summary>
        /// The platform shows these results to the user; this stub only keeps the last collection
        /// given, replacing any earlier.
        /// </summary>
        public void ShowOperateResult(OperateResultCollection results)
        {
            ShownOperateResult = results;
        }
    }

    public class FormResult
    {
        public FormResult(object returnData)
        {
            ReturnData = returnData;
        }

        public object ReturnData { get; private set; }
    }

    public class FormServiceProvider
    {
    }

    public class K3DisplayerModel
    {
    }

    public enum ShowType
    {
        Modal,
        MainNewTabPage
    }

    public class OpenStyle
    {
        public ShowType ShowType { get; set; }
    }

    public class DynamicFormOpenParameter
    {
        private readonly Dictionary<string, object> customParameters = new Dictionary<string, object>();

        public object GetCustomParameter(string key)
        {
            object value;
            return customParameters.TryGetValue(key, out value) ? value : null;
        }

        public void SetCustomParameter(string key, object value)
        {
            customParameters[key] = value;
        }
    }

    public class DynamicFormShowParameter
    {
        public DynamicFormShowParameter()
        {
            OpenStyle = new OpenStyle();
            CustomComplexParams = new Dictionary<string, object>();
        }

        public string Caption { get; set; }

        public string FormId { get; set; }

        public string PageId { get; set; }

        public string ParentPageId { get; set; }

        public OpenStyle OpenStyle { get; private set; }

        public Dictionary<string, object> CustomComplexParams { get; private set; }
    }

    public enum MessageType
    {
        General,
        Seriously
    }

    public class OperateResult
    {
        public object PKValue { get; set; }

        public int RowIndex { get; set; }

        public string Name { get; set; }

        public bool SuccessStatus { get; set; }

        public string Message { get; set; }

        public MessageType MessageType { get; set; }
    }

    public class OperateResultCollection : List<OperateResult>
    {
    }

    public interface IOperationResult
    {
        DynamicFormShowParameter CustomMessageFormParameter { get; }

        K3DisplayerModel CustomMessageModel { get; }

        List<ValidationErrorInfo> ValidationErrors { get; }

        OperateResultCollection OperateResult { get; }

        bool IsShowMessage { get; set; }

        string CustomMessageFormId { get; }
    }

    public class OperationResult : IOperationResult
    {
        public OperationResult()
        {
            ValidationErrors = new List<ValidationErrorInfo>();
            OperateResult = new OperateResultCollection();
        }

        public DynamicFormShowParameter CustomMessageFormParameter { get; set; }

        public K3DisplayerModel CustomMessageModel { get; set; }

        public List<ValidationErrorInfo> ValidationErrors { get; private set; }

        public OperateResultCollection OperateResult { get; private set; }

        public bool IsShowMessage { get; set; }

        public string CustomMessageFormId { get; set; }
    }
}

namespace Kingdee.BOS.Core.DynamicForm.Business
{
    public interface ICreditRecalServicePlugIn
    {
    }
}

namespace Kingdee.BOS.Core.Bill
{
    using Kingdee.BOS.Core.DynamicForm;

    public enum CreateFrom
    {
        Default
    }

    public class BillOpenParameter : DynamicFormOpenParameter
    {
        public BillOpenParameter(string formId, string layoutId)
        {
            FormId = formId;
            LayoutId = layoutId;
        }

        public string FormId { get; private set; }

        public string LayoutId { get; set; }

        public Context Context { get; set; }

        public CreateFrom CreateFrom { get; set; }

        public FormMetadata FormMetaData { get; set; }

        public OperationStatus Status { get; set; }

        public object PkValue { get; set; }
    }

    public interface IBillViewService
    {
        void Initialize(BillOpenParameter param, FormServiceProvider provider);

        void LoadData();
    }
}

namespace Kingdee.BOS.Core.List
{
    using Kingdee.BOS.Core.DynamicForm;

    public class ListOpenParameter : DynamicFormOpenParameter
    {
    }

    public class ListSelectedRow
    {
    }

    public class ListSelectedRowCollection
    {
    }
}

namespace Kingdee.BOS.Core.Interaction
{
    public class InteractionFormResult
    {
    }
}

namespace Kingdee.BOS.Core.Validation
{
    public enum ErrorLevel
    {
        Warning,
        Error,
        FatalError
    }

    public class ValidationErrorInfo
    {
        public string BillPKID { get; set; }

        public int RowIndex { get; set; }

        public string Title { get; set; }

        public string Message { get; set; }

        public ErrorLevel Level { get; set; }
    }
}

namespace Kingdee.BOS.Core.Report
{
    using Kingdee.BOS.Core.DynamicForm;

    public interface IRptParams
    {
        Dictionary<string, object> CustomParams { get; }
    }

    public class RptParams : IRptParams
    {
        public RptParams()
        {
            CustomParams = new Dictionary<string, object>();
        }

        public Dictionary<string, object> CustomParams { get; private set; }
    }

    public interface ISysReportViewService
    {
        object GetCurrentRowValue(string fieldName);
    }

    /// <summary>
    /// A report view whose current row is a set of named values.
    /// </summary>
    public class SysReportView : DynamicFormView, ISysReportViewService
    {
        public SysReportView()
        {
            CurrentRow = new Dictionary<string, object>();
        }

        public Dictionary<string, object> CurrentRow { get; private set; }

        public object GetCurrentRowValue(string fieldName)
        {
            object value;
            return CurrentRow.TryGetValue(fieldName, out value) ? value : null;
        }
    }
}

namespace Kingdee.BOS.Core.CommonFilter
{
    using Kingdee.BOS.Core.DynamicForm;
    using Kingdee.BOS.Orm.DataEntity;

    public enum DefualtSchemeEnum
    {
        FALSE,
        TRUE
    }

    public class SchemeEntity
    {
        public const string DEFAULT_SCHEME_NAME = "Default Scheme";

        public string Name { get; set; }

        public DefualtSchemeEnum DefaultFlag { get; set; }
    }

    public interface ICommonFilterModelService
    {
        SchemeEntity SchemeEntity { get; }
    }

    public class CommonFilterModel : DynamicFormModel, ICommonFilterModelService
    {
        public CommonFilterModel(BusinessInfo info, DynamicObject dataObject)
            : base(info, dataObject)
        {
        }

        public SchemeEntity SchemeEntity { get; set; }
    }
}

namespace Kingdee.BOS.Core.CommonFilter.PlugIn
{
    using Kingdee.BOS.Core.DynamicForm;

    public abstract class AbstractCommonFilterPlugIn
    {
        public IDynamicFormView View { get; set; }
    }
}
