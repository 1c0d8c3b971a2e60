/*
 * Collects the courier-service settings: account and house key/secret pairs, printing and logging
 * switches, a list of per-courier settings and a list of sender profiles. A sender profile holds a
 * KuaidiComSetting reference next to its own copies of the courier code, name and id, so the two
 * can differ if only one is changed.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 快递100参数
    /// </summary>
    public class Kuaidi100Parameter
    {
        public string Kuaidi100Key { get; set; }

        public string Kuaidi100Secret { get; set; }

        public string KuaidiHouseKey { get; set; }

        public string KuaidiHouseSecret { get; set; }

        public bool KuaidiHouseMutiplePrint { get; set; }

        public bool EnableLog { get; set; }

        public bool OnlyRequestOrImportOnce { get; set; }

        public List<KuaidiComSetting> KuaidiComSettings { get; set; }

        public List<KuaidiSenderInfo> SenderInfos { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add to them or enumerate them
        /// without a null check.
        /// </summary>
        public Kuaidi100Parameter()
        {
            this.KuaidiComSettings = new List<KuaidiComSetting>();
            this.SenderInfos = new List<KuaidiSenderInfo>();
        }

        /// <summary>
        /// 快递公司设置
        /// </summary>
        public class KuaidiComSetting
        {
            public string KuaidiCode { get; set; }

            public long KuaidiId { get; set; }

            public string KuaidiKey { get; set; }

            public string KuaidiSecret { get; set; }

            public string KuaidiName { get; set; }

            public string PartnerSecret { get; set; }

            public string CheckMan { get; set; }

            public string KuaidiNet { get; set; }

            public string KuaidiTbNet { get; set; }

            public string TemplateId { get; set; }

            public string Code { get; set; }

            public string ExpType { get; set; }

            public long OrgIdBill { get; set; }

            public string DeviceCode { get; set; }

            /// <summary>
            /// ExtendProperty is static, so a single value is shared by every KuaidiComSetting
            /// instead of being stored per courier.
            /// </summary>
            public static string ExtendProperty { get; set; }
        }

        /// <summary>
        /// 寄件人信息
        /// </summary>
        public class KuaidiSenderInfo
        {
            public long OrgId { get; set; }

            public KuaidiComSetting KuaidiComSetting { get; set; }

            public string Sender { get; set; }

            public string SenderTel { get; set; }

            public string SenderPhone { get; set; }

            public string SenderAddress { get; set; }

            /// <summary>
            /// IsDefault is a plain flag; nothing here stops several profiles for one org from all
            /// being marked default.
            /// </summary>
            public bool IsDefault { get; set; }

            public string KuaidiCode { get; set; }

            public string KuaidiName { get; set; }

            public long KuaidiId { get; set; }
        }
    }
}
