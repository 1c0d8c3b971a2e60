/*
 * Carries a material id and its material-group id for credit checks.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditMaterialInfo
    {
        /// <summary>
        /// 物料内码
        /// </summary>
        public long MaterialId
        {
            get;
            set;
        }

        /// <summary>
        /// 物料分组内码
        /// </summary>
        public long MaterialGroup
        {
            get;
            set;
        }
    }
}
