/*
 * Holds the enterprise id and platform address and reports whether both are usable for the
 * integration.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里平台使用的系统参数的存储模型
    /// </summary>
    public class AliIntegrationSystemParams
    {
        public string EnterpriseId = string.Empty;

        public string PlatformAddress = string.Empty;

        /// <summary>
        /// 判断阿里对接是否有效
        /// </summary>
        public bool IsEffective
        {
            get
            {
                long enterprise = 0;
                // True only when EnterpriseId is non-empty and parses as a long, and
                // PlatformAddress is non-empty. For example, "123" with any address gives true,
                // while "abc" gives false.
                return (EnterpriseId!=null && EnterpriseId.Length>0 && long.TryParse(EnterpriseId, out enterprise)) && 
                    (PlatformAddress != null && PlatformAddress.Length > 0);
            }
        }
    }
}
