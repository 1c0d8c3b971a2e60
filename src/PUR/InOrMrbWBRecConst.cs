/*
 * Two negative integer codes that tell records with Aux apart from records without it.
 */
namespace Kingdee.K3.SCM.Core.PUR
{
    public static class InOrMrbWBRecConst
    {
        public const int EtypeRecNoAux = -1;
        public const int EtypeRecHasAux = -2;
    }
}
