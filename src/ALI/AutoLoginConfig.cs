using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 请求自动登录阿里平台的参数设置
    /// </summary>
    public class AutoLoginConfig
    {
        /// <summary>
        /// Target and the three system parameters are copied into Params at construction, and each
        /// becomes a hidden form field in the auto-login page, which posts to the platform address.
        /// </summary>
        public AutoLoginConfig(AutoLoginTargetUrl target, string address, RequestSystemParams systemParams)
        {
            Target = target;
            Address = address;
            SysParams = systemParams;

            // The enum's name is sent, not its numeric value.
            AddParam(AliConst.Key_AutoLoginTargetUrlEnum, target.ToString());
            AddParam(AliConst.Key_EnterpriseId, systemParams.enterpriseid);
            AddParam(AliConst.Key_UserId, systemParams.userid);
            AddParam(AliConst.Key_OrgUnitId, systemParams.orgunitid);
        }

        /// <summary>
        /// 目标转向的页面枚举
        /// </summary>
        public AutoLoginTargetUrl Target;

        /// <summary>
        /// 平台地址
        /// </summary>
        public string Address = string.Empty;

        /// <summary>
        /// 当前请求的系统参数
        /// </summary>
        public RequestSystemParams SysParams;

        /// <summary>
        /// 配置参数集合
        /// </summary>
        public Dictionary<string, string> Params = new Dictionary<string, string>();

        /// <summary>
        /// 标准格式下的追加一个配置参数
        /// </summary>
        public void AddParam(string key, string value)
        {
            // Unlike RequestConfig.AddParam, a repeated key overwrites the earlier value here.
            if (Params.ContainsKey(key))
            {
                Params[key] = value;
            }
            else 
            { 
                Params.Add(key, value); 
            }
        }
    }
}
