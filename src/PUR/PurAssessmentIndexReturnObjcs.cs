/*
 * Holds two integer id lists, a string id list and an integer-to-integer dictionary as settable
 * properties; it has no logic.
 */
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.PUR
{
    public class PurAssessmentIndexReturnObjcs
    {

        public List<int> ListPurAssIndexId { get; set; }

        public List<int> ListPurAssIndexParentId { get; set; }

        public List<string> ListAllPurAssIndexId { get; set; }

        public Dictionary<int, int> Dictionary { get; set; }

    }
}
