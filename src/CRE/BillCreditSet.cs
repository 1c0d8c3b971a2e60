/*
 * Plain holder that pairs a bill form id with the names of a temporary table and of the entry-id,
 * pushed-flag, price and source-type fields; it has no behavior.
 */
namespace Kingdee.K3.SCM.Core.CRE
{
    public class BillCreditSet
    {
        public string BillFormId { get; set; }
        public string CreCreditDetailTable  { get; set; }//临时表名
        public string EntryIdKey    { get; set; } //单据体ID的字段名
        public string IsPushedKey   { get; set; }//下推关系的字段名
        public string PriceKey  { get; set; }//单价数量字段的字段名
        public string SrcTypeKey    { get; set; }//上游单据类型字段名
    }
}
