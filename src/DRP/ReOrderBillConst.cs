/*
 * Names the fields of the reorder bill on top of the shared set. Its head covers requesting and
 * supplying channel, stock org and org, and its entries cover approved, join, date, distribute and
 * purchase fields, alongside its entry entity. Several names redeclare DRPBaseConst members with
 * identical values, so reading them through either class gives the same string.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    /// <summary>
    /// 补货单常量
    /// </summary>
    public class ReOrderBillConst : DRPBaseConst
    {
        /// <summary>
        /// These are the entry entity names for this bill; NeedApplicationConst's BILLENTRY
        /// constants hold different values.
        /// </summary>
        public const string BILLENTRY_FIELDKEY = "FBillEntry";
        public const string BILLENTRY_ORM = "BillEntry";


        #region 表头
        #region 字段值
        /// <summary>
        /// These head names equal NeedApplicationConst's value for value, each with an _Id ORM
        /// form.
        /// </summary>
        public const string REQCHANNEL_FIELDKEY = "FReqChannelId";
        public const string REQCHANNEL_ORM = "ReqChannelId";
        public const string REQCHANNEL_DB = "FREQCHANNELID";
        public const string REQCHANNELID_ORM = "ReqChannelId_Id";


        public const string REQSTOCKORG_FIELDKEY = "FReqStockOrgId";
        public const string REQSTOCKORG_ORM = "ReqStockOrgId";
        public const string REQSTOCKORG_DB = "FREQSTOCKORGID";
        public const string REQSTOCKORGID_ORM = "ReqStockOrgId_Id";


        public const string REQORG_FIELDKEY = "FReqOrgId";
        public const string REQORG_ORM = "ReqOrgId";
        public const string REQORG_DB = "FREQORGID";
        public const string REQORGID_ORM = "ReqOrgId_Id";


        public const string SUPPLYCHANNEL_FIELDKEY = "FSupplyChannelId";
        public const string SUPPLYCHANNEL_ORM = "SupplyChannelId";
        public const string SUPPLYCHANNEL_DB = "FSUPPLYCHANNELID";
        public const string SUPPLYCHANNELID_ORM = "SupplyChannelId_Id";


        public const string SUPPLYSTOCKORG_FIELDKEY = "FSupplyStockOrgId";
        public const string SUPPLYSTOCKORG_ORM = "SupplyStockOrgId";
        public const string SUPPLYSTOCKORG_DB = "FSUPPLYSTOCKORGID";
        public const string SUPPLYSTOCKORGID_ORM = "SupplyStockOrgId_Id";


        public const string SUPPLYORG_FIELDKEY = "FSupplyOrgId";
        public const string SUPPLYORG_ORM = "SupplyOrgId";
        public const string SUPPLYORG_DB = "FSUPPLYORGID";
        public const string SUPPLYORGID_ORM = "SupplyOrgId_Id";
        #endregion
        #endregion

        #region 单据体
        #region 字段值

        /// <summary>
        /// Approved quantity, its base twin and the base join quantity hide the DRPBaseConst
        /// members of the same names with identical values. JOINQTY itself is not redeclared and
        /// comes from the base.
        /// </summary>
        public const string APPROVEDQTY_FIELDKEY = "FApprovedQty";
        public const string APPROVEDQTY_ORM = "ApprovedQty";
        public const string APPROVEDQTY_DB = "FAPPROVEDQTY";

        public const string BASEAPPROVEDQTY_FIELDKEY = "FBaseApprovedQty";
        public const string BASEAPPROVEDQTY_ORM = "BaseApprovedQty";
        public const string BASEAPPROVEDQTY_DB = "FBASEAPPROVEDQTY";

        public const string BASEJOINQTY_FIELDKEY = "FBaseJoinQty";
        public const string BASEJOINQTY_ORM = "BaseJoinQty";
        public const string BASEJOINQTY_DB = "FBASEJOINQTY";


        /// <summary>
        /// This bill's date is FAppDate with column FAPPDATE, unlike NeedApplicationConst, where
        /// APPDATE maps to FDate.
        /// </summary>
        public const string APPDATE_FIELDKEY = "FAppDate";
        public const string APPDATE_ORM = "AppDate";
        public const string APPDATE_DB = "FAPPDATE";


        /// <summary>
        /// The delivery date names match NeedApplicationConst's DELIVERYDATE constants, though here
        /// they sit in the entry region and there in the head.
        /// </summary>
        public const string DELIVERYDATE_FIELDKEY = "FDeliveryDate";
        public const string DELIVERYDATE_ORM = "DeliveryDate";
        public const string DELIVERYDATE_DB = "FDELIVERYDATE";


        /// <summary>
        /// Distribute and purchase quantities repeat NeedApplicationConst's values, each with a
        /// Base-prefixed twin.
        /// </summary>
        public const string DISTRIBUTEQTY_FIELDKEY = "FDistributeQty";
        public const string DISTRIBUTEQTY_ORM = "DistributeQty";
        public const string DISTRIBUTEQTY_DB = "FDISTRIBUTEQTY";

        public const string BASEDISTRIBUTEQTY_FIELDKEY = "FBaseDistributeQty";
        public const string BASEDISTRIBUTEQTY_ORM = "BaseDistributeQty";
        public const string BASEDISTRIBUTEQTY_DB = "FBASEDISTRIBUTEQTY";


        public const string PURCHASEQTY_FIELDKEY = "FPurchaseQty";
        public const string PURCHASEQTY_ORM = "PurchaseQty";
        public const string PURCHASEQTY_DB = "FPURCHASEQTY";

        public const string BASEPURCHASEQTY_FIELDKEY = "FBasePurchaseQty";
        public const string BASEPURCHASEQTY_ORM = "BasePurchaseQty";
        public const string BASEPURCHASEQTY_DB = "FBASEPURCHASEQTY";
        #endregion
        #endregion

    }
}
