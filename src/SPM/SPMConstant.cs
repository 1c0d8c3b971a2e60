/*
 * String codes for promotion matching, grouped as matching action, promotion bill type, matching
 * mode, gift upper limit, gift type and judgement mode. The values are short digit strings
 * compared as text, and the same digit carries a different meaning in each group.
 */
using System.Runtime.ConstrainedExecution;

namespace Kingdee.K3.SCM.Core.SPM
{
    public class SPMConstant
    {
        /// <summary>
        /// 促销匹配方式参数
        /// </summary>
        public const string MATCHSERVICETYPE_MATCH = "1";
        public const string MATCHSERVICETYPE_AUTO = "2";
        public const string MATCHSERVICETYPE_CANCEL = "0";
        public const string MATCHSERVICETYPE_VIEWDETAIL = "3";
        /// <summary>
        /// 促销单类型
        /// </summary>
        public const string MATCHTYPE_GENERARY = "0";
        public const string MATCHTYPE_FREE = "1";
        public const string MATCHTYPE_UNFREE = "2";
        public const string MATCHTYPE_RPRETURNGOODS = "3";
        public const string MATCHTYPE_UNMATCH = "";

        /// <summary>
        /// 促销匹配方式
        /// </summary>
        public const string MATCHPARAMS_AUTO = "2";
        /// <summary>
        /// These codes reuse digits 0 to 2 from the MATCHSERVICETYPE group with other meanings, so
        /// compare a value only against constants of its own group.
        /// </summary>
        public const string MATCHPARAMS_SEMIAUTO = "1";
        public const string MATCHPARAMS_HANDMATCH = "0";

        /// <summary>
        /// 赠送上限
        /// </summary>
        public const string PRESENTLIMIT_ALL = "1";
        public const string PRESENTLIMIT_LIMIT = "2";
        public const string PRESENTLIMIT_OVERFUL_ALL = "3";
        public const string PRESENTLIMIT_OVERFUL_LIMIT = "4";

        /// <summary>
        /// 赠品类型
        /// </summary>
        public const string PRESENTTYPE_FREE = "1";
        public const string PRESENTTYPE_NOFREE = "2";

        //判断模式
        public const string JUDGEMENTMODEL_CX = "1";
        public const string JUDGEMENTMODEL_BX = "2";

    }
}
