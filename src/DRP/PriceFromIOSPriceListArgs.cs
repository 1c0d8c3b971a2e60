using System;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.DRP
{
    /// <summary>
    /// 获取价目表上的价格
    /// </summary>
    [Serializable]
    public class PriceFromIOSPriceListArgs
    {
        /// <summary>
        /// 价目表
        /// </summary>
        public DynamicObject PriceList { get; set; }

        /// <summary>
        /// 物料
        /// </summary>
        public DynamicObject Material { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public DynamicObject Unit { get; set; }

        /// <summary>
        /// 辅助属性
        /// </summary>
        public DynamicObject AuxProp { get; set; }
            /// <summary>
        /// 币别
        /// </summary>
        public DynamicObject Currency { get; set; }

        /// <summary>
        /// 需求日期
        /// </summary>
        public DateTime requestDate { get; set; }

        
        
    }
}
