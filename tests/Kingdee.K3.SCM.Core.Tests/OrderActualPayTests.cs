/*
 * Checks how a prepayment row spreads its payable amount over its actual payments. The oldest
 * payment is filled first, each up to its KY amount, until the row's amount runs out; rows that
 * are not prepayments are left alone.
 */
using System;
using System.Collections.Generic;
using Kingdee.K3.SCM.Core.PUR;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class OrderActualPayTests
    {
        /// <summary>
        /// The row has 100 payable and three payments in list order March, January and May; the May
        /// payment already holds 9.
        /// </summary>
        private static OrderInstallmentRowInfo MakeRow(bool isPrePayment)
        {
            return new OrderInstallmentRowInfo
            {
                IsPrePayment = isPrePayment,
                YFAmount = 100m,
                OrderActualPayList = new List<OrderActualPay>
                {
                    new OrderActualPay { Date = new DateTime(2026, 3, 1), KYAmount = 70m },
                    new OrderActualPay { Date = new DateTime(2026, 1, 1), KYAmount = 60m },
                    new OrderActualPay { Date = new DateTime(2026, 5, 1), KYAmount = 50m, PreAmount = 9m },
                }
            };
        }

        [Fact]
        public void AllocationPreAmount_OldestPaymentFirstUntilUsedUp()
        {
            OrderInstallmentRowInfo row = MakeRow(true);

            row.AllocationPreAmount();

            // January takes its full 60, March takes the remaining 40, and May keeps its 9 once
            // the 100 is used up. The results stay in list order.
            Assert.Equal(new[] { 40m, 60m, 9m }, row.OrderActualPayList.ConvertAll(p => p.PreAmount));
        }

        [Fact]
        public void AllocationPreAmount_NonPrepaymentRowUnchanged()
        {
            OrderInstallmentRowInfo row = MakeRow(false);

            row.AllocationPreAmount();

            // There is no allocation, so the zero pre-amounts stay zero and the 9 is kept.
            Assert.Equal(new[] { 0m, 0m, 9m }, row.OrderActualPayList.ConvertAll(p => p.PreAmount));
        }
    }
}
