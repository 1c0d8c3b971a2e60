/*
 * Form helpers that show a progress window over a view, present an operation result, and build a
 * bill view without a visible page. ShowLoadingForm disables the listed controls and opens the
 * progress form carrying the task item. When that form closes, it re-enables the controls and
 * passes any returned operation result to ShowOperationResult. ShowOperationResult runs the
 * caller's callback first, then shows either a custom message form or a batch list built from the
 * validation errors. GetBillView creates a bill view by reflection and loads it for a new or an
 * existing record.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core;
using Kingdee.BOS.Core.Bill;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.ControlElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Validation;
using Kingdee.BOS.Resource;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Core.Business;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.Utils
{
    public static class SCMFormUtils
    {

        /// <summary>
        /// 为单据视图添加遮罩层
        /// </summary>
        /// <param name="view">单据视图</param>
        /// <param name="taskItem">泛IO任务项</param>
        /// <param name="controlItems">被控制的标识(控件)</param>
        /// <param name="bIsModal">是否模态</param>
        /// <param name="callback">回调委托</param>
        public static void ShowLoadingForm(this IDynamicFormView view, TaskItemInfo taskItem, IEnumerable<string> controlItems, bool bIsModal = true, Action<IOperationResult> callback = null)
        {
            // Each key is disabled in two ways: by key with the FormLoad tag and, when the layout
            // has an appearance for it, through that appearance. The close callback undoes both
            // with the same calls.
            if (controlItems != null)
            {
                foreach (var item in controlItems)
                {
                    view.StyleManager.SetEnabled(item, "FormLoad", false);
                    ControlAppearance ctrlType = view.LayoutInfo.GetControlAppearance(item);
                    if (ctrlType != null)
                    {
                        view.StyleManager.SetEnabled(ctrlType, null, false);
                    }

                }

            }
            // A blank task title falls back to a localized default caption. Modal display blocks
            // the parent; otherwise the progress form opens in a new main tab.
            var pageDiaplay =
          new DynamicFormShowParameter
          {
              Caption = ObjectUtils.IsNullOrEmptyOrWhiteSpace(taskItem.Title) ? ResManager.LoadKDString("正在查询", "002405000002861", SubSystemType.BOS) : taskItem.Title,
              FormId = "SCM_IOSQueryProgress",
              PageId = Guid.NewGuid().ToString(),
              ParentPageId = view.PageId,
              OpenStyle = { ShowType = bIsModal ? ShowType.Modal : ShowType.MainNewTabPage }
          };
            // The task item reaches the progress form only through this custom parameter key.
            pageDiaplay.CustomComplexParams["__TaskProxyItem__"] = taskItem;

            //视图显示,接收回调
            view.ShowForm(pageDiaplay,
                delegate (FormResult formResult)
                {
                    // Controls are re-enabled whatever the result and before any result display.
                    // controlItems is enumerated again here, so a lazy sequence must yield the
                    // same keys both times.
                    if (controlItems != null)
                    {
                        foreach (var item in controlItems)
                        {
                            view.StyleManager.SetEnabled(item, "FormLoad", true);
                            ControlAppearance ctrlType = view.LayoutInfo.GetControlAppearance(item);
                            if (ctrlType != null)
                            {
                                view.StyleManager.SetEnabled(ctrlType, null, true);
                            }
                        }
                    }
                    // Only an IOperationResult return is shown; any other return data, or none,
                    // ends after re-enabling.
                    if (formResult.ReturnData is IOperationResult)
                    {
                        ShowOperationResult(view, formResult.ReturnData as IOperationResult, callback);
                    }
                });
        }

        /// <summary>
        /// 显示提示信息（IOperationResult或CustomMessageItem）
        /// </summary>
        /// <param name="view">当前视图</param>
        /// <param name="result">操作结果</param>
        public static void ShowOperationResult(this IDynamicFormView view, IOperationResult result, Action<IOperationResult> callback = null)
        {
            // A null view or result does nothing, and the callback is not called either.
            if (view == null || result == null)
            {
                return;
            }
            result.IsShowMessage = true;
            // The callback sees the result before any message is displayed, with IsShowMessage
            // already set.
            if (callback != null)
            {
                callback(result);
            }

            // 如果指定自定义提示，则以对话框形式显示，不用理会成功与否
            if (!string.IsNullOrWhiteSpace(result.CustomMessageFormId))
            {
                // 把操作结果存在会话里，然后打开一个窗体（暂时只支持列表的操作结果）去获取会话操作结果。
                view.Session["_OperationResultKey_"] = result;

                // A missing show parameter is replaced with a new one. The form ID and parent page
                // are always overwritten, so the message opens under this view.
                var showPara = result.CustomMessageFormParameter;
                if (showPara == null)
                {
                    showPara = new DynamicFormShowParameter();
                }
                showPara.FormId = result.CustomMessageFormId;
                showPara.ParentPageId = view.PageId;

                // The BOS_K3Displayer form is shown from the result's message model rather than
                // through showPara.
                if (StringUtils.EqualsIgnoreCase(result.CustomMessageFormId, "BOS_K3Displayer"))
                {
                    view.ShowK3Displayer(result.CustomMessageModel);
                }
                else
                {
                    view.ShowForm(showPara, delegate (FormResult formResult)
                    {
                        // Clears the stored result when the message form closes, so a later
                        // operation does not read it from the session.
                        view.Session["_OperationResultKey_"] = null;
                        view.Session.Remove("_OperationResultKey_");
                    });
                }
            }
            else
            {
                // 如果没指定自定义显示提示，则只用批量提示的方式呈现
                OperateResultCollection results = result.OperateResult;
                // Each validation error becomes a failed entry; FatalError maps to Seriously and
                // every other level to General.
                foreach (var singleItem in result.ValidationErrors)
                {
                    var errResult = new OperateResult
                    {
                        PKValue = singleItem.BillPKID,
                        RowIndex = singleItem.RowIndex,
                        Name = singleItem.Title,
                        SuccessStatus = false,
                        Message = singleItem.Message,
                        MessageType = singleItem.Level == ErrorLevel.FatalError ? MessageType.Seriously : MessageType.General
                    };
                    // Contains decides what counts as a duplicate, so an error already present in
                    // OperateResult is not listed twice.
                    if (!results.Contains(errResult))
                    {
                        results.Add(errResult);
                    }
                }
                // Nothing is shown when there are neither operate results nor validation errors.
                if (results.Count > 0)
                {
                    view.ShowOperateResult(results);
                }
            }
        }


        public static IDynamicFormView GetBillView(Context ctx, FormMetadata meta, object pkId = null)
        {
            BusinessInfo info = meta.BusinessInfo;
            Form form = info.GetForm();
            // New-record mode applies when pkId is null, zero or blank. For example, 0 or "0"
            // gives AddNew, while 1001 gives Edit with PkValue 1001.
            bool isAddNew = !(pkId != null && pkId.ToString() != "0" && !string.IsNullOrWhiteSpace(pkId.ToString()));

            BillOpenParameter openParam = new BillOpenParameter(form.Id, null);
            openParam.CreateFrom = CreateFrom.Default;
            // The custom parameters carry the form ID, the status and the plug-in instances
            // created from the form metadata. They also turn off the confirm dialog on
            // organization change.
            openParam.SetCustomParameter("formID", form.Id);
            openParam.SetCustomParameter("status", isAddNew ? "AddNew" : "Edit");
            openParam.SetCustomParameter("PlugIns", form.CreateFormPlugIns());
            openParam.SetCustomParameter("ShowConformDialogWhenChangeOrg", false);
            openParam.Context = ctx;
            openParam.FormMetaData = meta;
            openParam.LayoutId = openParam.FormMetaData.GetLayoutInfo().Id;
            openParam.PkValue = isAddNew ? null : pkId;
            var provider = form.GetFormServiceProvider(false);
            openParam.Status = isAddNew ? OperationStatus.ADDNEW : OperationStatus.EDIT;

            // The view type is resolved by assembly-qualified name. Type.GetType returns null if
            // it cannot be resolved, and CreateInstance then throws, so that assembly must be
            // loadable at run time.
            Type type = Type.GetType("Kingdee.BOS.Web.Import.ImportBillView,Kingdee.BOS.Web");
            IDynamicFormView BillView = (IDynamicFormView)Activator.CreateInstance(type);
            IBillViewService billViewService = BillView as IBillViewService;
            // Initialize must run before LoadData, which fills the model for the new or existing
            // record chosen above.
            billViewService.Initialize(openParam, provider);
            billViewService.LoadData();
            return BillView;
        }

    }
}
