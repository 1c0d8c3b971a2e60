using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.K3.SCM.Core.Business.Args;

namespace Kingdee.K3.SCM.Core.Business
{
    /// <summary>
    /// 预警计算插件抽象基类
    /// </summary>
    public class AbstractWarnPlugIn : IMainConsoleWarnPlugIn
    {
        /// <summary>
        /// 获得数据
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="args">预警方案参数</param>
        /// <returns>数据结果(数据含义由子类具体实现决定)</returns>
        public virtual WarnResult GetData(Context ctx, WarnSchemeArgs args)
        {
            // The default result sets LightType "1" and leaves DataTime null; subclasses override
            // to supply real data.
            return new WarnResult() { LightType = "1", };
        }

        /// <summary>
        /// 预警图标单击处理逻辑
        /// </summary>
        /// <param name="ctx">上下文</param>
        /// <param name="view">视图对像</param>
        /// <param name="args">预警方案参数</param>
        public virtual void DoShowForm(Context ctx, IDynamicFormView view, WarnSchemeArgs args)
        {
        }
    }
}
