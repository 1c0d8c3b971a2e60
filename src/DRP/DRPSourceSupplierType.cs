/*
 * Form identifiers accepted as a DRP source supplier.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public static class DRPSourceSupplierType
    {
        public const string ORG_Organizations = "ORG_Organizations";

        public const string DRP_Channel = "DRP_Channel";
    }
}
