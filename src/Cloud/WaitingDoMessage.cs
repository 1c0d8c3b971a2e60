using System;

namespace Kingdee.K3.SCM.Core.Cloud
{
    /// <summary>
    /// BillId is text while MessageId and SenderId are numeric.
    /// </summary>
    public class WaitingDoMessage
    {
        /// <summary>
        /// 消息Id
        /// </summary>
        public long MessageId;

        /// <summary>
        /// 发送人内码
        /// </summary>
        public long SenderId;

        /// <summary>
        /// 主题
        /// </summary>
        public string Subject;

        /// <summary>
        /// 业务单号
        /// </summary>
        public string Bill;

        /// <summary>
        /// 发送人名称
        /// </summary>
        public string SenderName;

        /// <summary>
        /// 发送时间
        /// </summary>
        public DateTime SendDate;

        /// <summary>
        /// 业务单据内码
        /// </summary>
        public string BillId;

        /// <summary>
        /// 业务单据FormId
        /// </summary>
        public string FormId;

    }
}
