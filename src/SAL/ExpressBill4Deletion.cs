/*
 * Identifies one express waybill to remove by its number, its logistics company id, the owning
 * bill id and that bill's form id. The constants list four sales form ids and four trace table
 * names with matching suffixes.
 */
namespace Kingdee.K3.SCM.Core.SAL
{
    /// <summary>
    /// 待删除的快递单信息
    /// </summary>
    public class ExpressBill4Deletion
    {
        public const string FormId_SaleOrder = "SAL_SaleOrder";
        public const string FormId_DeliveryNotice = "SAL_DELIVERYNOTICE";
        public const string FormId_OutStock = "SAL_OUTSTOCK";
        public const string FormId_ReturnStock = "SAL_RETURNSTOCK";
        public const string LogisticTable_SaleOrder = "T_SAL_ORDERTRACE";
        public const string LogisticTable_DeliveryNotice = "T_SAL_DELIVERYNOTICETRACE";
        public const string LogisticTable_OutStock = "T_SAL_OUTSTOCKTRACE";
        public const string LogisticTable_ReturnStock = "T_SAL_RETURNSTOCKTRACE";

        /// <summary>
        /// 快递单号
        /// </summary>
        public string ExpressNo { get; set; }

        /// <summary>
        /// 物流公司
        /// </summary>
        public long LogisticComId { get; set; }

        /// <summary>
        /// 单据内码
        /// </summary>
        public long BillId { get; set; }

        /// <summary>
        /// 单据标识
        /// </summary>
        public string FormId { get; set; }

        /// <summary>
        /// Stores the four values as given. The parameterless constructor leaves the strings null
        /// and the ids zero, for filling through setters.
        /// </summary>
        public ExpressBill4Deletion(string expressNo, long logisticComId, long billId, string formId)
        {
            this.ExpressNo = expressNo;
            this.LogisticComId = logisticComId;
            this.BillId = billId;
            this.FormId = formId;
        }

        public ExpressBill4Deletion()
        {

        }
    }
}
