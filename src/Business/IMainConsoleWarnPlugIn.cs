/*
 * Contract for a main-console warning plug-in: GetData builds a WarnResult from the scheme
 * arguments, and DoShowForm opens the matching bill lists in a view.
 */
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Core.Business.Args;

namespace Kingdee.K3.SCM.Core.Business
{
    public interface IMainConsoleWarnPlugIn
    {
        /// <summary>
        /// 取得预警结果
        /// </summary>
        WarnResult GetData(Context ctx, WarnSchemeArgs args);

        /// <summary>
        /// 打开单据列表
        /// </summary>
        void DoShowForm(Context ctx, IDynamicFormView view, WarnSchemeArgs args);
    }
}
