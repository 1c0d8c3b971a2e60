/*
 * Interprets the JSON reply from publishing an inquiry bill. IsSuccessResponse tells an empty
 * reply apart from one with text. IsSuccess reads the isSuccess flag. ResponseBillId pulls the
 * created id from the data object. DetailMessage turns these checks into one user tip, consulting
 * two error-code substring tests when the reply has text but did not succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 询价单发布返回请求结果
    /// </summary>
    public class QueryPriceResult : RequestResult
    {
        /// <summary>
        /// 通过返回数据构造对象
        /// </summary>
        /// <param name="responseText">请求返回的数据数据</param>
        public QueryPriceResult(string responseText)
            : base(responseText)
        { }

        /// <summary>
        /// 是否通信成功
        /// </summary>
        public bool IsSuccess
        {
            get
            {
                if (IsSuccessResponse)
                {
                    JSONObject jsonData = StringUtils.ToJSONObject(ResponseText);
                    // A missing or zero isSuccess yields false.
                    int isSuccess = jsonData.GetInt("isSuccess");
                    return isSuccess > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// 回传的询价单Id
        /// </summary>
        public long ResponseBillId
        {
            get
            {
                if (IsSuccess)
                {
                    JSONObject jsonData = StringUtils.ToJSONObject(ResponseText);

                    // The id is the first value of the data object. For example, data {"id":9001}
                    // gives 9001.
                    Dictionary<string, object> data = jsonData["data"] as Dictionary<string, object>;

                    return Convert.ToInt64(data.Values.First());
                }

                // Zero marks a failed or empty reply, not a valid id.
                return 0;
            }
        }

        /// <summary>
        /// 询购组织是否没有同步
        /// </summary>
        public bool? IsOrgNotUpload
        {
            get
            {
                // Null means no text came back, so neither true nor false can be decided.
                if (!IsSuccessResponse)
                {
                    return null;
                }

                if (IsSuccess)
                {
                    return true;
                }

                // This is a plain substring test on the raw text, so it relies on the exact
                // characters errorCode":606 appearing with no space.
                return ResponseText.Contains("errorCode\":606");
            }
        }

        /// <summary>
        /// 企业是否未授权
        /// </summary>
        public bool? IsOrgNotAuthorize
        {
            get
            {
                if (!IsSuccessResponse)
                {
                    return null;
                }

                if (IsSuccess)
                {
                    return true;
                }

                // This is the same kind of raw substring test, for errorCode":718.
                return ResponseText.Contains("errorCode\":718");
            }
        }

        /// <summary>
        /// 详细的请求结果错误信息
        /// </summary>
        public string DetailMessage
        {
            get
            {
                // Order matters here. Success comes first, then the authorization check before the
                // upload check, so a reply matching both codes shows the authorization tip.
                if (IsSuccess)
                {
                    return AliConst.TipPublishSuccess;
                }
                else if (IsSuccessResponse)
                {
                    if (IsOrgNotAuthorize == true)
                    {
                        return AliConst.TipOrgNotAuthorize;
                    }

                    if (IsOrgNotUpload == true)
                    {
                        return AliConst.TipOrgNotUpload;
                    }
                }
                
                // This is reached for an empty reply, which gives the base class's contact-failure
                // tip, or for unmatched errors, which give an empty string.
                return ErrorMessage;
            }
        }
    }
}
