using System;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 参数
    /// </summary>
    public class SupplierForbidFreezeArg
    {
        /// <summary>
        /// 单据类型编码
        /// </summary>
        public string BillType { get; set; }

        /// <summary>
        /// 供应商编码
        /// </summary>
        public string SupplierNum { get; set; }

        /// <summary>
        /// 供应商内码
        /// </summary>
        public long SupplierMasterId { get; set; }

        /// <summary>
        /// 组织内码
        /// </summary>
        public long OrgId { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public DateTime EndDate { get; set; }
    }   
}
