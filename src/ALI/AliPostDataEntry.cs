/*
 * Carries one bill entry that may be published to 1688 as a price inquiry, with its material,
 * quantity, buyer contact and the bill and entry statuses. CanPublish combines the status, publish
 * state, contact, quantity and permission checks into one answer. Tip turns failing checks into
 * the AliConst messages, so changes to one of the two usually need a matching change in the other.
 * HasPublish and QtyIsDecimal are derived from QueryPriceBillId and Qty.
 */
using Kingdee.BOS.Log;
using System;
using System.Linq;
using System.Text;

namespace Kingdee.K3.SCM.Core.ALI
{
    public class AliPostDataEntry
    {
        // 采购组织ID
        public long PurchaseOrgId;

        // 物料ID
        public long MaterialId;

        // 物料编码
        public string MaterialNumber;

        // 物料名称
        public string MaterialName;

        // 物料规格
        public string MaterialSpec;

        // 单位ID
        public long UnitId;

        // 单位名称
        public string UnitName;

        // 精度
        public int Precision;

        // 数量
        public decimal Qty;

        // 要料日期
        public DateTime ArrivalDate;

        // 采购员ID
        public long ContactId;

        // 采购联系人（姓名）
        public string ContactName;

        // 采购联系人（电话）
        public string ContactPhone;

        // 采购发布人ID
        public long PublishUserId;

        // 采购发布人（姓名）
        public string PublishUserName;

        // 分录ID
        public long EntryId;

        // 行号
        public int Seq;

        // 源单号
        public string SourceBillNumber;

        // 询价单ID
        public long QueryPriceBillId;

        // 是否选中，也可理解为是否提交
        public bool IsSelect;

        // 发布结果
        public QueryPriceResult Result;

        // 是否允许发布：单据审核状态，审核通过后才能发布
        public DocumentStatus DocumentStatus;

        // 是否允许发布：单据是否已经作废
        public AorBStatus CancelStatus;

        // 是否允许发布：单据是否已经关闭
        public AorBStatus CloseStatus;

        // 是否允许发布：分录是否已经关闭
        public AorBStatus EntryCloseStatus;

        // 是否允许发布：分录是否已经终止
        public AorBStatus EntryTerminateStatus;

        /// <summary>
        /// 是否允许发布
        /// </summary>
        public bool CanPublish
        {
            get
            {
                // All conditions must hold. Example: DocumentStatus C, every AorBStatus at A,
                // QueryPriceBillId 0, ContactId 5 with name and phone set, Qty 4.00 and
                // HasPermission true can publish; change Qty to 4.5 and QtyIsDecimal makes the
                // result false.
                return
                DocumentStatus == DocumentStatus.C &&
                CloseStatus == AorBStatus.A &&
                CancelStatus == AorBStatus.A &&
                EntryCloseStatus == AorBStatus.A &&
                EntryTerminateStatus == AorBStatus.A &&
                !HasPublish &&
                ContactId > 0 &&
                !string.IsNullOrEmpty(ContactName) &&
                !string.IsNullOrEmpty(ContactPhone) &&
                !QtyIsDecimal &&
                HasPermission;
            }
        }

        // 是否已经发布
        public bool HasPublish
        {
            get
            {
                // Any non-zero QueryPriceBillId, negative ones included, counts as already
                // published; zero means no inquiry bill is linked.
                return 0 != QueryPriceBillId;
            }
        }

        // 是否数量存在小数
        public bool QtyIsDecimal
        {
            get
            {
                // Works on the decimal's text, which keeps the trailing zeros from its scale:
                // 12.00 prints as "12.00" and still counts as a whole number.
                string qty = Qty.ToString();
                if (!qty.Contains("."))
                {
                    return false;
                }

                // 小数点之后是否存在非零数字
                int len = qty.Length;
                // Scans only the digits after the point: 12.050 returns true at the 5, while
                // 12.000 reaches the end and returns false.
                int pos = qty.IndexOf('.');
                for (int i = pos + 1; i < len; ++i)
                {
                    if ('0' != qty[i]) { return true; }
                }

                return false;
            }
        }

        // 组合出来的提示
        public string Tip
        {
            get
            {
                // Messages are appended in a fixed order, bill status first, then entry status,
                // publish state, contact, quantity and permission; an entry that passes all of
                // these checks gets an empty string.
                StringBuilder sb = new StringBuilder();

                if (DocumentStatus != DocumentStatus.C)
                {
                    sb.Append(AliConst.TipFailBillNotAudit);
                }

                if (CancelStatus != AorBStatus.A)
                {
                    sb.Append(AliConst.TipFailBillCancel);
                }

                if (CloseStatus != AorBStatus.A)
                {
                    sb.Append(AliConst.TipFailBillClose);
                }

                if (EntryCloseStatus != AorBStatus.A)
                {
                    sb.Append(AliConst.TipFailEntryClose);
                }

                if (EntryTerminateStatus != AorBStatus.A)
                {
                    sb.Append(AliConst.TipFailEntryTerminate);
                }

                if (HasPublish)
                {
                    sb.Append(AliConst.TipFailEntryHasPublish);
                }

                if (string.IsNullOrEmpty(ContactName))
                {
                    sb.Append(AliConst.TipFailEntryContactIsNullOrEmpty);
                }

                if (string.IsNullOrEmpty(ContactPhone))
                {
                    sb.Append(AliConst.TipFailContactPhoneIsNullOrEmpty);
                }

                if (QtyIsDecimal)
                {
                    sb.Append(AliConst.TipFailEntryQtyIsDecimal);
                }

                if (!HasPermission)
                {
                    sb.Append(AliConst.TipHasNoPermissionPublish);
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Both flags start as true, so an entry is blocked only when a caller clears them; of the
        /// two, only HasPermission is read by CanPublish and Tip.
        /// </summary>
        public bool SystemParamIsUseful = true;
        public bool HasPermission = true;
    }
}
