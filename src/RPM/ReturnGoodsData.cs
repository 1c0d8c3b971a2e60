/*
 * Carries one returned-goods line as a plain serializable record with no logic: who sold it and
 * when, which material in which units, the quantity in both the transaction and the base unit, and
 * its pricing.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using System;

namespace Kingdee.K3.SCM.Core.RPM
{
    [Serializable]
    public class ReturnGoodsData
    {
        public long SaleOrgID { get; set; }
        public long CustomerID { get; set; }
        public DateTime BizDate { get; set; }
        public long CurrencyID { get; set; }
        public long MaterialID { get; set; }
        public long UnitID { get; set; }
        public long BaseUnitID { get; set; }
        public long AttrValueID { get; set; }
        public decimal Qty { get; set; }
        /// <summary>
        /// Qty and BaseQty are set independently, and nothing here keeps them consistent with
        /// UnitID and BaseUnitID.
        /// </summary>
        public decimal BaseQty { get; set; }
        public decimal Price { get; set; }
        public decimal ExpendAmount { get; set; }
        public bool IsPresent { get; set; }
    }

}
