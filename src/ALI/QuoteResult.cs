/*
 * Interprets replies to the quote queries. Each nullable property returns null when the reply text
 * is empty, so callers can tell "no reply" apart from a definite answer. The parameterless
 * constructor gives empty text, which makes all of them null and IsSuccess false.
 */
using System;
using System.Linq;
using Kingdee.BOS.JSON;
using Kingdee.BOS.Util;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 报价单返回结果
    /// </summary>
    public class QuoteResult : RequestResult
    {
        public QuoteResult(string responseText)
            : base(responseText)
        { }

        public QuoteResult()
            : base()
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
                    // A missing or non-positive isSuccess means the call failed.
                    int isSuccess = jsonData.GetInt("isSuccess");
                    return isSuccess > 0;
                }

                return false;
            }
        }

        /// <summary>
        /// 是否存在阿里询价单
        /// </summary>
        public bool? ExistQueryPriceBill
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

                // When the call did not succeed, the bill counts as existing unless the raw text
                // contains errorCode":704.
                return !ResponseText.Contains("errorCode\":704");
            }
        }

        /// <summary>
        /// 是否存在报价数据
        /// </summary>
        public bool? ExistQuoteData
        {
            get
            {
                if (!IsSuccessResponse)
                {
                    return null;
                }

                if (IsSuccess)
                {
                    // When the call succeeded, the data counts as present unless the text contains
                    // an empty quotationList literally as quotationList":[], so any spacing inside
                    // the brackets counts as data.
                    return !ResponseText.Contains("quotationList\":[]");
                }

                // A failed call never reports quote data.
                return false;
            }
        }

        /// <summary>
        /// 请求是否经过阿里授权过
        /// </summary>
        public bool? RequestHasAuthenticated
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

                // When the call did not succeed, the request counts as authenticated unless the
                // raw text contains errorCode":711.
                return !ResponseText.Contains("errorCode\":711");
            }
        }
    }
}
