using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Log;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// Members are lower case so that serialized names match the query interface's request fields.
    /// </summary>
    public class Kuadi100LogisticsQueryParameter
    {
        /// <summary>
        /// 接口地址
        /// </summary>
        public const string REQUEST_URL = "https://poll.kuaidi100.com/poll/query.do";

        /// <summary>
        /// 用户账号
        /// </summary>
        public string customer { get; set; }
        /// <summary>
        /// 授权key
        /// </summary>
        public string key { get; set; }
        /// <summary>
        /// 签名
        /// </summary>
        public string sign { get; set; }
        /// <summary>
        /// 是否记录扩展日志
        /// </summary>
        public bool EnableLog { get; set; }
        /// <summary>
        /// 请求参数
        /// </summary>
        public Param param { get; set; }

        /// <summary>
        /// 请求参数Param的类
        /// </summary>
        public class Param
        {
            /// <summary>
            /// 快递公司编码
            /// </summary>
            public string com { get; set; }
            /// <summary>
            /// 单号
            /// </summary>
            public string num { get; set; }
            /// <summary>
            /// 用户手机号
            /// </summary>
            public string phone { get; set; }
            /// <summary>
            /// 出发地城市
            /// </summary>
            public string from { get; set; }
            /// <summary>
            /// 目的地城市
            /// </summary>
            public string to { get; set; }
            /// <summary>
            /// 明细当中结果排序方式，0倒序，1正序
            /// </summary>
            public int resultv2 { get; set; }
            /// <summary>
            /// 是否返回多种状态，0返回7个状态，1返回2个状态，2返回6个状态，3返回0和1，4返回转寄
            /// </summary>
            public string show { get; set; }
            /// <summary>
            /// 多包裹件排序排序，desc降序，asc正序
            /// </summary>
            public string order { get; set; }
            /// <summary>
            /// show "0" and order "desc" are the defaults; resultv2 stays 0, which the comment
            /// above describes as descending.
            /// </summary>
            public Param()
            {
                this.show = "0";
                this.order = "desc";
            }
        }
    }
}
