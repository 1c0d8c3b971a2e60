using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 参数包装实体类
    /// </summary>
    public class OutStockReturnWriteOffArgs
    {
        /// <summary>
        /// 核销参数集合
        /// </summary>
        public List<WriteOffRow> WriteOffParaList { get; set; }
    }

    /// <summary>
    /// 核销集合单元
    /// </summary>
    public class WriteOffRow
    {
        /// <summary>
        /// 单据类型
        /// </summary>
        public string BillType { get; set; }
        /// <summary>
        /// 单据内码ID
        /// </summary>
        public long Fid { get; set; }
        /// <summary>
        /// 单据体内码ID
        /// </summary>
        public long EntryId { get; set; }
        /// <summary>
        /// 计价数量
        /// </summary>
        public decimal WriteOffPriceUnitQty { get; set; }
        /// <summary>
        /// 计价基本数量
        /// </summary>
        public decimal WriteOffPriceBaseQty { get; set; }
        /// <summary>
        /// 销售基本数量
        /// </summary>
        public decimal WriteOffSaleBaseQty { get; set; }
        /// <summary>
        /// 库存基本数量
        /// </summary>
        public decimal WriteOffStockBaseQty { get; set; }
        /// <summary>
        /// 核销金额
        /// </summary>
        public decimal WriteOffAmount { get; set; }
    }
}
