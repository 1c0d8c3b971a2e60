using System;
using System.Collections.Generic;
using System.Linq;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 订单实际支付
    /// </summary>
    public class OrderInstallmentRowInfo
    {
        /// <summary>
        /// 订单Id
        /// </summary>
        public long OrderId { get; set; }
        /// <summary>
        /// 分录内码
        /// </summary>
        public long InstallmentRowId { get; set; }
        /// <summary>
        /// 预付金额
        /// </summary>
        public decimal YFAmount { get; set; }
        /// <summary>
        /// 是否预收金额
        /// </summary>
        public bool IsPrePayment { get; set; }
        /// <summary>
        /// 关联单据编号
        /// </summary>
        public string RelBillNo { get; set; }
        /// <summary>
        /// 订单实际支付列表
        /// </summary>
        public List<OrderActualPay> OrderActualPayList { get; set; }

        /// <summary>
        /// 分配预付款
        /// </summary>
        public void AllocationPreAmount()
        {
            // Only prepayment rows are allocated. For any other row this returns without changing
            // the list.
            if (this.IsPrePayment == false) // 非预付的暂时不支持
            {
                return;
            }
            // Allocates to the oldest payments first. When two payments have the same date,
            // OrderBy keeps their original order.
            var lst = this.OrderActualPayList.OrderBy(p => p.Date);
            decimal preAmount = this.YFAmount;
            foreach (var item in lst)
            {
                // Each payment takes as much of the remaining prepayment as its available amount
                // allows. For example, with 100 prepaid and available amounts of 60 and 70, the
                // first gets 60 and the second gets 40.
                if (preAmount > item.KYAmount)
                {
                    item.PreAmount = item.KYAmount;
                    preAmount = preAmount - item.KYAmount;
                }
                else if (preAmount > 0 && preAmount <= item.KYAmount)
                {
                    item.PreAmount = preAmount;
                    preAmount = 0;
                }
                else
                {
                    // Stops once the prepayment is used up, so later payments keep whatever
                    // PreAmount they already had.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 订单实际支付
    /// </summary>
    public class OrderActualPay
    {
        /// <summary>
        /// 主键
        /// </summary>
        public long FID { get; set; }
        /// <summary>
        /// 源单Id
        /// </summary>
        public long PayBillId { get; set; }
        /// <summary>
        /// 源单分录Id
        /// </summary>
        public long PayBillEntityId { get; set; }
        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime Date { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal Amount { get; set; }
        /// <summary>
        /// 预收付款
        /// </summary>
        public decimal PreAmount { get; set; }
        /// <summary>
        /// 可用预收金额
        /// </summary>
        public decimal KYAmount { get; set; }
    }
}
