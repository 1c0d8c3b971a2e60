/*
 * Names each auto-sync setting twice, once as a field key with an F prefix and once as an ORM name
 * without it, e.g. FSynInterval and SynInterval, covering enablement, start time, interval unit,
 * interval, last sync time and calling form. Renaming one side of a pair means changing the other
 * to match.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public class AutoSynSettingConst
    {
        /// <summary>
        /// 启用自动同步
        /// </summary>
        public const string ISAUTOSYNENABLE_FIELDKEY = "FIsAutoSynEnable";
        public const string ISAUTOSYNENABLE_ORM = "IsAutoSynEnable";
        /// <summary>
        /// 同步开始时间hh:mm:ss
        /// </summary>
        public const string SYNSTARTTIME_FIELDKEY = "FSynStartTime";
        public const string SYNSTARTTIME_ORM = "SynStartTime";
        /// <summary>
        /// 间隔单位
        /// </summary>
        public const string SYNINTERVALUNIT_FIELDKEY = "FSynIntervalUnit";
        public const string SYNINTERVALUNIT_ORM = "SynIntervalUnit";
        /// <summary>
        /// 间隔
        /// </summary>
        public const string SYNINTERVAL_FIELDKEY = "FSynInterval";
        public const string SYNINTERVAL_ORM = "SynInterval";
        /// <summary>
        /// 上次同步时间
        /// </summary>
        public const string LASTSYNTIME_FIELDKEY = "FLastSynTime";
        public const string LASTSYNTIME_ORM = "LastSynTime";
        /// <summary>
        /// 发起调用的单据
        /// </summary>
        public const string CALLFORMID_FIELDKEY = "FCallFormId";
        public const string CALLFORMID_ORM = "CallFormId";

        /// <summary>
        /// A single form id value rather than a field key and ORM name pair, so it has no
        /// F-prefixed twin.
        /// </summary>
        public const string CP_CALL_FROMID = "CP_SaleOrder";
    }
}
