/*
 * A data holder of fifteen string auto-properties with no behaviour: every key starts null, and
 * nothing checks that a key names a real field or entity, so unset keys reach whoever reads them
 * as null.
 */
namespace Kingdee.K3.SCM.Common.BusinessEntity.Credit
{
    /// <summary>
    /// 信用设置：参与信用计算的单据及其各字段标识
    /// </summary>
    public class CreditSetting
    {
        public string BillFormId { get; set; }

        public string EntryEntityKey { get; set; }

        public string BillTypeIdFieldKey { get; set; }

        public string DateFieldKey { get; set; }

        public string SaleOrgIdFieldKey { get; set; }

        public string CustIdFieldKey { get; set; }

        public string CustItemIdFieldKey { get; set; }

        public string DeptIdFieldKey { get; set; }

        public string SalerIdFieldKey { get; set; }

        public string SaleGroupIdFieldKey { get; set; }

        public string CurrencyIdFieldKey { get; set; }

        public string BaseUnitQtyFieldKey { get; set; }

        public string SrcTypeFieldKey { get; set; }

        public string AmountFieldKey { get; set; }

        public string MaterialIdFieldKey { get; set; }
    }
}
