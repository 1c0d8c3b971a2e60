/*
 * Wraps a single HttpWebRequest built from a RequestConfig. Nothing is sent until a response
 * member is read. Response, stream and reader are each created lazily on first use and then
 * cached, so StatusCode, StatusDescription and ResponseText all share one response. Dispose closes
 * only what was actually opened.
 */
using System;
using System.IO;
using System.Net;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 标准请求阿里平台的Http应用
    /// </summary>
    public class HttpClient : IDisposable
    {
        /// <summary>
        /// 内部使用的核心类
        /// </summary>
        private HttpWebRequest Request;

        /// <summary>
        /// 请求配置信息
        /// </summary>
        private RequestConfig Config;

        /// <summary>
        /// The URL, including the query string, comes from config.Path. BindToHttpRequest then sets
        /// the content type and the method. No request body is written.
        /// </summary>
        public HttpClient(RequestConfig config)
        {
            Request = WebRequest.Create(config.Path) as HttpWebRequest;
            Config = config;
            Config.BindToHttpRequest(Request);
        }

        /// <summary>
        /// Cached response. It stays null until the first access of Response.
        /// </summary>
        private HttpWebResponse response;

        /// <summary>
        /// 返回的响应
        /// </summary>
        private HttpWebResponse Response
        {
            get
            {
                if (response == null)
                {
                    // GetResponse sends the request here. A non-success HTTP status or a network
                    // failure surfaces as an exception from this call.
                    response = Request.GetResponse() as HttpWebResponse;
                }

                return response;
            }
        }

        private Stream responseStream = null;

        private Stream ResponseStream
        {
            get
            {
                if (responseStream == null)
                {
                    // Getting the stream forces the response, so the request is sent if it has not
                    // been sent already.
                    responseStream = Response.GetResponseStream();
                }

                return responseStream;
            }
        }

        private StreamReader responseStreamReader = null;

        private StreamReader ResponseStreamReader
        {
            get
            {
                if (responseStreamReader == null)
                {
                    // The reader wraps the cached stream, so every reader call consumes the same
                    // body.
                    responseStreamReader = new StreamReader(ResponseStream);
                }

                return responseStreamReader;
            }
        }

        #region 服务器返回值

        /// <summary>
        /// 返回的状态描述
        /// </summary>
        public string StatusDescription
        {
            get
            {
                return Response.StatusDescription;
            }
        }

        /// <summary>
        /// 返回的状态
        /// </summary>
        public HttpStatusCode StatusCode
        {
            get
            {
                return Response.StatusCode;
            }
        }


        /// <summary>
        /// 正文内容
        /// </summary>
        public string ResponseText
        {
            get
            {
                // ReadToEnd consumes the stream, so a second read returns an empty string. Read
                // this property once and keep the text.
                return ResponseStreamReader.ReadToEnd();
            }
        }

        #endregion

        /// <summary>
        /// Closes the reader, and with it the stream, and the response, where they were opened.
        /// </summary>
        public void Dispose()
        {
            // Disposing the reader also closes the underlying stream. The null checks let Dispose
            // run even when no request was ever sent.
            responseStreamReader?.Dispose();
            response?.Close();
        }
    }
}
