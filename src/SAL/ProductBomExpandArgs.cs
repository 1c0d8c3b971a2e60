namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 产品BOM展开参数
    /// </summary>
    public class ProductBomExpandArgs
    {
        /// <summary>
        /// 需求组织字段Key
        /// </summary>
        public string sNeedOrgKey { get; set; }
        /// <summary>
        /// 供应组织字段Key
        /// </summary>
        public string sSupplyOrgKey { get; set; }
        /// <summary>
        /// 行类型字段Key
        /// </summary>
        public string sRowTypeKey { get; set; }
        /// <summary>
        /// 行标识字段Key
        /// </summary>
        public string sRowIdKey { get; set; }
        /// <summary>
        /// 父行标识字段Key
        /// </summary>
        public string sParentRowIdKey { get; set; }
        /// <summary>
        /// 父项物料标识字段Key
        /// </summary>
        public string sParentMatIdKey { get; set; }
        /// <summary>
        /// 产品ID字段Key
        /// </summary>
        public string sProductIdKey { get; set; }
        /// <summary>
        /// BOM标识标识字段Key
        /// </summary>
        public string sBOMIdKey { get; set; }
        /// <summary>
        /// 生产单位标识字段Key
        /// </summary>
        public string sProcuctUnitKey { get; set; }
        /// <summary>
        /// 生产数量标识字段Key
        /// </summary>
        public string sProcuctQtyKey { get; set; }
        /// <summary>
        /// 展开物料ID字段Key
        /// </summary>
        public string sExpandMaterialIdKey { get; set; }
        /// <summary>
        /// 展开销售单位字段Key
        /// </summary>
        public string sExpandSalUnitKey { get; set; }
        /// <summary>
        /// 展开销售数量字段Key
        /// </summary>
        public string sExpandSalQtyKey { get; set; }

        /// <summary>
        /// 输入参数
        /// </summary>
        /// <param name="_sNeedOrgKey"></param>
        /// <param name="_sSupplyOrgKey"></param>
        /// <param name="_sRowTypeKey"></param>
        /// <param name="_sRowIdKey"></param>
        /// <param name="_sParentRowIdKey"></param>
        /// <param name="_sParentMatIdKey"></param>
        /// <param name="_sProductIdKey"></param>
        /// <param name="_sBOMIdKey"></param>
        /// <param name="_sProcuctUnitKey"></param>
        /// <param name="_sProcuctQtyKey"></param>
        /// <param name="_sExpandMaterialIdKey"></param>
        /// <param name="_sExpandSalUnitKey"></param>
        /// <param name="_sExpandSalQtyKey"></param>
        public ProductBomExpandArgs(string _sNeedOrgKey, string _sSupplyOrgKey, string _sRowTypeKey, string _sRowIdKey,
            string _sParentRowIdKey, string _sParentMatIdKey, string _sProductIdKey, string _sBOMIdKey,
            string _sProcuctUnitKey, string _sProcuctQtyKey, 
            string _sExpandMaterialIdKey, string _sExpandSalUnitKey, string _sExpandSalQtyKey)
        {
            // Each value is a field key, not a field value; the expansion reads row data through
            // these keys.
            this.sNeedOrgKey = _sNeedOrgKey;
            this.sSupplyOrgKey = _sSupplyOrgKey;
            this.sRowTypeKey = _sRowTypeKey;
            this.sRowIdKey = _sRowIdKey;
            this.sParentRowIdKey = _sParentRowIdKey;
            this.sParentMatIdKey = _sParentMatIdKey;

            // Product, BOM, unit and quantity keys describe the parent row to expand.
            this.sProductIdKey = _sProductIdKey;
            this.sBOMIdKey = _sBOMIdKey;
            this.sProcuctUnitKey = _sProcuctUnitKey;
            this.sProcuctQtyKey = _sProcuctQtyKey;

            // Expanded keys name the fields that receive the child material, sales unit and
            // quantity.
            this.sExpandMaterialIdKey = _sExpandMaterialIdKey;
            this.sExpandSalUnitKey = _sExpandSalUnitKey;
            this.sExpandSalQtyKey = _sExpandSalQtyKey;
        }
    }
}
