/*
 * Two plain carriers for generating downstream bills automatically. AutoPushDrawArgs bundles the
 * source and target bill keys, the selected list rows, an optional rule key and an optional
 * prebuilt target data object. AutoDEPushResult reports a success flag and a message through
 * public fields rather than properties.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Core.List;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 自动生成下游单据的结果
    /// </summary>
    public class AutoDEPushResult
    {
        public bool IsSuccess;

        public string Message;
    }
    /// <summary>
    /// 自动生成下游单据时的参数
    /// </summary>
    public class AutoPushDrawArgs
    {
        /// <summary>
        /// Only the bill keys and selected rows are required. The target data object defaults to
        /// null and the rule key to the empty string. All five values are stored unchanged, without
        /// validation.
        /// </summary>
        public AutoPushDrawArgs(string _sourceBill, string _targetBill, ListSelectedRow[] _selectRows,DynamicObject _dyTargetDataObject = null,string _ruleKey = "")
        {
            SourceBill = _sourceBill;
            TargetBill = _targetBill;
            SelectRows = _selectRows;
            DyTargetDataObject = _dyTargetDataObject;
            RuleKey = _ruleKey;
        }

        /// <summary>
        /// 源单标识
        /// </summary>
        public string SourceBill { get; set; }

        /// <summary>
        /// 目标单标识
        /// </summary>
        public string TargetBill { get; set; }

        /// <summary>
        /// 选单集合
        /// </summary>
        public ListSelectedRow[] SelectRows { get; set; }

        /// <summary>
        /// 下游单据规则
        /// </summary>
        public string RuleKey { get; set; }

        /// <summary>
        /// 已经生成好的下游单据数据包，如果为空则后台自动生成，
        /// 如果不为空，则直接把后台生成的数据合并到这个数据包
        /// </summary>
        public DynamicObject DyTargetDataObject { get; set; }
    }
}
