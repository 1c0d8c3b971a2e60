/*
 * Builds the URL and HTTP settings for one platform API call. The constructor sets the method name
 * and address and seeds the query string with the three system parameters. BasePath joins address,
 * protocol, version, namespace and method. Path appends the escaped query string. HttpClient reads
 * Path to create the request and then calls BindToHttpRequest to apply the content type and
 * method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里平台的请求参数配置类
    /// </summary>
    public class RequestConfig
    {
        #region 完整连接字符串与所需的参数配置属性
        
        /// <summary>
        /// 连接的协议param/json
        /// </summary>
        public Protocol RequestProtocol = Protocol.param;

        /// <summary>
        /// 查询阿里的接口方法
        /// </summary>
        public string APIMethod = "";

        /// <summary>
        /// 返回的协议param或者json
        /// </summary>
        public Protocol ResponseProtocol = Protocol.param;

        /// <summary>
        /// http请求方式GET/POST
        /// </summary>
        public HttpMethod HttpMethod;

        /// <summary>
        /// 版本
        /// </summary>
        public int Version = 1;

        /// <summary>
        /// 阿里平台的API地址，固定值
        /// </summary>
        public string NameSpace = "com.kingdee.purchase.openapi";

        /// <summary>
        /// 字符集编码
        /// </summary>
        public string Encode = "UTF-8";

        /// <summary>
        /// 请求头正文格式
        /// </summary>
        public string ContentType = "application/x-www-form-urlencoded;charset=UTF-8";

        /// <summary>
        /// 平台地址
        /// </summary>
        public string Address = string.Empty;

        /// <summary>
        /// 基本地址
        /// </summary>
        public string BasePath
        {
            get
            {
                // For example, with address A, protocol param, version 1 and method
                // buyoffer.postBuyOffer, this gives A/param/1/{NameSpace}/buyoffer.postBuyOffer.
                // The enum and int are turned into text by string concatenation.
                return Address + "/" + RequestProtocol + "/" + Version + "/" + NameSpace + "/" + APIMethod;
            }
        }

        /// <summary>
        /// 完整的地址 
        /// </summary>
        public string Path
        {
            get
            {
                // With an empty QueryString the result equals BasePath, with no trailing '?'.
                StringBuilder builder = new StringBuilder();
                builder.Append(BasePath);
                int index = 0;
                foreach (KeyValuePair<string, string> p in QueryString)
                { 
                    // The first pair gets '?' and every later pair gets '&'. For example, {a:"1",
                    // b:"x y"} gives ?a=1&b=x%20y.
                    if(index==0)
                    {
                        builder.Append("?");
                        index++;
                    }else
                        builder.Append("&");

                    // Keys and values are percent-escaped, and a null value becomes an empty
                    // value, as in key=.
                    builder.Append(Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value ?? string.Empty)); 
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// 附加域
        /// </summary>
        public Dictionary<string, string> QueryString = new Dictionary<string, string>();

        /// <summary>
        /// 添加一个附加域
        /// </summary>
        public void AddParam(string key, string value)
        {
            // The first value for a key wins and later adds of the same key are ignored.
            // AutoLoginConfig.AddParam overwrites instead.
            if (!QueryString.ContainsKey(key))
            {
                QueryString.Add(key, value);
            }
        }

        #endregion

        #region 附加参数集合

        /// <summary>
        /// 企业Id
        /// </summary>
        public string Value_EnterpriseId
        {
            get
            {
                // Each of these accessors returns an empty string when its key was never added, as
                // happens with the two-argument constructor.
                if (QueryString.ContainsKey(AliConst.Key_EnterpriseId))
                {
                    return QueryString[AliConst.Key_EnterpriseId];
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 操作用户Id
        /// </summary>
        public string Value_UserId
        {
            get
            {
                if (QueryString.ContainsKey(AliConst.Key_UserId))
                {
                    return QueryString[AliConst.Key_UserId];
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 业务组织Id
        /// </summary>
        public string Value_OrgUnitId
        {
            get
            {
                if (QueryString.ContainsKey(AliConst.Key_OrgUnitId))
                {
                    return QueryString[AliConst.Key_OrgUnitId];
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// 自动登录转向
        /// </summary>
        public string Value_AutoLoginTargetUrlEnum
        {
            get
            {
                if (QueryString.ContainsKey(AliConst.Key_AutoLoginTargetUrlEnum))
                {
                    return QueryString[AliConst.Key_AutoLoginTargetUrlEnum];
                }

                return string.Empty;
            }
        }

        #endregion

        /// <summary>
        /// 标准构造函数
        /// </summary>
        public RequestConfig(string apiMethod, string address, RequestSystemParams systemParams)
        {
            // These two values feed BasePath.
            APIMethod = apiMethod;
            Address = address;

            // Because AddParam keeps the first value, these system values cannot be replaced by a
            // later AddParam with the same key.
            AddParam(AliConst.Key_EnterpriseId, systemParams.enterpriseid);
            AddParam(AliConst.Key_UserId, systemParams.userid);
            AddParam(AliConst.Key_OrgUnitId, systemParams.orgunitid);
        }

        /// <summary>
        /// 测试用的构造函数
        /// </summary>
        public RequestConfig(string apiMethod, string address)
        {
            // This overload carries no system parameters.
            APIMethod = apiMethod;
            // QueryString stays empty here, so Path equals BasePath and every Value_ accessor
            // returns an empty string.
            Address = address;
        }

        /// <summary>
        /// 更新请求参数结构体
        /// </summary>
        public void BindToHttpRequest(HttpWebRequest httpRequest)
        {
            // HttpMethod has no initializer, so callers must set it before the request is created.
            // Otherwise the enum's default value is used.
            httpRequest.ContentType = ContentType;
            httpRequest.Method = HttpMethod.ToString();
        }
    }
}
