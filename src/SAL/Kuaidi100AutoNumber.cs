using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 快递100提供的电子面单接口参数
    /// </summary>
    public class Kuaidi100AutoNumber
    {
        /// <summary>
        /// 电子面单抓取的数量
        /// </summary>
        public int lengthPre { get; set; }
        /// <summary>
        /// 快递100快递公司编码，可编传多个，边拉取，边分配
        /// </summary>
        public string comCode { get; set; }
        /// <summary>
        /// 已后台配置的号码前缀，因为有些号段不能分配下去使用
        /// </summary>
        public string noPre { get; set; }
        /// <summary>
        /// 允许异常的中断次数，超出次数自动中断
        /// </summary>
        public int noCount { get; set; }

        /// <summary>
        /// 异常返回参数
        /// </summary>
        public class ErrorReturn
        {
            /// <summary>
            /// 接口调用结果码
            /// </summary>
            public string returnCode { get; set; }
            /// <summary>
            /// 接口调用缺失参数
            /// </summary>
            public string message { get; set; }
            /// <summary>
            /// 接口调用结果
            /// </summary>
            public bool result { get; set; }
        }
    }
}
