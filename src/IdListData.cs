/*
 * Pairs a string key with entry ids. Both constructors create an empty EntryIds list, but
 * entryObjs stays null until assigned.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core
{
    /// <summary>
    /// 处理返回的数据
    /// </summary>
    public class IdListData
    {
        public string Id;
        public List<long> EntryIds;
        public List<object> entryObjs;//row object

        public IdListData()
        {
            EntryIds = new List<long>();
        }

        public IdListData(string key)
        {
            Id = key;
            EntryIds =new List<long>();
        }
    }
}
