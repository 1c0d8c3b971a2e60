/*
 * Enumerations for the ALI area: A/B and A–Z status letters, HTTP verb, protocol names and
 * auto-login landing pages. Each member's integer value follows declaration order from zero.
 */
namespace Kingdee.K3.SCM.Core.ALI
{
    public enum AorBStatus
    {
        A,
        B
    }
    public enum DocumentStatus
    {
        A,
        B,
        C,
        D,
        Z
    }

    public enum HttpMethod
    {
        Post,
        Get
    }
    public enum Protocol
    {
        param2, json2, xml2, param, json, xml, http
    }



    /// <summary>
    /// 自动登录功能，跳转的目标地址
    /// </summary>
    public enum AutoLoginTargetUrl
    {
        BUYOFFER_MANAGEMENT, //买家报价管理
        BUY_OFFER_DETAIL,    //买家报价明细
        RECEIVE_QUOTATION_LIST,  //收到的报价列表
        SUPPLIER_MANAGEMENT, //供应商管理
    }

}
