namespace Kingdee.K3.SCM.Core.KDBigData
{
    /// <summary>
    /// 获取智能数据产品许可请求
    /// /dataapi/ids/k3cloud/license/info
    /// </summary>
    public class IntelligenceDataLicenseRequest
    {
        /// <summary>
        /// This path is relative and is appended to a service base address.
        /// </summary>
        public const string PATH_SEGMENT = @"/ids/k3cloud/license/info";

        /// <summary>
        /// 授权token
        /// </summary>
        public string userToken { get; set; }

        /// <summary>
        /// K3Cloud服务器URL
        /// </summary>
        public string serverUrl { get; set; }

        /// <summary>
        /// 要查询的AppId列表，多个用逗号分隔, 比如:1001,1002,1003
        /// </summary>
        public string appIds { get; set; }

        /// <summary>
        /// The query defaults to the single app id "1004" (intelligent sale forecast). Assign
        /// appIds afterwards to query others, as a comma-separated list.
        /// </summary>
        public IntelligenceDataLicenseRequest()
        {
            appIds = string.Format("{0}", AppIdType.AppIdIntellSaleForecast);
        }
    }

   

    /// <summary>
    /// 许可AppID列表
    /// </summary>
    public class AppIdType
    {
        /// <summary>
        /// The ids are static fields, not constants. They are read at run time, so code that uses
        /// them sees any reassignment.
        /// </summary>
        public AppIdType() { }

        /// <summary>
        /// 门店销售预测
        /// </summary>
        public static string AppIdStoreSaleForecast = "1002";

        /// <summary>
        /// 采购智能采购预测
        /// </summary>
        public static string AppIdIntellAcqForecast = "1003";

        /// <summary>
        /// 供应链--智能销售预测
        /// </summary>
        public static string AppIdIntellSaleForecast = "1004";

        /// <summary>
        /// 大客户价值
        /// </summary>
        public static string AppIdCustomerValue = "1005";

        /// <summary>
        /// 订单评估及风险预警
        /// </summary>
        public static string AppIdOrderRiskForewarning = "1006";

        /// <summary>
        /// 产品价值管理
        /// </summary>
        public static string AppIdProductValueManage = "1008";
    }
}
