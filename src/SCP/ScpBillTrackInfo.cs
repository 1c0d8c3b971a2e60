using System.Collections.Generic;
using Kingdee.BOS;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.SCP
{
    /// <summary>
    /// 单据追踪参数实体
    /// </summary>
    public class ScpBillTrackInfo
    {
        /// <summary>
        /// 标识:上游追本
        /// </summary> 
        public bool IsUpTrack;

        /// <summary>
        /// 追踪源单名称
        /// </summary>
        public string BillName;

        /// <summary>
        /// 追溯目标单
        /// </summary>
        public List<TrackItem> TrackItems = new List<TrackItem>();

    }

    /// <summary>
    /// 追踪参数
    /// </summary>
    public class TrackItem
    {
        /// <summary>
        /// 主题标识
        /// </summary>
       public string FormId;

        /// <summary>
        /// 追踪目标单名称
        /// </summary>
       public string FormName;

        /// <summary>
        /// 是否显示审核后的单据
        /// </summary>
        private bool isShowApproved;
        /// <summary>
        /// Whether the tracking target shows only approved bills. Defaults to false.
        /// </summary>
        public bool IsShowApproved
        {
            get { return this.isShowApproved; }
            set { this.isShowApproved = value; }
        }

        /// <summary>
        /// 追踪过滤条件
        /// </summary>
       public string Filter;

        /// <summary>
        /// 追踪需要传递的自定义参数
        /// </summary>
        private Dictionary<string, string> customParams;
        /// <summary>
        /// Custom parameters passed along with the tracking request. No dictionary is created by
        /// default, so this is null until a caller assigns one.
        /// </summary>
        public Dictionary<string, string> CustomParams
        {
            get { return this.customParams; }
            set { this.customParams = value; }
        }
    }
}
