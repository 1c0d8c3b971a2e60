/*
 * Holds a source bill's number, courier company code, waybill number, source id and form id for
 * writing a waybill back.
 */
namespace Kingdee.K3.SCM.Core.SAL
{
    public class ExpressNoWriteBackItem4GJ
    {
        public ExpressNoWriteBackItem4GJ()
        {
            // Seq defaults to 1; every other member keeps its type default until set.
            this.Seq = 1;
            
        }
        /// <summary>
        /// 源发货通知单单据编号
        /// </summary>
        public string OrderNum { get; set; }

        /// <summary>
        /// 源发货通知单物流公司
        /// </summary>
        public string KuaidiCom { get; set; }
        /// <summary>
        /// 源发货通知单物流单号
        /// </summary>
        public string KuaidiNum { get; set; }

        public long SrcId { get; set; }

        public string SrcFormId { get; set; }

        public int Seq { get; set; }

        /// <summary>
        /// 是否批量订阅回填
        /// </summary>
        public bool IsBatchFillToNo { get; set; }
    }
}
