using System.Collections.Generic;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Kingdee.K3.Core.SCM;
using Kingdee.K3.Core.SCM.PUR;
using Kingdee.K3.SCM.Core;

namespace Kingdee.K3.SCM.Core
{
    #region 配额引擎交互模型

    /// <summary>
    /// 配额定额单数据包信息
    /// </summary>
    public class PurQuotaOrderInfo
    {
        /// <summary>
        /// 配额定额数据包
        /// </summary>
        public Dictionary<string, PurQuotaReqDataInfo> DicPurQuotaReqData;

        /// <summary>
        /// 供应商内码列表
        /// </summary>
        public List<long> LstSupplierIds;

        /// <summary>
        /// 参数取自：供应商管理系统参数->供应商准入管理工作表->物料预审，订单优先；默认为没选中；执行生成【物料主供应商档案】&【供应商主物料档案】的逻辑
        /// </summary>
        public bool VmiMaterialToVmiOrderFirst;

        /// <summary>
        /// 配额引擎自定义映射字段
        /// </summary>
        public List<QuotaCustomFields> QuotaCustomMapFields;
    }

    /// <summary>
    /// 配额引擎选中行数据集合
    /// </summary>
    public class PurQuotaAllSelectRows
    {
        /// <summary>
        /// 列表行选择的数据集合
        /// </summary>
        public ListSelectedRowCollection SelectRows;
    }
    #endregion
}
