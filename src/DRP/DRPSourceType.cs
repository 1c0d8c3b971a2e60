/*
 * Form identifiers for DRP source bills; three of the names hold the same string, so they compare
 * equal.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public static class DRPSourceType
    {
        public const string DRP_NeedApplication = "DRP_NeedApplication";

        public const string DRP_NeedApplication1 = "DRP_NeedApplication";

        public const string DRP_NeedApplication2 = "DRP_NeedApplication";

        public const string PUR_Requisition = "PUR_Requisition";
    }
}
