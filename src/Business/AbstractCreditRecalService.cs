using Kingdee.BOS.Core.DynamicForm.Business;

namespace Kingdee.K3.SCM.Core.Business
{
    /// <summary>
    /// 信用管理重算服务的抽象基类
    /// </summary>
    class AbstractCreditRecalService : ICreditRecalServicePlugIn
    {
    }
}
