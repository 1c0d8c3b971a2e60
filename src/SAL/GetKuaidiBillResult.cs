using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 获取电子面单的结果
    /// </summary>
    public class GetKuaidiBillResult
    {
        /// <summary>
        /// 是否成功
        /// </summary>
        public bool IsSucceed { get; set; }

        /// <summary>
        /// 快递单号
        /// </summary>
        public string KuaidiNo { get; set; }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 成功时的数据包
        /// </summary>
        public DynamicObject SuccessDataEnity { get; set; }
    }
}
