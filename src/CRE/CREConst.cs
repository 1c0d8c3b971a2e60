/*
 * Holds two static string keys, one named as a cache region and one for all credit settings.
 */
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
namespace Kingdee.K3.SCM.Core.CRE
{
    public static class CREConst
    {
        public static string CREBillSetCacheRegion = "CREBillSet";

        public static string AllCreditSetting = "AllCreditSetting";
    }
}
