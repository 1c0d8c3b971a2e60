/*
 * Pairs a form id and a filter string with an ICreditRecalServicePlugIn instance; it has no
 * behavior.
 */
using Kingdee.BOS.Core.DynamicForm.Business;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class ReCalClass
    {
        public string FormId
        {
            get; set;
        }
        public string FFilter
        {
            get; set;
        }
        public ICreditRecalServicePlugIn ReCalClassObj
        {
            get; set;
        }
    }
}
