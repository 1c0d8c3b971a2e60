/*
 * Logs, under the "PUR" category, how many seconds have passed since the previous call with the
 * same key. The time of the last call for each key is kept in a dictionary held by the instance,
 * so calls only share timing when they go through the same PurLogUtil object.
 */
using Kingdee.BOS;
using Kingdee.BOS.Log;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.PUR
{
    public class PurLogUtil
    {
        private Dictionary<string, DateTime> LastExpandTimeDic = new Dictionary<string, DateTime>();
        /// <summary>
        /// 记录两次调用消逝的时间
        /// </summary>
        public void LogExpendTime(Context ctx, string key, string info)
        {
            DateTime dtNow = DateTime.Now;
            // The MaxValue default is never earlier than now, so the first call for a key logs 0
            // seconds and only records its time.
            DateTime dtLast = DateTime.MaxValue;
            if (LastExpandTimeDic.ContainsKey(key))
            {
                dtLast = LastExpandTimeDic[key];
            }
            double totalSeconds = 0;
            if (dtLast <= dtNow)
            {
                var timeSpan = dtNow - dtLast;
                totalSeconds = timeSpan.TotalSeconds;
            }
            LastExpandTimeDic[key] = dtNow;
            Kingdee.BOS.Log.Logger.Info("PUR", ctx.UserName + " - " + info + " : " + totalSeconds);
        }
    }
}
