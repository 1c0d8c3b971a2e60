/*
 * A settable record with no logic; ChangeDate is its only nullable value, so a version can carry
 * no change date, while the long ids default to 0.
 */
using System;

namespace Kingdee.K3.SCM.Common.BusinessEntity.Common
{
    /// <summary>
    /// 单据版本记录：变更生效时保存的单据版本及其JSON数据
    /// </summary>
    public class OrderVersion
    {
        public long OldFID { get; set; }

        public string FormId { get; set; }

        public string BillNo { get; set; }

        public string Version { get; set; }

        public long ChangerId { get; set; }

        public string ChangeReason { get; set; }

        public DateTime? ChangeDate { get; set; }

        public string ActiveStatus { get; set; }

        public string JsonData { get; set; }
    }
}
