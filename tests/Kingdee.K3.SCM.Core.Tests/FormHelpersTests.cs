/*
 * Tests the SCM extension helpers for models, views, filter plug-ins, open parameters, report
 * parameters and dictionaries. They run against one in-memory bill that has a base-data supplier
 * and a note on the head, and two entry rows with a base-data material and a quantity. xUnit runs
 * the constructor for every test, so each test gets a fresh fixture and can change styles or
 * sessions freely. Further tests cover SCMFormUtils.GetBillView with new and stored bills,
 * MetaUtils.GetLKTable and the defaults of AbstractWarnPlugIn.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.App.Data;
using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.CommonFilter.PlugIn;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Report;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Orm.Metadata.DataEntity;
using Kingdee.K3.SCM.Core.Business;
using Kingdee.K3.SCM.Core.Business.Args;
using Kingdee.K3.SCM.Core.Utils;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class FormHelpersTests
    {
        /// <summary>
        /// Both fields are built in the constructor and shared by every helper in the class.
        /// </summary>
        private readonly BusinessInfo info;
        private readonly DynamicObject bill;

        /// <summary>
        /// A bill with a head supplier (base data), a head note and entry rows with a material
        /// (base data) and a quantity.
        /// </summary>
        public FormHelpersTests()
        {
            // Base data objects only need an Id, which is what the id lookups return.
            DynamicObjectType baseType = new DynamicObjectType("BD");
            baseType.RegisterSimpleProperty("Id", typeof(long));
            DynamicObjectType rowType = new DynamicObjectType("Entry");
            rowType.RegisterReferenceProperty("Material");
            rowType.RegisterSimpleProperty("Qty", typeof(decimal));
            DynamicObjectType billType = new DynamicObjectType("Bill");
            billType.RegisterSimpleProperty("Id", typeof(long));
            billType.RegisterReferenceProperty("Supplier");
            billType.RegisterSimpleProperty("Note", typeof(string));
            // The four fields below map to these property names through PropertyName, with the
            // entry field reading from the FEntity collection.
            billType.RegisterCollectionProperty("FEntity", rowType);

            info = new BusinessInfo(new Form { Id = "PUR_Test" }) { DynamicObjectType = billType };
            Entity head = new HeadEntity { Key = "FBillHead" };
            Entity entry = new EntryEntity { Key = "FEntity" };
            info.Entrys.AddRange(new[] { head, entry });
            info.Fields.Add(new BaseDataField { Key = "FSupplierId", PropertyName = "Supplier", Entity = head });
            info.Fields.Add(new Field { Key = "FNote", PropertyName = "Note", Entity = head });
            info.Fields.Add(new BaseDataField { Key = "FMaterialId", PropertyName = "Material", Entity = entry });
            info.Fields.Add(new Field { Key = "FQty", PropertyName = "Qty", Entity = entry });

            bill = new DynamicObject(billType);
            bill["Supplier"] = BaseData(baseType, 11);
            bill["Note"] = "n";
            for (int i = 1; i <= 2; i++)
            {
                DynamicObject row = new DynamicObject(rowType);
                row["Material"] = BaseData(baseType, 100 + i);
                // Row 0 gets material 101 with quantity 2.5, and row 1 gets material 102 with
                // quantity 5.0.
                row["Qty"] = 2.5m * i;
                ((DynamicObjectCollection)bill["FEntity"]).Add(row);
            }
        }

        private static DynamicObject BaseData(DynamicObjectType type, long id)
        {
            DynamicObject obj = new DynamicObject(type);
            obj["Id"] = id;
            return obj;
        }

        private DynamicFormView MakeView()
        {
            // The layout registers a tbQuery appearance, so the loading-form test can lock the
            // toolbar both by key and by appearance.
            LayoutInfo layout = new LayoutInfo("layout-1");
            layout.Appearances["tbQuery"] = new ControlAppearance { Key = "tbQuery" };
            return new DynamicFormView { Model = new DynamicFormModel(info, bill), LayoutInfo = layout };
        }

        /// <summary>
        /// This empty subclass supplies a plug-in instance whose View the SetEnable extensions act
        /// on.
        /// </summary>
        private class FilterPlugIn : AbstractCommonFilterPlugIn
        {
        }

        [Fact]
        public void GetBaseDataID_HeadFieldIgnoresRowEntryFieldUsesIt()
        {
            IDynamicFormModel model = new DynamicFormModel(info, bill);

            // The head field ignores the row index and returns supplier 11. Row index 1 of the
            // entry field is the second row, giving 102. A non-base-data field gives 0.
            Assert.Equal(11, model.GetBaseDataID("FSupplierId", 1));
            Assert.Equal(102, model.GetBaseDataID("FMaterialId", 1));
            Assert.Equal(0, model.GetBaseDataID("FQty", 1));
        }

        [Fact]
        public void SetEnable_OnFilterFieldAndRow()
        {
            DynamicFormView view = MakeView();
            FilterPlugIn plugIn = new FilterPlugIn { View = view };

            plugIn.SetEnable("FNote", false);
            plugIn.SetEnable("FEntity", 1, "FQty", false);

            // A head field is disabled under the field itself, and a row-level field under a
            // (field, row) tuple.
            Dictionary<object, bool> enabled = ((StyleManager)view.StyleManager).Enabled;
            Assert.False(enabled[info.GetField("FNote")]);
            DynamicObject row = ((DynamicObjectCollection)bill["FEntity"])[1];
            Assert.False(enabled[Tuple.Create(info.GetField("FQty"), row)]);
        }

        [Fact]
        public void GetValue_ConvertsAndFallsBackToDefault()
        {
            IDynamicFormModel model = new DynamicFormModel(info, bill);

            // Quantity 5.0 converts to int 5. A base-data field yields its id, converted to the
            // requested type: "101" as string, 11 as long.
            Assert.Equal(5, model.GetValue<int>("FQty", 1));
            Assert.Equal("101", model.GetValue<string>("FMaterialId", 0));
            Assert.Equal(11L, model.GetValue<long>("FSupplierId", 0));
            // "n" does not convert to decimal, so the supplied default comes back.
            Assert.Equal(2.5m, bill.GetValue<decimal>("Note", 2.5m));
            Assert.Equal("n", bill.GetValue<string>("Note"));
            // A missing property and a null object both return the default.
            Assert.Equal(-1, bill.GetValue("Missing", -1));
            Assert.Equal(-1, ((DynamicObject)null).GetValue("Note", -1));
            Assert.Equal(7, bill.GetDynamicObjectItemValue("Note", 7));
            // Raw strings are converted, null gives the default, and "x" cannot become a List, so
            // the type default null is returned.
            Assert.Equal(3, DynamicSCMExtension.GetValue("3", 0));
            Assert.Equal(9, DynamicSCMExtension.GetValue<int>(null, 9));
            Assert.Null(DynamicSCMExtension.GetValue<List<int>>("x"));
        }

        [Fact]
        public void GetCustomParameter_ListFormAndReport()
        {
            ListOpenParameter list = new ListOpenParameter();
            // The value is stored as the string "4". It is read back as int 4 through the list
            // parameter and as a string through the base type.
            list.SetCustomParameter("count", "4");
            DynamicFormOpenParameter form = list;
            RptParams report = new RptParams();
            report.CustomParams["flag"] = true;

            Assert.Equal(4, list.GetCustomParameter("count", 0));
            Assert.Equal("4", form.GetCustomParameter<string>("count"));
            Assert.Equal(8, form.GetCustomParameter("none", 8));
            Assert.True(report.GetCustomParameter("flag", false));
            Assert.Equal("d", report.GetCustomParameter("none", "d"));
            // A null report parameter returns the default.
            Assert.Equal("d", ((IRptParams)null).GetCustomParameter("flag", "d"));
        }

        [Fact]
        public void AddWithoutExists_KeepsExistingValue()
        {
            IDictionary<string, int> values = new Dictionary<string, int> { { "a", 1 } };

            // An existing key keeps its value 1, while a new key is added.
            values.AddWithoutExists("a", 2);
            values.AddWithoutExists("b", 3);

            Assert.Equal(1, values["a"]);
            Assert.Equal(3, values["b"]);
        }

        [Fact]
        public void GetCurrentRowValue_OnlyOnReportViews()
        {
            SysReportView report = new SysReportView();
            report.CurrentRow["FQty"] = "12";
            report.CurrentRow["FBad"] = "x";

            // A report view's current row value "12" converts to 12. An unconvertible or missing
            // value returns the default, and so does a non-report view.
            Assert.Equal(12, ((IDynamicFormView)report).GetCurrentRowValue("FQty", 0));
            Assert.Equal(-1, ((IDynamicFormView)report).GetCurrentRowValue("FBad", -1));
            Assert.Equal(-1, ((IDynamicFormView)report).GetCurrentRowValue("FNone", -1));
            Assert.Equal(-1, MakeView().GetCurrentRowValue("FQty", -1));
        }

        [Fact]
        public void IsDefaultFilterScheme_NeedsFlagAndDefaultName()
        {
            CommonFilterModel model = new CommonFilterModel(info, bill);
            DynamicFormView view = new DynamicFormView { Model = model };
            // A filter model without a scheme entity is not a default scheme.
            Assert.False(view.IsDefaultFilterScheme());

            model.SchemeEntity = new SchemeEntity { Name = SchemeEntity.DEFAULT_SCHEME_NAME, DefaultFlag = DefualtSchemeEnum.TRUE };
            // Both the default scheme name and the TRUE default flag are required. Renaming the
            // scheme turns the check off again.
            Assert.True(view.IsDefaultFilterScheme());

            model.SchemeEntity.Name = "mine";
            Assert.False(view.IsDefaultFilterScheme());
        }

        [Fact]
        public void ShowLoadingForm_LocksOpensProgressAndUnlocksOnClose()
        {
            DynamicFormView view = MakeView();
            StyleManager styles = (StyleManager)view.StyleManager;
            ControlAppearance toolbar = view.LayoutInfo.GetControlAppearance("tbQuery");
            TaskItemInfo task = new TaskItemInfo();
            IOperationResult shown = null;

            // The call locks the tbQuery key and its appearance, then opens the progress form as a
            // new main tab under this page, with the task in its complex parameters.
            view.ShowLoadingForm(task, new[] { "tbQuery" }, false, r => shown = r);

            DynamicFormShowParameter progress = Assert.Single(view.ShownForms);
            Assert.Equal("SCM_IOSQueryProgress", progress.FormId);
            // The caption is checked against the literal text as given.
            Assert.Equal("正在查询", progress.Caption);
            Assert.Equal(view.PageId, progress.ParentPageId);
            Assert.Equal(ShowType.MainNewTabPage, progress.OpenStyle.ShowType);
            Assert.Same(task, progress.CustomComplexParams["__TaskProxyItem__"]);
            Assert.False(styles.Enabled["tbQuery"]);
            Assert.False(styles.Enabled[toolbar]);

            OperationResult result = new OperationResult();
            result.ValidationErrors.Add(new ValidationErrorInfo { Message = "bad", Level = ErrorLevel.FatalError });
            // Closing the progress form unlocks both entries and hands the same result to the
            // callback. It also sets IsShowMessage and shows the validation errors.
            view.CloseForm(result);

            Assert.True(styles.Enabled["tbQuery"]);
            Assert.True(styles.Enabled[toolbar]);
            Assert.Same(result, shown);
            Assert.True(result.IsShowMessage);
            Assert.Equal("bad", Assert.Single(view.ShownOperateResult).Message);
        }

        [Fact]
        public void ShowOperationResult_CustomFormsAndErrors()
        {
            DynamicFormView view = MakeView();
            // A null result opens nothing and shows no operate result.
            view.ShowOperationResult(null);
            Assert.Empty(view.ShownForms);
            Assert.Null(view.ShownOperateResult);

            OperationResult custom = new OperationResult { CustomMessageFormId = "SCM_Message" };
            // A custom message form is opened, and the result stays in the session until that form
            // closes.
            view.ShowOperationResult(custom);
            Assert.Equal("SCM_Message", Assert.Single(view.ShownForms).FormId);
            Assert.Same(custom, view.Session["_OperationResultKey_"]);
            view.CloseForm(null);
            Assert.False(view.Session.ContainsKey("_OperationResultKey_"));

            K3DisplayerModel model = new K3DisplayerModel();
            // The "bos_k3displayer" id with a model goes to the displayer, and no extra form is
            // opened, so the form count stays at one.
            view.ShowOperationResult(new OperationResult { CustomMessageFormId = "bos_k3displayer", CustomMessageModel = model });
            Assert.Same(model, view.ShownK3Displayer);
            Assert.Single(view.ShownForms);

            OperationResult errors = new OperationResult();
            errors.ValidationErrors.Add(new ValidationErrorInfo { BillPKID = "5", RowIndex = 2, Title = "t", Message = "fatal", Level = ErrorLevel.FatalError });
            errors.ValidationErrors.Add(new ValidationErrorInfo { Message = "warn", Level = ErrorLevel.Warning });
            // Each validation error becomes one operate result. FatalError maps to Seriously with
            // SuccessStatus false, keeping the PK and row index, and Warning maps to General.
            view.ShowOperationResult(errors);
            Assert.Equal(2, view.ShownOperateResult.Count);
            OperateResult fatal = view.ShownOperateResult[0];
            Assert.Equal(MessageType.Seriously, fatal.MessageType);
            Assert.Equal("5", fatal.PKValue);
            Assert.Equal(2, fatal.RowIndex);
            Assert.False(fatal.SuccessStatus);
            Assert.Equal(MessageType.General, view.ShownOperateResult[1].MessageType);
        }

        [Fact]
        public void GetBillView_NewBillOrStoredBill()
        {
            FormMetadata meta = new FormMetadata(info, new LayoutInfo("layout-1"));
            // The bill is stored under the form id "PUR_Test" and the key "42".
            BillDataStore.Save("PUR_Test", "42", bill);

            // No id and "0" both create a new bill of the form's type. The int 42 loads the stored
            // bill, whose supplier is 11, and the view keeps the metadata's layout id.
            IDynamicFormView added = SCMFormUtils.GetBillView(new Context(), meta);
            IDynamicFormView zero = SCMFormUtils.GetBillView(new Context(), meta, "0");
            IDynamicFormView edited = SCMFormUtils.GetBillView(new Context(), meta, 42);

            DynamicObject newBill = ((DynamicFormModel)added.Model).DataObject;
            Assert.NotSame(bill, newBill);
            Assert.Same(info.DynamicObjectType, newBill.DynamicObjectType);
            Assert.NotSame(bill, ((DynamicFormModel)zero.Model).DataObject);
            Assert.Same(bill, ((DynamicFormModel)edited.Model).DataObject);
            Assert.Equal(11, edited.Model.GetBaseDataID("FSupplierId"));
            Assert.Equal("layout-1", edited.LayoutInfo.Id);
        }

        [Fact]
        public void GetLKTable_FirstLinkTableOrEmpty()
        {
            Form form = new Form();
            BusinessInfo linked = new BusinessInfo(form);
            // Without a LinkSet, or with one that has no link entities, the result is an empty
            // string. Otherwise it is the first link entity's table name.
            Assert.Equal("", MetaUtils.GetLKTable(linked));

            form.LinkSet = new LinkSet();
            Assert.Equal("", MetaUtils.GetLKTable(linked));

            form.LinkSet.LinkEntitys.Add(new LinkEntity { TableName = "T_PUR_POORDER_LK" });
            Assert.Equal("T_PUR_POORDER_LK", MetaUtils.GetLKTable(linked));
        }

        [Fact]
        public void WarnPlugIn_DefaultsThroughInterface()
        {
            IMainConsoleWarnPlugIn plugIn = new AbstractWarnPlugIn();
            DynamicFormView view = MakeView();

            // Called through the interface, the defaults return LightType "1" with no DataTime,
            // and DoShowForm opens no form.
            WarnResult result = plugIn.GetData(new Context(), new WarnSchemeArgs());
            plugIn.DoShowForm(new Context(), view, new WarnSchemeArgs());

            Assert.Equal("1", result.LightType);
            Assert.Null(result.DataTime);
            Assert.Empty(view.ShownForms);
        }
    }
}
