/*
 * Groups data entries into one list per purchasing-organization id, creating each list the first
 * time its id is added.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 提供询价数据类
    /// </summary>
    public class AliPostDataEntryGroupInfo
    {
        public Dictionary<long, List<AliPostDataEntry>> GroupItems = new Dictionary<long, List<AliPostDataEntry>>();

        public void AddAliPostDataEntry(long purOrgId, AliPostDataEntry entry)
        {
            // A new id gets an empty list first, so the Add below always has a list to append to.
            if (!GroupItems.ContainsKey(purOrgId))
            {
                List<AliPostDataEntry> entrys = new List<AliPostDataEntry>();
                GroupItems.Add(purOrgId, entrys);//采购组织-》信息集合
            }

            GroupItems[purOrgId].Add(entry);
        }
    }
}
