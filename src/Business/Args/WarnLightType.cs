/*
 * String codes for a warning light state, running from none through red, yellow and green.
 */
using Kingdee.K3.SCM.Core.Business.Args;

namespace Kingdee.K3.SCM.Core.Business.Args
{
    public static class WarnLightType
    {
        public const string None = "0";

        public const string Red = "1";

        public const string Yellow = "2";

        public const string Green = "3";
    }
}
