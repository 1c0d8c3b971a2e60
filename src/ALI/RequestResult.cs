/*
 * Base class for platform replies. It keeps the raw text and derives "got a reply" and a default
 * error tip from whether that text is non-empty.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里平台的返回结果
    /// </summary>
    public class RequestResult
    {
        /// <summary>
        /// this() first sets an empty string. A null argument still overwrites it with null, which
        /// IsSuccessResponse treats as no reply.
        /// </summary>
        public RequestResult(string responseText)
            : this()
        {
            ResponseText = responseText;
        }

        public RequestResult()
        {
            ResponseText = string.Empty;
        }

        /// <summary>
        /// 原始返回的JSON数据
        /// </summary>
        public string ResponseText;

        /// <summary>
        /// 判断是否能获取平台返回值得标识
        /// </summary>
        public bool IsSuccessResponse
        {
            get
            {
                // Null or empty text means the platform could not be reached or the call threw.
                return (ResponseText != null && ResponseText.Length > 0);
            }
        }

        /// <summary>
        /// 返回错误消息
        /// </summary>
        public virtual string ErrorMessage
        {
            get
            {
                // Non-empty text gives an empty message here. Subclasses decide any finer message.
                if (!IsSuccessResponse)
                {
                    return AliConst.TipFailToContactServer;
                }

                return string.Empty;
            }
        }
    }
}
