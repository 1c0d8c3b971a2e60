using Kingdee.BOS.Orm.DataEntity;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 获取订单价格的参数
    /// </summary>
    public class GetOrderPriceArgs
    {
        /// <summary>
        /// 销售组织
        /// </summary>
        public long SaleOrgId { get; set; }
        /// <summary>
        /// 结算币别
        /// </summary>
        public long SettleCurrId { get; set; }
        /// <summary>
        /// 客户
        /// </summary>
        public long Customer { get; set; }
        /// <summary>
        /// 是否含税
        /// </summary>
        public bool IsIncludeTax { get; set; }
        /// <summary>
        /// 物料列表
        /// </summary>
        public List<GetOrderPriceMaterialArgs> MaterialList { get; set; }

        /// <summary>
        /// Parameter order differs from property order: customer comes before settlement currency.
        /// </summary>
        public GetOrderPriceArgs(long _saleOrgId,long _customer, long _settleCurr,bool _isIncludeTax)
        {
            this.SaleOrgId = _saleOrgId;
            this.SettleCurrId = _settleCurr;
            this.Customer = _customer;
            this.IsIncludeTax = _isIncludeTax;
            // MaterialList starts empty and never null; add one entry per material priced, keyed
            // by Seq.
            this.MaterialList = new List<GetOrderPriceMaterialArgs>();
        }
    }
    /// <summary>
    /// 单条询价的物料的参数
    /// </summary>
    public class GetOrderPriceMaterialArgs
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Seq { get; set; }

        /// <summary>
        /// 物料
        /// </summary>
        public long MaterialId { get; set; }
        /// <summary>
        /// 辅助属性
        /// </summary>
        public DynamicObject AuxProp { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public long UnitId { get; set; }

    }
}
