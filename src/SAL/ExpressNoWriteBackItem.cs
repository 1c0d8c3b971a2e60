/*
 * Carries a waybill number, a logistics company and a receiver phone, to be written back to the
 * source delivery notice identified by SourceOrderId.
 */
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    public class ExpressNoWriteBackItem
    {
        public ExpressNoWriteBackItem(long sourceOrderId, string carryBillNo, long logComId, string phoneNumber)
        {
            this.SourceOrderId = sourceOrderId;
            this.CarryBillNo = carryBillNo;
            this.LogComId = logComId;
            this.PhoneNumber = phoneNumber;
            // Seq always starts at 1 from this constructor; its public setter lets callers
            // renumber it afterwards.
            this.Seq = 1;
        }
        #region member
        /// <summary>
        /// 源发货通知单ID
        /// </summary>
        public long SourceOrderId { get; set; }

        /// <summary>
        /// 源发货通知单运单号
        /// </summary>
        public string CarryBillNo { get; set; }

        /// <summary>
        /// 源发货通知单对应物流公司
        /// </summary>
        public long LogComId { get; set; }

        /// <summary>
        /// 发货通知单流程顺序
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 收货联系电话
        /// </summary>
        public string PhoneNumber { get; set; }
        #endregion
    }
}
