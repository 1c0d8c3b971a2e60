using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// This is one entry row of a credit-tracked bill, together with the keys needed to write it to
    /// the collection temp table.
    /// </summary>
    public class CreditTrackRow
    {
        /// <summary>
        /// The detail rows stay null until they are assigned, and the property returns the same
        /// list instance.
        /// </summary>
        private List<DynamicObject> detailRowData;

        /// <summary>
        /// 业务单据ID
        /// </summary>
        public string FId { get; set; }

        /// <summary>
        /// 基本单位数量
        /// </summary>
        public decimal BaseUnitQty { get; set; }

        /// <summary>
        /// 当前单据的分录ID
        /// </summary>
        public long EntryId { get; set; }

        /// <summary>
        /// 是否曾经被下推（记忆性）
        /// </summary>
        public string IsPushed { get; set; }

        /// <summary>
        /// 价税合计字段值
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// 当前单据是不是下推生成的（下推的时候设置）
        /// </summary>
        public string SrcType { get; set; }

        /// <summary>
        /// 上游单据类型（记忆性）
        /// </summary>
        public string LastSrcType { get; set; }

        #region 构建授信收集结果临时表需要的字段
        /// <summary>
        /// 表单ID
        /// </summary>
        public string BillFormId { get; set; }

        /// <summary>
        /// 临时表名
        /// </summary>
        public string CreCreditDetailTable { get; set; }

        /// <summary>
        /// 单据体ID的字段名
        /// </summary>
        public string EntryIdKey { get; set; }

        /// <summary>
        /// 是否曾经被下推的key
        /// </summary>
        public string IsPushedKey { get; set; }

        /// <summary>
        /// 价税合计的key
        /// </summary>
        public string PriceKey { get; set; }

        /// <summary>
        /// 上游单据类型的字段key
        /// </summary>
        public string SrcTypeKey { get; set; }


        #endregion

        /// <summary>
        /// 为当前行保留的详细行数据
        /// </summary>
        public List<DynamicObject> DetailRowData
        {
            get { return detailRowData; }
            set { detailRowData = value; }
        }
    }
}
