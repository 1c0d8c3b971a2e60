using System;

namespace Kingdee.K3.SCM.Core.SAL {
    /// <summary>
    /// Fields that together select the out-stock entries that can be auto-matched for write-off.
    /// </summary>
    public class AutoMatchOutStockParam {
        #region
        /// <summary>
        /// 客户内码
        /// </summary>
        public Int64 CustomerId {
            get;
            set;
        }
        /// <summary>
        /// 币别内码
        /// </summary>
        public Int64 CurrencyId {
            get;
            set;
        }
        /// <summary>
        /// 物料内码
        /// </summary>
        public Int64 MaterialId {
            get;
            set;
        }
        /// <summary>
        /// 销售组织内码
        /// </summary>
        public Int64 SaleOrgId {
            get;
            set;
        }
        /// <summary>
        /// 库存组织内码
        /// </summary>
        public Int64 StockOrgId {
            get;
            set;
        }
        /// <summary>
        /// 结算组织内码
        /// </summary>
        public Int64 SettleOrgId {
            get;
            set;
        }
        /// <summary>
        /// 计价单位内码
        /// </summary>
        public Int64 PriceUnitId {
            get;
            set;
        }
        /// <summary>
        /// 草稿的类型
        /// </summary>
        public string RowType {
            get;
            set;
        }
        #endregion
    }
}
