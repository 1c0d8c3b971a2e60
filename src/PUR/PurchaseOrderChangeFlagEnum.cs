namespace Kingdee.K3.Core.SCM.PUR
{
    /// <summary>
    /// 采购订单变更标志
    /// </summary>
    public class PurchaseOrderChangeFlagEnum
    {
        /// <summary>
        /// 行或单据的变更标志值
        /// </summary>
        public static class ChangeFlag
        {
            /// <summary>
            /// 已变更
            /// </summary>
            public const string Changed = "U";
        }
    }
}
