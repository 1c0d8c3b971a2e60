/*
 * One waybill subscription request holding company, number, route, phone and monitoring flag per
 * instance. The account key, callback address and logging switch are static properties shared by
 * every instance.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    public class KD100LogisticSubscribeItem
    {
        public static string CallbackURL {get;set;}

        public static string Key {get;set;}

        public static bool EnableLog {get;set;}

        /// <summary>
        /// This is a mutable static field rather than a const, so any code can replace the endpoint
        /// at run time.
        /// </summary>
        public static string REQUEST_URL = "https://poll.kuaidi100.com/poll";

        public string Company { get; set; }

        public long CompanyId { get; set; }

        public string Number { get; set; }

        public string From { get; set; }

        public string To { get; set; }

        /// <summary>
        /// 收货联系电话，订阅后无法推送部分快递公司顺丰的物流轨迹给收货人，
        /// 因此订阅快递公司为"顺丰"时必须，其他快递公司去用手机号可选传入
        /// </summary>
        public string Phone { get; set; }

        /// <summary>
        /// “0”为监控中，“1”为监控结束
        /// </summary>
        public string Flag { get; set; }

        public string Result { get; set; }

        public long Id { get; set; }

        public long EntryId { get; set; }

        /// <summary>
        /// 静态的订阅配置参数赋值
        /// </summary>
        /// <param name="key"></param>
        /// <param name="callbackUrl"></param>
        /// <param name="enableLog"></param>
        public static void AssignStaticParam(string key,string callbackUrl,bool enableLog)
        {
            // This overwrites process-wide settings. Every instance and thread sees the last
            // values assigned, so call this before building requests.
            Key = key;
            CallbackURL = callbackUrl;
            EnableLog = enableLog;
        }
    }
}
