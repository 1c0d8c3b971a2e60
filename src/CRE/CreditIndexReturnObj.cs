/*
 * Plain result of credit index ids after a tree group change; the Dictionary property maps each
 * int key to exactly one int value, not to a collection.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditIndexReturnObj
    {
        //当前树分组变更后，当前授信单元格中间层授信指标ID
        public List<int> ListCreditIndexId { get; set; }
        //当前树分组变更后，当前授信单元格中间层授信指标父级ID
        public List<int> ListCreditIndexParentId { get; set; }

        //当前授信单元格中间层授信指标ID（string类型，用于相同ID判断）
        public List<string> ListAllCreditIndexId { get; set; }

        //授信指标父级ID对指标ID集合
        public Dictionary<int, int> Dictionary { get; set; }
    }
}
