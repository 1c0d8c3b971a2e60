namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 可用数的参数类定义
    /// </summary>
    public class AvailableParam
    {
        #region avaliable way
        /// <summary>
        /// 单据体单据类型的值
        /// </summary>
        public string BillName { get; set; }
        /// <summary>
        /// 在途单据类型
        /// </summary>
        public string CountAwaitBillName { get; set; }
        /// <summary>
        /// 计算在途的单据单据状态
        /// </summary>
        public string CountAwaitBillStatus { get; set; }

        /// <summary>
        /// 物料控制精度对应的控制纬度参数：工作日，年，季，月，周，无限长
        /// </summary>
        public string ControlTime { get; set; }
        /// <summary>
        /// 精度为物料时，对应的控制纬度:物料，仓库
        /// </summary>
        public string ControlLevel { get; set; }
        /// <summary>
        /// 元数据名称
        /// </summary>
        public string OrmName { get; set; }
        /// <summary>
        /// 核心活动方向参数：正向、逆向
        /// </summary>
        public string StockDirection { get; set; }
        /// <summary>
        /// 物料属性
        /// </summary>
        public string MaterialFieldPropName { get; set; }
        /// <summary>
        /// 库存组织属性
        /// </summary>
        public string OrgFieldPropName { get; set; }
        /// <summary>
        /// 仓库属性名
        /// </summary>
        public string StockFieldName { get; set; }
        /// <summary>
        /// 仓库属性
        /// </summary>
        public string StockFieldPropName { get; set; }
        /// <summary>
        /// 仓库Id属性
        /// </summary>
        public string StockIdFieldPropName { get; set; }
        /// <summary>
        /// 仓位属性名
        /// </summary>
        public string StockLocFieldName { get; set; }
        /// <summary>
        /// 仓位属性
        /// </summary>
        public string StockLocFieldPropName { get; set; }
        /// <summary>
        /// 辅助属性
        /// </summary>
        public string AuxPropFieldPropName { get; set; }
        /// <summary>
        /// 计划跟踪号
        /// </summary>
        public string MtoNoFieldPropName { get; set; }
        /// <summary>
        /// BOM
        /// </summary>
        public string BomFieldPropName { get; set; }
        /// <summary>
        /// 批号
        /// </summary>
        public string LotTextFieldPropName { get; set; }
        /// <summary>
        /// Counterpart of LotTextFieldPropName that holds the lot by its internal id instead of its
        /// text.
        /// </summary>
        public string LotIdFieldPropName { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public string ProduceDateFieldPropName { get; set; }
        /// <summary>
        /// 有效期至
        /// </summary>
        public string ExpiryDateFieldPropName { get; set; }
        /// <summary>
        /// 库存状态
        /// </summary>
        public string StockStatusFieldPropName { get; set; }
        /// <summary>
        /// 货主类型
        /// </summary>
        public string OwnerTypeFieldPropName { get; set; }
        /// <summary>
        /// 货主
        /// </summary>
        public string OwnerFieldPropName { get; set; }

        #region 动态控制范围
        /// <summary>
        /// 库存主数量
        /// </summary>
        public string BaseUnitQtyFieldPropName { get; set; }
        /// <summary>
        /// 库存主单位
        /// </summary>
        public string BaseUnitIdFieldPropName { get; set; }
        /// <summary>
        /// 单据编号
        /// </summary>
        public string BillNoFieldPropName { get; set; }
        #endregion



        /// <summary>
        /// Both flags default to false; callers set them before the availability check.
        /// </summary>
        public bool IsConsiderTransfer { get; set; }

        /// <summary>
        /// Property name kept as spelled; renaming it breaks every caller that sets it.
        /// </summary>
        public bool IsNotControlForNinusStock { get; set; }

        #region 可用量扩展参数
        /// <summary>
        /// 发起方对应的库存组织，用于在判断调入方的可用限制时，是否需要考虑调拨量。实际上就是调入方库存组织
        /// </summary>
        public long ConfigOrgId { get; set; }
        #endregion
        #endregion

    }
}
