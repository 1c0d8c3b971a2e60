namespace Kingdee.K3.SCM.Core.KDBigData
{
    /// <summary>
    /// 调用大数据服务API常量
    /// </summary>
    public class APIConst
    {
        /// <summary>
        /// 获取企业列表
        /// </summary>
        public const string CompanyQueryUrl = @"http://a.bizdata.example/api/company/list.action";

        /// <summary>
        /// 获取企业详情
        /// </summary>
        public const string CompanyDetailQueryUrl = @"http://a.bizdata.example/api/company/get.action";

        /// <summary>
        /// 获取企业诉讼详情
        /// </summary>
        public const string CompanyCourtQueryUrl = @"http://a.bizdata.example/api/company/court.action";

        /// <summary>
        /// 电话二要素核验
        /// </summary>
        public const string PhoneCheckUrl = @"https://api.bizdata.example/dataapi/telecom/telCheck";

        /// <summary>
        /// 银行账户核验
        /// </summary>
        public const string BankCheckUrl = @"https://api.bizdata.example/dataapi/name/bank";

        /// <summary>
        /// 身份证信息核验
        /// </summary>
        public const string IDCardCheckUrl = @"https://api.bizdata.example/dataapi/name/idcard";

        /// <summary>
        /// 企业三要素核验
        /// </summary>
        public const string CompanyCheckUrl = @"https://api.bizdata.example/dataapi/company/check";

        /// <summary>
        /// 获取名片识别
        /// </summary>
        public const string ScanBizCardUrl = @"https://api.bizdata.example/dataapi/bizcard/scan";

        /// <summary>
        /// 获取命中推荐列表
        /// </summary>
        public const string GetRecommendListUrl = @"http://a.bizdata.example/api/list.action";

        /// <summary>
        /// 获取推荐链接
        /// </summary>
        public const string GetRecommendLinkUrl = @"http://a.bizdata.example/api/get.action";

        /// <summary>
        /// APIClientId
        /// </summary>
        public const string APIClientId =@"YOUR_CLIENT_ID";

        /// <summary>
        /// APISecret
        /// </summary>
        public const string APISecret = @"YOUR_API_SECRET";
    }
}
