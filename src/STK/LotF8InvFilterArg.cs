namespace Kingdee.K3.SCM.Core.STK
{
    /// <summary>
    /// 批号F7过滤参数
    /// </summary>
    public class LotF8InvFilterArg
    {
        #region 核心参数
        /// <summary>库存组织</summary>
        public string StockOrgFieldKey { get; set; }
        /// <summary>货主类型</summary>
        public string OwnerTypeFieldKey { get; set; }
        /// <summary>货主</summary>
        public string OwnerFieldKey { get; set; }
        /// <summary>保管者类型</summary>
        public string KeeperTypeFieldKey { get; set; }
        /// <summary>保管代理人</summary>
        public string KeeperFieldKey { get; set; }
        /// <summary>物料</summary>
        public string MaterialFieldKey { get; set; }
        /// <summary>辅助属性</summary>
        public string AuxpropFieldKey { get; set; }
        /// <summary>仓库</summary>
        public string StockFieldKey { get; set; }
        /// <summary>库存状态</summary>
        public string StockStatusFieldKey { get; set; }
        /// <summary>仓位</summary>
        public string StockLocFieldKey { get; set; }

        #endregion

        #region 其他参数
        /// <summary>BOMID</summary>
        public string BomFieldKey { get; set; }
        /// <summary>MTO号</summary>
        public string MtoFieldKey { get; set; }
        /// <summary>项目</summary>
        public string ProjectFieldKey { get; set; }
        #endregion
    }
}
