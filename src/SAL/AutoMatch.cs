using System;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 自动匹配的临时结果
    /// </summary>
    public class AutoMatchTempResult
    {
        /// <summary>
        /// 行类型
        /// </summary>
        public string RowType { get; set; }

        #region 各种数量
        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal PriceUnitQty { get; set; }
        /// <summary>
        /// 计价单位
        /// </summary>
        public long PriceUnitId { get; set; }
        /// <summary>
        /// 含税单价
        /// </summary>
        public decimal TaxPrice { get; set; }
        /// <summary>
        /// 价税合计
        /// </summary>
        public decimal AllAmount { get; set; }
        #endregion
        #region 基本信息
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillNo { get; set; }
        /// <summary>
        /// 单据日期
        /// </summary>
        public DateTime BillDate { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public long CustomerId { get; set; }
        /// <summary>
        /// 币别
        /// </summary>
        public long CurrencyId { get; set; }
        /// <summary>
        /// 产品
        /// </summary>
        public long MaterialId { get; set; }
        /// <summary>
        /// 销售基本单位
        /// </summary>
        public long BaseUnitId { get; set; }
        /// <summary>
        /// 计价基本单位
        /// </summary>
        public decimal PriceBaseQty { get; set; }
        /// <summary>
        /// 销售基本单位数量
        /// </summary>
        public decimal SaleBaseQty { get; set; }
        /// <summary>
        /// 库存基本单位数量
        /// </summary>
        public decimal StockBaseQty { get; set; }
        /// <summary>
        /// 销售组织
        /// </summary>
        public long SaleOrgId { get; set; }
        /// <summary>
        /// 结算组织
        /// </summary>
        public long SettleOrgId { get; set; }
        /// <summary>
        /// 库存组织
        /// </summary>
        public long StockOrgId { get; set; }
        /// <summary>
        /// 销售部门
        /// </summary>
        public long SaleDeptId { get; set; }
        /// <summary>
        /// 销售组
        /// </summary>
        public long SaleGroupId { get; set; }
        /// <summary>
        /// 销售员
        /// </summary>
        public long SaleManId { get; set; }
        /// <summary>
        /// 销售订单号
        /// </summary>
        public string SrOrderNo { get; set; }
        /// <summary>
        /// 制单人
        /// </summary>
        public long CreatorId { get; set; }

        #endregion
        #region 内码
        /// <summary>
        /// 单据的FID
        /// </summary>
        public long BillFId { get; set; }
        /// <summary>
        /// 单据体的内码
        /// </summary>
        public long BillEntryId { get; set; }
        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillType { get; set; }
        /// <summary>
        /// 退货单单据体内码
        /// </summary>
        public string StockBackEntryId { get; set; }
        #endregion
    }

    /// <summary>
    /// 自动匹配结果实体：用于保存在自动匹配过程中保存的出库单和退货单抽取出来的数据的数量匹配。
    /// </summary>
    public class AutoWriteOffRecord
    {
        /// <summary>
        /// 出库单
        /// </summary>
        public DynamicObject OutStockBill { get; set; }
        /// <summary>
        /// 出库单单据编号
        /// </summary>
        public string OutBillNo { get; set; }
        /// <summary>
        /// 出库单单据体
        /// </summary>
        public long OutEntryId { get; set; }
        /// <summary>
        /// 出库核销计价数量
        /// </summary>
        public decimal OutWriteOffPriceQty { get; set; }
        /// <summary>
        /// 出库计价基本数量
        /// </summary>
        public decimal OutWriteOffPriceQtyBase { get; set; }
        /// <summary>
        /// 出库单计价基本数量
        /// </summary>
        public decimal OriginalPriceQtyBase { get; set; }
        /// <summary>
        /// 出库单销售基本数量
        /// </summary>
        public decimal OriginalSaleQtyBase { get; set; }
        /// <summary>
        /// 出库单库存基本数量
        /// </summary>
        public decimal OriginalStockQtyBase { get; set; }
        /// <summary>
        /// 出库核销价税合计
        /// </summary>
        public decimal OutWriteOffPriceAmt { get; set; }
        /// <summary>
        /// 该条出库单核销对应的退货方结果
        /// </summary>
        public List<ReturnRecord> Returns { get; set; }

        /// <summary>
        /// Returns starts empty and never null, so matches can be added straight away.
        /// </summary>
        public AutoWriteOffRecord()
        {
            this.Returns = new List<ReturnRecord>();
        }

        /// <summary>
        /// 退货专用记录，分开主要为了阅读代码清晰
        /// </summary>
        public class ReturnRecord
        {
            /// <summary>
            /// 退货单
            /// </summary>
            public DynamicObject RetStockBill { get; set; }
            /// <summary>
            /// 退货单单据编号
            /// </summary>
            public string RetBillNo { get; set; }
            /// <summary>
            /// 退货单单据体
            /// </summary>
            public long RetEntryId { get; set; }
            /// <summary>
            /// 退货核销计价数量
            /// </summary>
            public decimal RetWriteOffPriceQty { get; set; }
            /// <summary>
            /// 退货计价基本数量
            /// </summary>
            public decimal RetWriteOffPriceQtyBase { get; set; }
            /// <summary>
            /// 退货核销价税合计
            /// </summary>
            public decimal RetWriteOffPriceAmt { get; set; }
            /// <summary>
            /// 该笔退货单原始的计价基本数量
            /// </summary>
            public decimal OriginalPriceQtyBase { get; set; }
            /// <summary>
            /// 该笔退货单原始的销售基本数量
            /// </summary>
            public decimal OriginalSaleQtyBase { get; set; }
            /// <summary>
            /// 该笔退货单原始的库存基本数量
            /// </summary>
            public decimal OriginalStockQtyBase { get; set; }
        }
    }
}
