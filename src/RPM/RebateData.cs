/*
 * Serializable holder that groups a rebate account record, an available rebate amount, a list of
 * goods entries and a policy entry id; it only stores values and checks none of them.
 */
using System;
using System.Collections.Generic;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.BOS.Util;


namespace Kingdee.K3.SCM.Core.RPM
{
    [Serializable]
    public class RebateData
    {

        /// <summary>
        /// 返利账户记录
        /// </summary>
        public DynamicObject RebateAccount { get; set; }


        /// <summary>
        /// 可用返利金额 
        /// </summary>
        public decimal RPAmount { get; set; }

        /// <summary>
        /// 商品清单
        /// </summary>
        public List<ReturnGoodsData> goodsData { get; set; }

        /// <summary>
        /// 返利政策ID
        /// </summary>
        public Int64 RuleEntryId { get; set; }
    }
}
