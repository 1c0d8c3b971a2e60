using Kingdee.BOS;
using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Core.Business.Args
{
    /// <summary>
    /// 预警方案参数
    /// </summary>
    public class WarnSchemeArgs
    {
        /// <summary>
        /// 预警方案标识
        /// </summary>
        public string WarnSchemeId { get; set; }

        /// <summary>
        /// 计算时点
        /// </summary>
        public string ComputePoint;

        /// <summary>
        /// 预警字段
        /// </summary>
        public string WarnField;
        /// <summary>
        /// 红色线
        /// </summary>
        public decimal RedLine;
        /// <summary>
        /// 黄色线
        /// </summary>
        public decimal YellowLine;

        /// <summary>
        /// 过滤条件
        /// </summary>
        public string FilterString;
        /// <summary>
        /// QFilter Data尚未构建好时所需过滤参数
        /// </summary>
        public JSONObject QFilterData;
    }
}
