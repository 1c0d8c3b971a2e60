namespace Kingdee.K3.SCM.Core.Business
{
    /// <summary>
    /// 并发处理次数限制，锁类型定义
    /// </summary>
    public static class NetLockTypeKey
    {
        /// <summary>
        /// 信用重算
        /// </summary>
        public const string CreditReCal = "CREDITRECAL";
        /// <summary>
        /// Lock type key; the string value is the lock identity, so two keys sharing a value would
        /// share one lock.
        /// </summary>
        public const string InteligentPur = "INTELIGENTPUR";
        /// <summary>
        /// 供应商寄售转销售，生成退料单
        /// </summary>
        public const string GYCreateReturnStockBill = "GYCREATERETURNSTOCKBILL";
        /// <summary>
        /// 供应商寄售转销售，生成出库单
        /// </summary>
        public const string GYCreateOutStockBill = "GYCREATEOUTSTOCKBILL";
        /// <summary>
        /// 供应商寄售转销售，审核出库单
        /// </summary>
        public const string GYAuditOutStockBill = "GYAUDITOUTSTOCKBILL";
        /// <summary>
        /// 生成调拨单
        /// </summary>
        public const string IOSCreateInnerBill = "IOSCREATEINNERBILL";
        /// <summary>
        /// 生成应收应付
        /// </summary>
        public const string IOSCreateSettle = "IOSCREATESETTLE";
    }
}
