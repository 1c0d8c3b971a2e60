using Kingdee.BOS.Core.CommonFilter;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.List;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;
using Newtonsoft.Json;
using System.Collections.Generic;



namespace Kingdee.K3.SCM.Core.SAL
{
    #region 记录查询最新销售价目的参数类
    /// <summary>
    /// Filters for looking up the latest sales price. Every list is null until assigned, so callers
    /// must decide how to treat null versus empty.
    /// </summary>
    public class QueryLatestPriceArgs
    {
        /// <summary>
        /// 组织ID
        /// </summary>
        public List<long> OrgIds { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public List<long> CustomerIds { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public List<string> CustomerTypeIds { get; set; }

        /// <summary>
        /// 销售组ID
        /// </summary>
        public List<long> SaleGroupIds { get; set; }

        /// <summary>
        /// 部门id
        /// </summary>
        public List<long> DepartmentIds { get; set; }

        /// <summary>
        /// 业务员id
        /// </summary>
        public List<long> SalerIds { get; set; }

        /// <summary>
        /// 物料ID
        /// </summary>
        public List<long> MaterialIds { get; set; }

        /// <summary>
        /// 物料主ID
        /// </summary>
        public List<long> MasterIds { get; set; }

        /// <summary>
        /// 币别
        /// </summary>
        public long CurrencyIds { get; set; }

        /// <summary>
        /// 是否含税
        /// </summary>
        public string IsIncludedTax { get; set; }
    }
    #endregion

    #region 记录查询销售价目的参数类
    /// <summary>
    /// Filters for looking up current sales prices. Unlike QueryLatestPriceArgs, it adds price
    /// types and price-list keys but has no currency, tax flag or master ids.
    /// </summary>
    public class QuerySalePriceArgs
    {
        /// <summary>
        /// 组织ID
        /// </summary>
        public List<long> OrgIds { get; set; }

        /// <summary>
        /// 价格类型
        /// </summary>
        public List<string> PriceTypes { get; set; }

        /// <summary>
        /// 客户ID
        /// </summary>
        public List<long> CustomerIds { get; set; }

        /// <summary>
        /// 客户类型
        /// </summary>
        public List<string> CustomerTypeIds { get; set; }

        /// <summary>
        /// 销售组ID
        /// </summary>
        public List<long> SaleGroupIds { get; set; }

        /// <summary>
        /// 部门id
        /// </summary>
        public List<long> DepartmentIds { get; set; }

        /// <summary>
        /// 业务员id
        /// </summary>
        public List<long> SalerIds { get; set; }
        /// <summary>
        /// 价目表主键
        /// </summary>
        public List<long> PriceFidLists { get; set; }
        /// <summary>
        /// 物料ID
        /// </summary>
        public List<long> MaterialIds { get; set; }
    }
    #endregion
}
