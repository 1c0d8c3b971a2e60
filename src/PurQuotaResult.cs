using Kingdee.BOS.Core.DynamicForm;

namespace Kingdee.K3.SCM.Core
{
    /// <summary>
    /// Result of a quota run, carrying the save result, the draft-save result and any exception.
    /// Callers should check HasException before using either result.
    /// </summary>
    public class PurQuotaResult
    {
        /// <summary>
        /// 标识：执行审核保存返回结果
        /// </summary>
        public IOperationResult SaveResult;

        /// <summary>
        /// 标识：执行暂存保存返回结果
        /// </summary>
        public IOperationResult DraftResult;

        /// <summary>
        /// 标识：是否有异常
        /// </summary>
        public bool HasException;

        /// <summary>
        /// 异常信息
        /// </summary>
        public string ExceptionMessage = string.Empty;

        /// <summary>
        /// 异常编码
        /// </summary>
        public string ExceptionCode = string.Empty;
    }
}
