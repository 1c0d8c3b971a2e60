using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Core.SCP;

namespace Kingdee.K3.SCM.Core.PUR
{
    /// <summary>
    /// 采购申请单自动拆分供应商使用
    /// </summary>
    public class PurReqAllocateSupplierParam
    {
        /// <summary>
        /// 标识：来源于货源清单
        /// </summary>
        public bool SourceControl;

        /// <summary>
        /// 存储货源清单里面的供应商列表
        /// </summary>
        public List<long> SuppliersList = new List<long>();
    }
}
