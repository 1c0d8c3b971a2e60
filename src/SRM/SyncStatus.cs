/*
 * Three string codes, Initial, Process and Finish, each equal to its name.
 */
namespace Kingdee.K3.SCM.Core.SRM
{
    public  class SyncStatus
    {
        public const string Initial = "Initial";

        public const string Process = "Process";

        public const string Finish = "Finish";
    }
}
