using System;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 报价单类,所属阿里的业务数据包
    /// </summary>
    public class QuoteBill
    {
        /// <summary>
        /// 报价单内码
        /// </summary>
        public long QuoteBillId;

        /// <summary>
        /// 报价有效期
        /// </summary>
        public DateTime ExpireData;

        /// <summary>
        /// 询价单内码
        /// </summary>
        public long BuyOfferId;

        /// <summary>
        /// 联系人
        /// </summary>
        public string Contact;

        /// <summary>
        /// 电话
        /// </summary>
        public string Mobile;

        /// <summary>
        /// 运费
        /// </summary>
        public decimal Freight;

        /// <summary>
        /// 总价
        /// </summary>
        public decimal TotalPrice;

        /// <summary>
        /// 报价时间
        /// </summary>
        public DateTime GmtCreate;

        /// <summary>
        /// 供应商地址
        /// </summary>
        public string SupplierAddress;

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName;
    }
}
