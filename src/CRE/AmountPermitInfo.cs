namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 客户额度信息
    /// </summary>
    public class AmountPermitInfo
    {
        /// <summary>
        /// 当前临时额度是否启用滚动循环
        /// </summary>
        public bool IsMonthlyRoll;

        /// <summary>
        /// 是否存在有效的客户额度记录
        /// </summary>
        public bool ExistsDetailData;

        /// <summary>
        /// 授权明细内码
        /// </summary>
        public long PermitEntryId;

        /// <summary>
        /// 授权明细记录
        /// </summary>
        public CreditAmountPermitDetail AmountPermitDetail;

        /// <summary>
        /// 目前正在使用的额度明细
        /// </summary>
        public RestAmountPermitDetail RestPermitDetail;

    }
}
