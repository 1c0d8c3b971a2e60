using System;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// Weight and volume are compared against the fixed unit ids below after conversion.
    /// </summary>
    public class KDMaterialWithWeightVolume
    {
        /// <summary>
        /// 标准重量单位 ：KG
        /// 非业务组织属性，无需动态获取
        /// 此处业务加载的是BAS_Unit对应的内码值
        /// 直接设值
        /// </summary>
        public const long StandardWeightUnitId = 10095;

        /// <summary>
        /// 标准体积单位 ：立方米
        /// 非业务组织属性，无需动态获取
        /// 此处业务加载的是BAS_Unit对应的内码值
        /// 直接设值
        /// </summary>
        public const long StandardVolumeUnitId = 10089;

        /// <summary>
        /// 物料内码ID
        /// </summary>
        public long MaterialId { set; get; }

        /// <summary>
        /// 物料MasterId
        /// </summary>
        public long MasterId { set; get; }
        /// <summary>
        /// 物料主属性-重量单位
        /// </summary>
        public long WeightUnitId { set; get; }
        /// <summary>
        /// 物料主属性-毛重
        /// </summary>
        public decimal GrossWeight { set; get; }
        /// <summary>
        /// 物料主属性-净重
        /// </summary>
        public decimal NetWeight { set; get; }
        /// <summary>
        /// 物料主属性-体积单位
        /// </summary>
        public long VolumeUnitId { set; get; }

        #region 新重量
        /// <summary>
        /// 新重量
        /// </summary>
        [Obsolete]
        public decimal NewWeight { set; get; }
        #endregion

        #region 物流计算相关        
        /// <summary>
        /// 基本单位的数量
        /// </summary>
        public decimal BaseUnitQty { set; get; }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal SaleQty { set; get; }
        #region 通过现有数据转换成的标准数据
        /// <summary>
        /// 长-单位为米
        /// </summary>
        public decimal Length { set; get; }
        /// <summary>
        /// 宽-单位为米
        /// </summary>
        public decimal Width { set; get; }
        /// <summary>
        /// 高-单位为米
        /// </summary>
        public decimal Height { set; get; }
        #endregion
        #endregion
    }
}
