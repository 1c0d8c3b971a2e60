/*
 * Holds the string names shared by DRP bills, grouped into head, entry and channel fields; the
 * derived constant classes inherit them, so a caller can read any of them through a derived class
 * name. Most fields come as a set: a _FIELDKEY form key starting with F, an _ORM property name, an
 * uppercase _DB column name and, for some, a second ORM name ending in _Id. The values are const,
 * so C# copies them into each calling assembly at compile time, and a changed value only takes
 * effect where callers are rebuilt.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
	/// <summary>
	/// DRP单据公共常量定义
	/// </summary>
	public class DRPBaseConst
	{
		#region 单据头

		/// <summary>
		/// The id has only an ORM name and a column name; there is no form key constant for it.
		/// </summary>
		public const string ID_ORM = "Id";
		public const string ID_DB = "FID";

		public const string NUMBER_FIELDKEY = "FNumber";
		public const string NUMBER_ORM = "Number";
		public const string NUMBER_DB = "FNUMBER";

		/// <summary>
		/// BFLowId keeps its capital L in the form key and ORM name, so copy it exactly instead of
		/// recasing the column name.
		/// </summary>
		public const string BFLOW_FIELDKEY = "FBFLowId";
		public const string BFLOW_ORM = "BFLowId";
		public const string BFLOW_DB = "FBFLOWID";
		public const string BFLOWID_ORM = "BFLowId_Id";

		public const string SOURCEBILLNO_FIELDKEY = "FSourceBillNo";
		public const string SOURCEBILLNO_ORM = "SourceBillNo";
		public const string SOURCEBILLNO_DB = "FSOURCEBILLNO";

		public const string SOURCEBILLTYPE_FIELDKEY = "FSourceBillType";
		public const string SOURCEBILLTYPE_ORM = "SourceBillType";
		public const string SOURCEBILLTYPE_DB = "FSOURCEBILLTYPE";

		/// <summary>
		/// The bill head has a form key and an ORM name but no column name.
		/// </summary>
		public const string BILLHEAD_FIELDKEY = "FBillHead";
		public const string BILLHEAD_ORM = "BillHead";

		public const string BILLNO_FIELDKEY = "FBillNo";
		public const string BILLNO_ORM = "BillNo";
		public const string BILLNO_DB = "FBILLNO";

		public const string BILLTYPE_FIELDKEY = "FBillTypeID";
		/// <summary>
		/// Unlike the other ORM names here, the bill type property keeps the leading F and the ID
		/// casing of its form key, so it cannot be derived by dropping the prefix.
		/// </summary>
		public const string BILLTYPE_ORM = "FBillTypeID";
		public const string BILLTYPE_DB = "FBILLTYPEID";
		public const string BILLTYPEID_ORM = "FBillTypeID_Id";

		public const string ISINCLUDEDTAX_FIELDKEY = "FIsIncludedTax";
		public const string ISINCLUDEDTAX_ORM = "IsIncludedTax";
		public const string ISINCLUDEDTAX_DB = "FISINCLUDEDTAX";

		#endregion

		#region 单据体

		public const string SEQ_ORM = "Seq";
		public const string SEQ_DB = "FSEQ";

		public const string MATERIAL_FIELDKEY = "FMaterialId";
		public const string MATERIAL_ORM = "MaterialId";
		public const string MATERIAL_DB = "FMATERIALID";
		public const string MATERIALID_ORM = "MaterialId_Id";
		/// <summary>
		/// Material stock and material sale have only an ORM form, with no form key or column.
		/// </summary>
		public const string MATERIALSTOCK_ORM = "MaterialStock";
		public const string MATERIALSALE_ORM = "MaterialSale";

		/// <summary>
		/// ORDERQTY_ORM has no form key or column here; NeedApplicationConst redeclares it with the
		/// same value and adds its own key and column.
		/// </summary>
		public const string ORDERQTY_ORM = "OrderQty";

		public const string UNIT_FIELDKEY = "FUnitId";
		public const string UNIT_ORM = "UnitId";
		public const string UNIT_DB = "FUNITID";
		public const string UNITID_ORM = "UnitId_Id";

		public const string BASEUNIT_FIELDKEY = "FBaseUnitId";
		public const string BASEUNIT_ORM = "BaseUnitId";
		public const string BASEUNIT_DB = "FBASEUNITID";
		public const string BASEUNITID_ORM = "BaseUnitId_Id";

		public const string PRICEUNIT_FIELDKEY = "FPriceUnitId";
		public const string PRICEUNIT_ORM = "PriceUnitId";
		public const string PRICEUNIT_DB = "FPRICEUNITID";
		public const string PRICEUNITID_ORM = "PriceUnitId_Id";

		public const string AUXPROP_FIELDKEY = "FAuxPropId";
		public const string AUXPROP_ORM = "AuxPropId";
		public const string AUXPROP_DB = "FAUXPROPID";
		public const string AUXPROPID_ORM = "AuxPropId_Id";

		public const string PRICELIST_FIELDKEY = "FPriceListId";
		public const string PRICELIST_ORM = "PriceListId";
		public const string PRICELIST_DB = "FPRICELISTID";
		public const string PRICELISTID_ORM = "PriceListId_Id";

		public const string SETTLECURR_FIELDKEY = "FSettleCurrId";
		public const string SETTLECURR_ORM = "SettleCurrId";
		public const string SETTLECURR_DB = "FSETTLECURRID";
		public const string SETTLECURRID_ORM = "SettleCurrId_Id";

		public const string TAXPRICE_FIELDKEY = "FTaxPrice";
		public const string TAXPRICE_ORM = "TaxPrice";
		public const string TAXPRICE_DB = "FTAXPRICE";

		public const string PRICE_FIELDKEY = "FPrice";
		public const string PRICE_ORM = "Price";
		public const string PRICE_DB = "FPRICE";

		public const string QTY_FIELDKEY = "FQty";
		public const string QTY_ORM = "Qty";
		public const string QTY_DB = "FQTY";

		public const string BASEUNITQTY_FIELDKEY = "FBaseUnitQty";
		public const string BASEUNITQTY_ORM = "BaseUnitQty";
		public const string BASEUNITQTY_DB = "FBASEUNITQTY";

		public const string APPROVEDQTY_FIELDKEY = "FApprovedQty";
		public const string APPROVEDQTY_ORM = "ApprovedQty";
		public const string APPROVEDQTY_DB = "FAPPROVEDQTY";

		public const string BASEAPPROVEDQTY_FIELDKEY = "FBaseApprovedQty";
		public const string BASEAPPROVEDQTY_ORM = "BaseApprovedQty";
		public const string BASEAPPROVEDQTY_DB = "FBASEAPPROVEDQTY";

		public const string JOINQTY_FIELDKEY = "FJoinQty";
		public const string JOINQTY_ORM = "JoinQty";
		public const string JOINQTY_DB = "FJOINQTY";

		public const string BASEJOINQTY_FIELDKEY = "FBaseJoinQty";
		public const string BASEJOINQTY_ORM = "BaseJoinQty";
		public const string BASEJOINQTY_DB = "FBASEJOINQTY";

		public const string AMOUNT_FIELDKEY = "FAmount";
		public const string AMOUNT_ORM = "Amount";
		public const string AMOUNT_DB = "FAMOUNT";

		/// <summary>
		/// The tax amount breaks the usual pattern: the form key and ORM name say EntryTaxAmount
		/// while the column is FTAXAMOUNT, so the column cannot be built by uppercasing the key.
		/// </summary>
		public const string TAXAMOUNT_FIELDKEY = "FEntryTaxAmount";
		public const string TAXAMOUNT_ORM = "EntryTaxAmount";
		public const string TAXAMOUNT_DB = "FTAXAMOUNT";

		public const string ALLAMOUNT_FIELDKEY = "FAllAmount";
		public const string ALLAMOUNT_ORM = "AllAmount";
		public const string ALLAMOUNT_DB = "FALLAMOUNT";

		public const string DISCOUNT_FIELDKEY = "FDiscount";
		public const string DISCOUNT_ORM = "Discount";
		public const string DISCOUNT_DB = "FDISCOUNT";

		public const string TAXNETPRICE_FIELDKEY = "FTaxNetPrice";
		public const string TAXNETPRICE_ORM = "TaxNetPrice";
		public const string TAXNETPRICE_DB = "FTAXNETPRICE";

		#endregion

		#region 渠道

		/// <summary>
		/// Channel names carry only ORM forms; CHANNELSTOCK_STOCKORG_ORM holds the same value as
		/// NeedApplicationConst.STOCKORG_ORM.
		/// </summary>
		public const string CHANNELSTOCK_ORM = "ChannelStock";
		public const string CHANNELSTOCK_STOCKORG_ORM = "StockOrgId";
		public const string CHANNEL_ORG_ORM = "ChannelOrgId";
		public const string CHANNEL_ORGID_ORM = "ChannelOrgId_Id";
		public const string CHANNEL_CUST_ORM = "ChannelCustId";
		public const string CHANNEL_CUSTID_ORM = "ChannelCustId_Id";

		#endregion
	}
}
