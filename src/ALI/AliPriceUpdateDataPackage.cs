/*
 * Indexes price-update entries by demand-bill entry id and offers a count and a lookup that
 * returns null instead of throwing.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里更新价格数据包
    /// </summary>
    public class AliPriceUpdateDataPackage
    {
        #region 公共属性

        /// <summary>
        /// 数据项的集合
        /// </summary>
        public Dictionary<long, AliPriceUpdataDataEntry> DataEntrys = new Dictionary<long, AliPriceUpdataDataEntry>();

        /// <summary>
        /// 数据项的数量
        /// </summary>
        public int DataCount
        {
            get
            {
                // DataEntrys is a public field that callers can set to null, so the count falls
                // back to 0.
                if (DataEntrys != null)
                {
                    return DataEntrys.Count;
                }
                return 0;
            }
        }

        #endregion

        #region 主要方法

        /// <summary>
        /// 查找数据项
        /// </summary>
        /// <param name="id">需求订单单据体内码</param>
        /// <returns>阿里更新价格数据项</returns>
        public AliPriceUpdataDataEntry FindEntry(long id)
        {
            // An unknown id returns null, so callers must null-check the result.
            if (DataEntrys.ContainsKey(id))
            {
                return DataEntrys[id];
            }

            return null;
        }

        #endregion
    }
}
