/*
 * Posts form-encoded parameters to a URL and returns the reply as a JObject. PostRequestByDict
 * chains ParseParameter, PostRequest and ParseResult, and turns any exception into an object
 * carrying response_error and message instead of throwing. The other helpers read code and msg
 * from such a reply and swap in a localized text for a known code.
 */
using Kingdee.BOS.Resource;
using Kingdee.BOS.Log;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Kingdee.K3.SCM.Core.KDBigData
{
    /// <summary>
    ///  通用http请求辅助类
    /// </summary>
    public class KDRequestHelper
    {
        /// <summary>
        /// 服务器Http交互
        /// </summary>
        /// <param name="url"></param>
        /// <param name="parms"></param>
        /// <returns></returns>
        public static JObject PostRequestByDict(string url, Dictionary<string, string> parms)
        {
            try
            {
                string content = ParseParameter(parms);

                string result = PostRequest(url, content);

                JObject job = ParseResult(result);

                return job;
            }
            catch (Exception ex)
            {
                // Network failures, HTTP error statuses raised by GetResponse and JSON parse
                // errors all end up here: the caller gets response_error set to the string "1"
                // plus the exception message, and the error is also logged under SCM.
                JObject job = new JObject();
                job["response_error"] = "1";
                job["message"] = ex.Message;
                Logger.Error("SCM", ex.Message, ex);
                return job;
            }
        }

        public static string PostRequest(string url, string content)
        {
            byte[] data = Encoding.UTF8.GetBytes(content);
            HttpWebRequest req = WebRequest.Create(url) as HttpWebRequest;
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded";
            // Timeout is in milliseconds, so 600000 allows up to ten minutes for the request.
            req.Timeout = 600000;
            // ContentLength must be the UTF-8 byte count rather than the character count, because
            // the body is written from the encoded bytes.
            req.ContentLength = data.Length;
            using (Stream stream = req.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
                stream.Close();
            }
            using (Stream ReceiveStream = req.GetResponse().GetResponseStream())
            {
                using (StreamReader sr = new StreamReader(ReceiveStream))
                {
                    return sr.ReadToEnd();
                }
            }
        }

        public static string ParseParameter(Dictionary<string, string> dctParm)
        {
            string strResult = "";

            foreach (string strKey in dctParm.Keys)
            {
                // Only values are URL-encoded and keys go in as given. Example: {a: "x y", b: "1"}
                // becomes a=x+y&b=1, in the dictionary's enumeration order; an empty dictionary
                // gives an empty string.
                string strValue = HttpUtility.UrlEncode(dctParm[strKey]);
                string strParam = string.Format("{0}={1}", strKey, strValue);

                if (strResult == "")
                {
                    strResult = strParam;
                }
                else
                {
                    strResult = string.Format("{0}&{1}", strResult, strParam);
                }
            }

            return strResult;
        }

        public static JObject ParseResult(string parameter)
        {
            // A reply that contains response_error: anywhere is treated as a plain-text error
            // instead of JSON; any other reply must be a JSON object, or JObject.Parse throws and
            // PostRequestByDict catches the exception.
            int nErrorIndex = parameter.IndexOf("response_error:");

            if (nErrorIndex >= 0)
            {
                string strErorMessage = parameter.Substring(16, parameter.Length - 17);

                JObject jobject = new JObject();
                jobject["response_error"] = 1;
                jobject["message"] = strErorMessage;

                return jobject;
            }

            JObject result = JObject.Parse(parameter);
            // Successful replies are tagged with response_error 0, so callers can test one field
            // for both outcomes.
            result["response_error"] = 0;

            return result;
        }

        /// <summary>
        /// 获取调用返回结果的错误代码（code）
        /// </summary>
        public static string GetResultCode(JObject result)
        {
            string code = Convert.ToString(result["code"]);
            return code;
        }

        /// <summary>
        ///获取调用返回结果的错误信息（msg）
        /// </summary>
        public static string GetResultMessage(JObject result)
        {
            string msg = Convert.ToString(result["msg"]);

            return msg;
        }

        /// <summary>
        /// 返回错误信息，已知错误代码返回对应提示
        /// </summary>
        /// <returns></returns>
        public static string GetResultCodeMessage(JObject result)
        {
            string code = GetResultCode(result);
            string msg = GetResultMessage(result);
            // Only code 1002 gets a localized text; every other code keeps the server's msg.
            switch (code)
            {
                case "1002":
                    msg = ResManager.LoadKDString("未找到该企业信息,请确认企业名称、工商登记号、税务登记号等信息是否正确。", "004080000024736", SubSystemType.SCM);
                    break;
            }
            return msg;
        }
    }
}
