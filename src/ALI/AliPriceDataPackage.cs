/*
 * Stores quotation entries in a dictionary keyed by a long id. DataCount returns 0 when the
 * dictionary field is null, and FindEntry returns null for an id it does not hold.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    public class AliPriceDataPackage
    {
        public int DataCount
        {
            get
            {
                if (null != DataEntrys)
                {
                    return DataEntrys.Count;
                }

                return 0;
            }
        }

        public AliPriceDataEntry FindEntry(long id)
        {
            if (DataEntrys.ContainsKey(id))
            {
                return DataEntrys[id];
            }

            return null;
        }

        public Dictionary<long, AliPriceDataEntry> DataEntrys = new Dictionary<long, AliPriceDataEntry>();
    }
}
