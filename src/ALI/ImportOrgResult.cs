/*
 * Interprets the JSON reply of the organization-import call. It parses ResponseText again on each
 * property access.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.Util;
using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 单据采购组织映射返回结果请求结果
    /// </summary>
    public class ImportOrgResult : RequestResult
    {
        public ImportOrgResult(string responseText)
            : base(responseText)
        { }

        /// <summary>
        /// 是否通信成功
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                // The isSuccess flag is read only when some text came back. An empty reply counts
                // as failure without any parsing.
                if (IsSuccessResponse)
                {
                    JSONObject jsonData = StringUtils.ToJSONObject(ResponseText);
                    // Any value above 0 counts as success.
                    int isSuccess = jsonData.GetInt("isSuccess");
                    return isSuccess > 0;
                }

                return false;
            }
        }
        
        /// <summary>
        /// 是否重新导入，就是已经导入过的组织
        /// </summary>
        public bool IsRepeatImport
        {
            get
            {
                if (IsSuccess)
                {
                    JSONObject jsonData = StringUtils.ToJSONObject(ResponseText);
                    
                    // The first value in the data object decides the result. For example, data
                    // {"k":0} returns true and {"k":5} returns false.
                    Dictionary<string, object> data = jsonData["data"] as Dictionary<string, object>;

                    return Convert.ToInt32(data.Values.First()) == 0;
                }

                return false;
            }
        }
    }
}
