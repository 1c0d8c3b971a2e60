/*
 * Gathers the field keys and localized message texts that the 1688 purchase-integration classes
 * share, plus two helpers that map stored status codes onto DocumentStatus and AorBStatus. Each
 * message is a static readonly field filled through ResManager.LoadKDString when the class is
 * first used, so the text is resolved once per process and reused after that. The entry classes in
 * this namespace read these fields; AliPostDataEntry.Tip, for example, appends the per-entry
 * failure texts in a fixed order to explain why a row cannot be published.
 */
using Kingdee.BOS.Orm.DataEntity;
using System;
using Kingdee.BOS.Util;
using Kingdee.BOS.Resource;

namespace Kingdee.K3.SCM.Core.ALI
{
    /// <summary>
    /// 爱采购常量
    /// </summary>
    public class AliConst
    {
        // 企业ID字段Key
        public static readonly string Key_EnterpriseId = "enterpriseid";

        // 用户ID字段Key
        public static readonly string Key_UserId = "userid";

        // 组织ID字段Key
        public static readonly string Key_OrgUnitId = "orgunitid";

        // 自动登录后跳转的路径字段Key
        public static readonly string Key_AutoLoginTargetUrlEnum = "targetUrlEnum";

        public static readonly string TipSuccessCanPublish = ResManager.LoadKDString("可以发布;", "004080000014126", SubSystemType.SCM);

        /// <summary>
        /// The Tip texts that end in a semicolon are built to be chained: AliPostDataEntry.Tip
        /// appends one per failed check, so a row that is both unaudited and closed reads
        /// 单据未审核;单据已关闭; with no separator added by the caller.
        /// </summary>
        public static readonly string TipFailBillNotAudit = ResManager.LoadKDString("单据未审核;", "004080000014127", SubSystemType.SCM);

        public static readonly string TipFailBillClose = ResManager.LoadKDString("单据已关闭;", "004080000014128", SubSystemType.SCM);

        public static readonly string TipFailBillCancel = ResManager.LoadKDString("单据已作废;", "004080000014129", SubSystemType.SCM);

        public static readonly string TipFailEntryClose = ResManager.LoadKDString("分录已关闭;", "004080000014130", SubSystemType.SCM);

        public static readonly string TipFailEntryTerminate = ResManager.LoadKDString("分录已终止;", "004080000014131", SubSystemType.SCM);

        public static readonly string TipFailEntryHasPublish = ResManager.LoadKDString("已发布，不能重复发布;", "004080000014132", SubSystemType.SCM);

        public static readonly string TipFailEntryContactIsNullOrEmpty = ResManager.LoadKDString("分录采购员为空;", "004080000014133", SubSystemType.SCM);

        public static readonly string TipFailContactPhoneIsNullOrEmpty = ResManager.LoadKDString("分录采购员的联系方式为空;", "004080000014134", SubSystemType.SCM);

        /// <summary>
        /// AliPostDataEntry.QtyIsDecimal drives this text; a quantity such as 2.50 counts as
        /// decimal, while 3.000 does not, because only non-zero digits after the point matter.
        /// </summary>
        public static readonly string TipFailEntryQtyIsDecimal = ResManager.LoadKDString("1688询价单数量不可为小数，请切换申请单单位将数量转换为整数;", "004080000014135", SubSystemType.SCM);

        public static readonly string TipFailToContactServer = ResManager.LoadKDString("发送数据失败，请检查1688集成配置和网络设置;", "004080000014136", SubSystemType.SCM);

        public static readonly string TipOrgNotUpload = ResManager.LoadKDString("组织未上传", "004080000014137", SubSystemType.SCM);

        public static readonly string TipOrgNotAuthorize = ResManager.LoadKDString("组织未授权", "004080000014138", SubSystemType.SCM);

        public static readonly string TipPublishSuccess = ResManager.LoadKDString("发布成功", "004080000014139", SubSystemType.SCM);

        public static readonly string TipPublishFail = ResManager.LoadKDString("发布失败", "004080000014140", SubSystemType.SCM);

        /// <summary>
        /// TipSetAliSysParam and TipSetEnterpriseId both send the user to the 1688 tab of the
        /// purchase system parameters; TipPurSysParam holds that parameter page's name on its own.
        /// </summary>
        public static readonly string TipSetAliSysParam = ResManager.LoadKDString("无效的1688集成参数，请在采购管理系统参数【1688集成】页签中设置正确的1688集成参数,设置请点击【采购管理系统参数】", "004080000014141", SubSystemType.SCM);

        public static readonly string TipSetEnterpriseId = ResManager.LoadKDString("请在采购管理系统参数【1688集成】页签中设置金蝶采购电商云企业ID,设置请点击【采购管理系统参数】", "004080000014142", SubSystemType.SCM);

        public static readonly string TipPurSysParam = ResManager.LoadKDString("采购管理系统参数", "004080000014143", SubSystemType.SCM);

        /// <summary>
        /// Composite format string: its single {0} slot takes the organization's name, so it must
        /// go through string.Format before it is shown.
        /// </summary>
        public static readonly string TipOrgAliSystemIsNoUseful = ResManager.LoadKDString("组织【{0}】1688集成系统参数无效", "004080000014144", SubSystemType.SCM);

        public static readonly string TipNoSelectData = ResManager.LoadKDString("没有选择任何数据，请先选择数据！", "004080000014145", SubSystemType.SCM);

        public static readonly string TipNoCanPublishData = ResManager.LoadKDString("没有允许发布数据", "004080000014146", SubSystemType.SCM);

        public static readonly string TipCanPublish = ResManager.LoadKDString("可以发布", "004080000014147", SubSystemType.SCM);

        public static readonly string TipCanNotPublish = ResManager.LoadKDString("不可发布", "004080000014148", SubSystemType.SCM);

        public static readonly string TipCanNotPublishRepeat = ResManager.LoadKDString("不可重新发布", "004080000014149", SubSystemType.SCM);

        /// <summary>
        /// Yes and No are localized display words, not booleans, so compare them only as text.
        /// </summary>
        public static readonly string Yes = ResManager.LoadKDString("是", "004080000014150", SubSystemType.SCM);

        public static readonly string No = ResManager.LoadKDString("否", "004080000014151", SubSystemType.SCM);

        public static readonly string ImportSuccess = ResManager.LoadKDString("导出成功", "004080000014152", SubSystemType.SCM);

        public static readonly string ImportFail = ResManager.LoadKDString("导出失败，请检查网络与该组织1688集成配置", "004080000014153", SubSystemType.SCM);

        public static readonly string ImportCanNotRepeat = ResManager.LoadKDString("无需重复导出", "004080000014154", SubSystemType.SCM);

        public static readonly string TipRequestHasNotAuthenticated = ResManager.LoadKDString("请求未经用户认证！", "004080000014155", SubSystemType.SCM);

        /// <summary>
        /// The OperationName texts name operations, and the Operation fail texts that follow end
        /// with an exclamation mark instead of a semicolon, so they are whole sentences rather than
        /// fragments for chaining.
        /// </summary>
        public static readonly string OperationNamePublishQueryPrice = ResManager.LoadKDString("发布询价", "004080000014156", SubSystemType.SCM);

        public static readonly string OperationNameQueryPrice = ResManager.LoadKDString("询价查询", "004080000014157", SubSystemType.SCM);

        public static readonly string OperationFaileNotAudit = ResManager.LoadKDString("单据未审核，不能进行此操作！", "004080000014158", SubSystemType.SCM);

        public static readonly string OperationFailClose = ResManager.LoadKDString("单据已关闭，不能进行此操作！", "004080000014159", SubSystemType.SCM);

        public static readonly string OperationFailCacel = ResManager.LoadKDString("单据已作废，不能进行此操作！", "004080000014160", SubSystemType.SCM);

        public static readonly string TipPublishConfirm = ResManager.LoadKDString("请注意，发布后不能反审核，是否确认发布？", "004080000014161", SubSystemType.SCM);

        public static readonly string TipHasNoPermissionPublish = ResManager.LoadKDString("没有发布权限;", "004080000014162", SubSystemType.SCM);

        public static readonly string TipSupplierCanNotEmpty = ResManager.LoadKDString("供应商不能为空", "004080000014163", SubSystemType.SCM);

        public static readonly string PublishQuerySubject = ResManager.LoadKDString("采购询价", "004015000014164", SubSystemType.SCM);

        public static readonly string AddSupplier = ResManager.LoadKDString("添加供应商", "004015000014165", SubSystemType.SCM);

        public static readonly string ViewDetail = ResManager.LoadKDString("查看报价详情", "004015000014166", SubSystemType.SCM);

        public static readonly string TipNoAddSupplierPermission = ResManager.LoadKDString("没有供应商新增权限，请联系系统管理员!", "004015000014167", SubSystemType.SCM);

        public static readonly string TipNoAddOrderPermission = ResManager.LoadKDString("没有采购订单新增权限，请联系系统管理员!", "004015000014168", SubSystemType.SCM);

        public static readonly string TipNoReqToOrderConvertRule = ResManager.LoadKDString("采购申请单到采购订单转换规则不存在或者没有指定默认转换规则！", "004080000014174", SubSystemType.SCM);

        public static readonly string GenerateOrderZero = ResManager.LoadKDString("可下单数量为0;", "004015000014671", SubSystemType.SCM);

        /// <summary>
        /// 单据状态转换成对应枚举值
        /// </summary>
        /// <param name="o">单据状态</param>
        /// <returns></returns>
        public static DocumentStatus ConvertToDocumentStatus(object o)
        {
            // Convert.ToString turns null into an empty string, so a null argument reaches the
            // default below instead of throwing.
            string s = Convert.ToString(o);
            switch (s)
            {
                // The match is exact and case-sensitive: "C" maps to DocumentStatus.C, but "c", "
                // C" or any other text falls through.
                case "A": return DocumentStatus.A;
                case "B": return DocumentStatus.B;
                case "C": return DocumentStatus.C;
                case "D": return DocumentStatus.D;
                case "Z": return DocumentStatus.Z;
            }
            // Every unmatched input, including null and the empty string, yields DocumentStatus.C,
            // which is the one value AliPostDataEntry.CanPublish accepts, so after conversion an
            // unknown code cannot be told apart from C.
            return DocumentStatus.C;
        }

        public static AorBStatus ConvertToAorBStatus(object o)
        {
            // Same approach as ConvertToDocumentStatus: the object is rendered with
            // Convert.ToString and matched exactly against "A" and "B".
            string s = Convert.ToString(o);
            switch (s)
            {
                case "A": return AorBStatus.A;
                case "B": return AorBStatus.B;
            }
            // Anything else, null included, becomes AorBStatus.A, the value that the publish
            // checks in AliPostDataEntry treat as passing.
            return AorBStatus.A;
        }
    }
}
