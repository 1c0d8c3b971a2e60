/*
 * Groups price data entries by purchasing-organization id. Entries for the same organization keep
 * the order in which they were added.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 采购价格数据更新的数据包
    /// </summary>
    public class AliPriceDataEntryGroupInfo
    {
        public Dictionary<long, List<AliPriceDataEntry>> GroupItems = new Dictionary<long, List<AliPriceDataEntry>>();

        #region 主要方法

        /// <summary>
        /// 追加阿里价格数据
        /// </summary>
        /// <param name="purOrgId">采购组织内码</param>
        /// <param name="entry">需求订单单据体信息</param>
        public void AddAliPriceDataEntry(long purOrgId, AliPriceDataEntry entry)
        {
            // A missing key gets a fresh list. Duplicate entries are not filtered, so adding the
            // same entry twice stores it twice.
            if (!GroupItems.ContainsKey(purOrgId))
            {
                List<AliPriceDataEntry> entrys = new List<AliPriceDataEntry>();
                GroupItems.Add(purOrgId, entrys);//采购组织-》信息集合
            }

            GroupItems[purOrgId].Add(entry);
        }

        #endregion
    }
}
