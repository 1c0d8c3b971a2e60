/*
 * Holds quote bills keyed by bill id and quote lines keyed by quote item id. ResultManagement
 * fills both, and the lookups return null on a miss.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 报价单数据包
    /// </summary>
    public class QuoteBillPackage
    {
        /// <summary>
        /// Quote bills keyed by QuoteBillId. The first bill stored for an id is kept.
        /// </summary>
        public Dictionary<long, QuoteBill> Bills = new Dictionary<long, QuoteBill>();

        /// <summary>
        /// Quote lines keyed by QuoteItemId, across all bills.
        /// </summary>
        public Dictionary<long, QuoteBillEntry> Entrys = new Dictionary<long, QuoteBillEntry>();

        public QuoteBill FindBill(long id)
        {
            if(Bills.ContainsKey(id))
            {
                return Bills[id];
            }

            return null;
        }

        public QuoteBillEntry FindEntry(long itemId)
        {
            if (Entrys.ContainsKey(itemId))
            {
                return Entrys[itemId];
            }

            return null;
        }

        /// <summary>
        /// 根据需求单据体内码查找被选中的报价单明细
        /// </summary>
        public QuoteBillEntry FindSelectedEntryByPurReqEntrydId(long ReqEntrydId)
        {
            // This is a linear scan that returns the first selected line for the demand entry.
            // With no selected match it returns null, even when unselected lines exist.
            foreach (KeyValuePair<long, QuoteBillEntry> p in Entrys)
            {
                if (p.Value.PurReqEntryId == ReqEntrydId && p.Value.IsSelect)
                {
                    return p.Value;
                }
            }

            return null;
        }

        public int BillsCount
        {
            get
            {
                // Both public dictionaries can be set to null from outside, hence the 0 fallbacks.
                if (Bills != null)
                {
                    return Bills.Count;
                }
                return 0;
            }
        }

        public int EntrysCount
        {
            get
            {
                if (Entrys != null)
                {
                    return Entrys.Count;
                }
                return 0;
            }
        }
    }
}
