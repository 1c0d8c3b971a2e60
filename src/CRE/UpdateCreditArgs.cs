/*
 * Bundles what a credit update needs: ARBillInfo and AROtherBillInfo metadata, three temporary
 * table names, a default account system id, the system credit parameters, flags for which
 * dimension and object data exist, DimesionTableCount and the credit settings list. Every member
 * is a plain field or auto-property, so the list and parameter object start null and have to be
 * set by the caller.
 */
using System.Collections.Generic;
using Kingdee.BOS.Core.Metadata;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;

namespace Kingdee.K3.SCM.Core.CRE
{
    public class UpdateCreditArgs
    {
        public BusinessInfo ARBillInfo;
        public BusinessInfo AROtherBillInfo;

        public string creditARTmpTable { get; set; }
        public string creditArcheiveTmpTable { get; set; }
        public string dimensionTmpTable { get; set; }
        public long defaultAccountSystemId { get; set; }
        public CreditSystemParam CRESysParam { get; set; }
        public bool HaveMainDeptData { get; set; }
        public bool HaveMainSalerData { get; set; }
        public bool HaveMainSaleGroupData { get; set; }
        public bool HaveMaterialData { get; set; }
        public bool HaveObjectCustomerData { get; set; }
        public bool HaveObjectGroupCustomerData { get; set; }
        public bool HaveObjectDeptData { get; set; }
        public bool HaveObjectSalerData { get; set; }
        public bool HaveObjectOrgData { get; set; }
        public bool HaveObjectSaleGroupData { get; set; }
        public long DimesionTableCount { get; set; }
        public List<CreditSetting> ListCreditSetting { get; set; }
    }
}
