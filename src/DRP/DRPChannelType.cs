/*
 * Form identifiers that a DRP channel can refer to.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public static class DRPChannelType
    {
        public const string ORG_Organizations = "ORG_Organizations";

        public const string BD_Department = "BD_Department";
    }
}
