/*
 * Names the fields of the channel need application bill on top of the shared set. These cover its
 * entry entity and a head with requesting and supplying channel, stock org and org, dates, stock,
 * customer, supplier, close and handling status. The entry quantities for stock, distribution and
 * purchase come in entered and Base-prefixed pairs. Read through this class, any name from
 * DRPBaseConst is also available, and APPDATE and BILLENTRY resolve to this bill's values, which
 * differ from ReOrderBillConst's.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
	/// <summary>
	/// 渠道需求申请单常量定义
	/// </summary>
	public class NeedApplicationConst : DRPBaseConst
	{
		/// <summary>
		/// These are the entry entity's form key and ORM name; ReOrderBillConst uses different
		/// values under the same constant names.
		/// </summary>
		public const string BILLENTRY_FIELDKEY = "FNeedAppEntry";

		public const string BILLENTRY_ORM = "NeedAppEntry";

		#region 单据头

		#region 字段定义


		/// <summary>
		/// The six requesting and supplying names below match ReOrderBillConst's header names value
		/// for value.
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


		/// <summary>
		/// The application date maps to the generic FDate field, while ReOrderBillConst.APPDATE
		/// points to FAppDate.
		/// </summary>
		public const string APPDATE_FIELDKEY = "FDate";
		public const string APPDATE_ORM = "Date";
		public const string APPDATE_DB = "FDATE";


		public const string DELIVERYDATE_FIELDKEY = "FDeliveryDate";
		public const string DELIVERYDATE_ORM = "DeliveryDate";
		public const string DELIVERYDATE_DB = "FDELIVERYDATE";


		/// <summary>
		/// Stock org, stock, requesting customer and supplier have no _Id ORM variant here, unlike
		/// the channel and org fields above.
		/// </summary>
		public const string STOCKORG_FIELDKEY = "FStockOrgId";
		public const string STOCKORG_ORM = "StockOrgId";
		public const string STOCKORG_DB = "FSTOCKORGID";


		public const string STOCK_FIELDKEY = "FStockId";
		public const string STOCK_ORM = "StockId";
		public const string STOCK_DB = "FSTOCKID";


		public const string REQCUST_FIELDKEY = "FReqCustId";
		public const string REQCUST_ORM = "ReqCustId";
		public const string REQCUST_DB = "FREQCUSTID";

		public const string SUPPLIER_FIELDKEY = "FSupplierId";
		public const string SUPPLIER_ORM = "SupplierId";
		public const string SUPPLIER_DB = "FSUPPLIERID";


		public const string MRPCLOSESTATUS_FIELDKEY = "FMrpCloseStatus";
		public const string MRPCLOSESTATUS_ORM = "MrpCloseStatus";
		public const string MRPCLOSESTATUS_DB = "FMRPCLOSESTATUS";


		/// <summary>
		/// The handler and the handling org carry _Id ORM forms; handle status and handle date do
		/// not.
		/// </summary>
		public const string HANDLER_FIELDKEY = "FHandlerId";
		public const string HANDLER_ORM = "HandlerId";
		public const string HANDLER_DB = "FHANDLERID";
		public const string HANDLERID_ORM = "HandlerId_Id";

		public const string HANDLESTATUS_FIELDKEY = "FHandleStatus";
		public const string HANDLESTATUS_ORM = "HandleStatus";
		public const string HANDLESTATUS_DB = "FHANDLESTATUS";

		public const string HANDLEDATE_FIELDKEY = "FHandleDate";
		public const string HANDLEDATE_ORM = "HandleDate";
		public const string HANDLEDATE_DB = "FHANDLEDATE";


		public const string HANDLEORG_FIELDKEY = "FHandleOrgId";
		public const string HANDLEORG_ORM = "HandleOrgId";
		public const string HANDLEORG_DB = "FHANDLEORGID";
		public const string HANDLEORGID_ORM = "HandleOrgId_Id";


		/// <summary>
		/// These hold the same values as MaterialExtendConst's reorder mode names.
		/// </summary>
		public const string REORDERMODE_FIELDKEY = "FReOrderModeId";
		public const string REORDERMODE_ORM = "ReOrderModeId";
		public const string REORDERMODE_DB = "FREORDERMODEID";
		public const string REORDERMODEID_ORM = "ReOrderModeId_Id";

		#endregion

		#endregion

		#region 单据体
		/// <summary>
		/// ORDERQTY_ORM redeclares the base value OrderQty unchanged and adds the form key and
		/// column that the base lacks.
		/// </summary>
		public const string ORDERQTY_FIELDKEY = "FOrderQty";
		public const string ORDERQTY_ORM = "OrderQty";
		public const string ORDERQTY_DB = "FORDERQTY";

		public const string BASEORDERQTY_FIELDKEY = "FBaseOrderQty";
		public const string BASEORDERQTY_ORM = "BaseOrderQty";
		public const string BASEORDERQTY_DB = "FBASEORDERQTY";


		/// <summary>
		/// Stock, distribute and purchase quantities each have a Base-prefixed twin with the same
		/// three-name pattern. ReOrderBillConst declares the distribute and purchase pairs with the
		/// same values but has no stock pair.
		/// </summary>
		public const string STOCKQTY_FIELDKEY = "FStockQty";
		public const string STOCKQTY_ORM = "StockQty";
		public const string STOCKQTY_DB = "FSTOCKQTY";

		public const string BASESTOCKQTY_FIELDKEY = "FBaseStockQty";
		public const string BASESTOCKQTY_ORM = "BaseStockQty";
		public const string BASESTOCKQTY_DB = "FBASESTOCKQTY";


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


		/// <summary>
		/// The entry note column is FNOTE, not FENTRYNOTE, so it cannot be derived from the form
		/// key.
		/// </summary>
		public const string ENTRYNOTE_FIELDKEY = "FEntryNote";
		public const string ENTRYNOTE_ORM = "EntryNote";
		public const string ENTRYNOTE_DB = "FNOTE";
		#endregion

	}
}
