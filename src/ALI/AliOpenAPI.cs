using Kingdee.BOS.JSON;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 阿里开放平台接口API方法名
    /// </summary>
    public class AliOpenAPI
    {
        /// <summary>
        /// Members are static method names joined onto the request path by RequestConfig.BasePath;
        /// the instance itself carries no state.
        /// </summary>
        public AliOpenAPI()
        { }

        /// <summary>
        /// 单据采购组织映射
        /// </summary>
        public static string ImportOrg = "company.postCompanyOrg";


        /// <summary>
        /// 发布询价单
        /// </summary>
        public static string PublishQueryPrice = "buyoffer.postBuyOffer";

        /// <summary>
        /// 通过需求单Id获取询价单集合
        /// </summary>
        public static string GetQueryPriceListByPrId = "buyoffer.getBuyOfferListByPrId";

        /// <summary>
        /// 通过询价单Id获取询价单（不含协议）集合
        /// </summary>
        public static string GetQueryPriceListByQpId = "buyoffer.getBuyOfferInfoById";

        /// <summary>
        /// 撤销阿里平台的询价单
        /// </summary>
        public static string CloseQueryPrice = "buyoffer.closeBuyOffer";


        /// <summary>
        /// http检索阿里平台上的报价单头列表
        /// </summary>
        public static string GetQuoteListByQueryPriceId = "quotation.getQuotationListByBuyOffId";

        /// <summary>
        /// http检索阿里平台上的报价单详细单
        /// </summary>
        public static string GetQuoteBillByQuoteId = "quotation.getQuotationInfoById";

        /// <summary>
        /// 请求自动登录接口的方法名
        /// </summary>
        public static string AutoLogin = "autologin";
    }
}
