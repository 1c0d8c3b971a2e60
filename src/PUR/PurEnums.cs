namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    ///   采购模块用到的枚举、常量
    /// </summary>
    public class PurEnums
    {
        /// <summary>
        /// Source types of a purchase requisition. The values are string codes, not enum members,
        /// so compare them as strings.
        /// </summary>
        public static class PurReqSrcType
        {
            /// <summary>
            ///   采购申请单单据生成类型
            /// </summary>
            public const string Normal = "0"; //"0":正常生成

            /// <summary>
            /// The requisition was released by DRP rather than generated normally.
            /// </summary>
            public const string DRPRelease = "1"; //"1":  DRP下发
        }

    }

}
