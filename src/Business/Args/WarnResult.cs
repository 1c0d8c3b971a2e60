using Kingdee.BOS;

namespace Kingdee.K3.SCM.Core.Business.Args
{
    /// <summary>
    /// 预警计算结果数据
    /// </summary>
    public class WarnResult
    {
        /// <summary>
        /// 预警等级类型
        /// </summary>
        public string LightType;
        /// <summary>
        /// 預警最后计算时间
        /// </summary>
        public string DataTime;
    }
}
