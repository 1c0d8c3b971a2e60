/*
 * Groups a collection of intermediate result rows with a context and a clean date; it has no
 * behavior of its own.
 */
using System;
using Kingdee.BOS;
using Kingdee.BOS.Orm.DataEntity;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreditUseCleanMidResult
    {
        public DynamicObjectCollection clearMidresults
        {
            get; set;
        }
        public Context ctx
        {
            get; set;
        }
        public DateTime cleanDate
        {
            get; set;
        }
    }
}
