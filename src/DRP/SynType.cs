/*
 * Integer codes that separate base-data sync (1) from business-data sync (2).
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public static class SynType
    {
        public const int BaseDataSyn = 1;

        public const int BusinessDataSyn = 2;
    }
}
