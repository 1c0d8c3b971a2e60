/*
 * Bundles the inputs of one credit check: organization ids, object type and id, a date range,
 * which check items to run, context, department, source credit settings and archive data, plus the
 * GId, all-object and write-to-database switches. The constructor gives lstSrcSettings an empty
 * list, so callers can add settings without a null check. DictCheckItem and ArchivesDatas start
 * null and must be assigned before use.
 */
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreCheckParam
    {
        public bool isCheckAllObjectId = false;
        /// <summary>
        /// 组织Ids，多值以逗号隔开
        /// </summary>
        public string OrgIds { get; set; }

        public string ObjectType { get; set; }

        public long ObjectId { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public Dictionary<int, bool> DictCheckItem { get; set; }

        public Context ctx { get; set; }

        public long DeptId { get; set; }

        public List<CreditSetting> lstSrcSettings { get; set; }

        public DynamicObjectCollection ArchivesDatas { get; set; }

        public string GId;

        public bool IsWriteDatabase = false;

        public string AllObjectId { get; set; }

        public CreCheckParam() {
            this.lstSrcSettings = new List<CreditSetting>();
        }
    }
}
