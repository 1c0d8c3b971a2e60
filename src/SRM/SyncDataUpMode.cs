/*
 * Two string codes, Increase and All, each equal to its own name.
 */
namespace Kingdee.K3.SCM.Core.SRM
{
    public class SyncDataUpMode
    {

        public const string Increase = "Increase";

        public const string All = "All";

    }
}
