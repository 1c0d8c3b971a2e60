/*
 * Result of a credit check that starts as passed, with empty maps of error bill numbers and dates
 * keyed by string and an empty detail list, so callers can add entries without null checks.
 */
using System;
using System.Collections.Generic;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class CreCheckResult
    {
        public Dictionary<string, DateTime> DictErrorBillDate { get; set; }

        public Dictionary<string, List<string>> DictErrorBillNo { get; set; }

        public bool IsPass { get; set; }

        public List<CRECheckResultDetail> ResultDetailData { get; set; }

        public CreCheckResult()
        {
            this.IsPass = true;
            this.DictErrorBillNo = new Dictionary<string, List<string>>();
            this.DictErrorBillDate = new Dictionary<string, DateTime>();
            this.ResultDetailData = new List<CRECheckResultDetail>();
        }
    }
}
