/*
 * Single-character codes for the interval unit of an automatic sync setting.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public static class AutoSynSettingIntervalUnit
    {
        public const char Minute = 'F';

        public const char Hour = 'H';

        public const char Day = 'D';

        public const char Week = 'W';

        public const char Month = 'M';
    }
}
