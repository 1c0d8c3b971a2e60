/*
 * Entry points for calling the platform. The three request methods each build an HttpClient from a
 * RequestConfig, read the reply body once, and wrap it in a typed result. Any exception during
 * that read becomes a result with empty text, which the result classes report as "no reply".
 * GetAutoLoginWebContent does no HTTP itself. It returns an HTML page whose form posts the
 * auto-login parameters to the platform when the page loads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里平台请求的应用接口
    /// </summary>
    public class RequestManagement
    {
        #region 发布询价请求

        /// <summary>
        /// 获取发布询价请求的返回值
        /// </summary>
        /// <param name="config">请求的配置项</param>
        /// <returns>请求结果</returns>
        public static QueryPriceResult PostQueryPrice(RequestConfig config)
        {
            using HttpClient httpClient = new HttpClient(config);
            // The request is actually sent inside ResponseText, so a failed send or a non-success
            // status is caught here.
            try
            {
                // The using declaration disposes the client when the method returns, after the
                // body has been read into the result.
                return new QueryPriceResult(httpClient.ResponseText);
            }
            catch (Exception)
            {
                // An empty text makes IsSuccessResponse false, and DetailMessage then falls back
                // to the base contact-failure tip.
                return new QueryPriceResult(string.Empty);
            }
        }

        #endregion

        #region 单据采购组织映射请求

        /// <summary>
        /// 获取单据采购组织映射请求的返回值
        /// </summary>
        /// <param name="config">请求的配置项</param>
        /// <returns>请求结果</returns>
        public static ImportOrgResult PostImportOrg(RequestConfig config)
        {
            using HttpClient httpClient = new HttpClient(config);
            // As in PostQueryPrice, reading ResponseText triggers the request, and a failure
            // yields an empty-text result.
            try
            {
                return new ImportOrgResult(httpClient.ResponseText);
            }
            catch (Exception)
            {
                // With empty text, IsSuccess and IsRepeatImport both return false.
                return new ImportOrgResult(string.Empty);
            }
        }

        #endregion

        #region 报价单明细单请求
        /// <summary>
        /// 获取报价单明细单请求的返回值
        /// </summary>
        /// <param name="config">请求的配置项</param>
        /// <returns>请求结果</returns>
        public static QuoteResult GetQuoteData(RequestConfig config)
        {
            using HttpClient httpClient = new HttpClient(config);
            // As in the other methods, reading ResponseText triggers the request, and a failure
            // yields an empty-text result.
            try
            {
                return new QuoteResult(httpClient.ResponseText);
            }
            catch (Exception)
            {
                // Empty text makes every nullable property of QuoteResult return null.
                return new QuoteResult(string.Empty);
            }
        }

        #endregion
        
        #region 请求自动登录阿里平台请求

        // html 太长,就用stringbuilder了
        /// <summary>
        /// 获取自动登录请求返回的HTML内容，准备由IIS或者客户端自动POST
        /// </summary>
        /// <param name="config">请求的配置项</param>
        /// <returns>请求结果</returns>
        public static string GetAutoLoginWebContent(AutoLoginConfig config)
        {
            StringBuilder sb = new StringBuilder();
            // The onload handler submits the form as soon as the page loads in the browser.
            sb.Append(@"<html>
                        <script>
                        function submitForm(){
                            document.getElementById('formId').submit();
                        }
                        </script>
                        <body onload='submitForm();'>");

            // The form action is the auto-login method on the configured platform address.
            sb.AppendFormat("<form id='formId' method='post' action='{0}'>", new RequestConfig(AliOpenAPI.AutoLogin, config.Address, config.SysParams).BasePath);
            // The action uses BasePath only, without a query string, so the parameters travel only
            // as the hidden form fields below.
            sb.AppendLine();
            // With no parameters the form still posts, just with no fields.
            if (config.Params != null && config.Params.Count > 0)
            {
                foreach (KeyValuePair<string, string> param in config.Params)
                {
                    // Each Params entry becomes one hidden input. AutoLoginConfig fills Params
                    // with the target page and the three system parameters.
                    sb.AppendFormat("<input type='hidden' name='{0}' value='{1}' />", param.Key, param.Value);
                    sb.AppendLine();
                }
            }

            // This closes the form, body and html opened above.
            sb.AppendLine(@"
                    </form>
                    </body>
                    </html>
                    ");

            return sb.ToString();
        }
        /// <summary>
        /// 获取自动登录请求返回的HTML内容，准备由IIS或者客户端自动POST
        /// </summary>
        /// <returns>返回请求网络地址，测试用的</returns>
        /// <param name="method">返回请求网络地址的方法post/get</param>
        public static string GetTestAutoLogin(HttpMethod method)
        {
            // Builds the same self-submitting page but with no fields and a fixed external action,
            // using the given HTTP method.
            StringBuilder sb = new StringBuilder();
            sb.Append(@"<html>
                        <script>
                        function submitForm(){
                            document.getElementById('formId').submit();
                        }
                        </script>
                        <body onload='submitForm();'>");
            // method.ToString() supplies the form method attribute.
            sb.AppendFormat("<form id='formId' method='{0}' action='{1}'>", method.ToString(), @"http://www.baidu.com");
            sb.AppendLine();
            sb.AppendLine(@"
                    </form>
                    </body>
                    </html>
                    ");

            // The page has no hidden fields.
            return sb.ToString();
        }

        #endregion
    }
}
