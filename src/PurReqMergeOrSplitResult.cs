using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core
{
    /// <summary>
    /// 采购申请单自动拆合单结果集
    /// </summary>
    public class PurReqMergeOrSplitResult
    {
        /// <summary>
        /// 标识：自动拆单状态
        /// </summary>
        public bool IsSuccess;

        /// <summary>
        /// 异常提示信息
        /// </summary>
        public string ErrorMsg = string.Empty;

        /// <summary>
        /// 拆单后的结果集
        /// </summary>
        public DynamicObject[] ResultEntity;
    }
}
