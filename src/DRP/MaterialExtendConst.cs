/*
 * Adds the material DRP extension entity's names to the shared set: a key for passing selected
 * material ids, the entry entity's own names, and per-row stock and reorder fields. Most
 * quantities appear twice, once as entered and once with a Base prefix, and each has a form key,
 * an ORM name and a column name. Some names here redeclare members of DRPBaseConst, which hides
 * the base versions only when they are read through this class.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
	/// <summary>
	/// 物料DRP扩展表单常量定义
	/// </summary>
	public class MaterialExtendConst : DRPBaseConst
	{

		/// <summary>
		/// The selected-material key has no F prefix and no form key, ORM or column siblings.
		/// </summary>
		public const string SELECTMATERIALIDS_DFSPKEY = "MaterialIds";
        		

		#region 单据体
	    /// <summary>
	    /// The form key and ORM name of the entry entity differ in wording, FMatExtendEntity versus
	    /// MaterialDrp, so look each one up here rather than deriving it.
	    /// </summary>
	    public const string MATERIALEXTENDENTITY_FIELDKEY = "FMatExtendEntity";

		public const string MATERIALEXTENDENTITY_ORM = "MaterialDrp";
        #endregion

        #region 行字段
        public const string MATERIALEXTENDID_FIELDKEY = "FEntryId";
		public const string MATERIALEXTENDID_ORM = "EntryId";
		public const string MATERIALEXTENDID_DB = "FENTRYID";
		
		/// <summary>
		/// The sale unit key ends in ID while the store unit key ends in Id; neither has a column
		/// name constant here.
		/// </summary>
		public const string SALEUNIT_FIELDKEY = "FSaleUnitID";
		public const string SALEUNIT_ORM = "SaleUnitId";
		public const string SALEUNITID_ORM = "SaleUnitId_Id";
		
		public const string STOREUNIT_FIELDKEY = "FStoreUnitId";
		public const string STOREUNIT_ORM = "StoreUnitId";
		public const string STOREUNITID_ORM = "StoreUnitId_Id";

		/// <summary>
		/// These hide the base unit names of DRPBaseConst. Read through MaterialExtendConst, the
		/// form key is FBaseUnitID; read through DRPBaseConst, it is FBaseUnitId. BASEUNIT_DB is
		/// not redeclared and still resolves to the base FBASEUNITID.
		/// </summary>
		public const string BASEUNIT_FIELDKEY = "FBaseUnitID";
		public const string BASEUNIT_ORM = "BaseUnitId";
		public const string BASEUNITID_ORM = "BaseUnitId_Id";

	    public const string REORDERLEADDAYS_FIELDKEY = "FReOrderLeadDays";
        public const string REORDERLEADDAYS_ORM = "ReOrderLeadDays";
        public const string REORDERLEADDAYS_DB = "FREORDERLEADDAYS";

	    public const string REORDERINTERVALTIME_FIELDKEY = "FReOrderIntervalTime";
        public const string REORDERINTERVALTIME_ORM = "ReOrderIntervalTime";
        public const string REORDERINTERVALTIME_DB = "FREORDERINTERVALTIME";

		public const string MAXSTOCK_FIELDKEY = "FMaxStock";
		public const string MAXSTOCK_ORM = "MaxStock";
		public const string MAXSTOCK_DB = "FMAXSTOCK";
		
		public const string SAFESTOCK_FIELDKEY = "FSafeStock";
		public const string SAFESTOCK_ORM = "SafeStock";
		public const string SAFESTOCK_DB = "FSAFESTOCK";

		public const string REORDERGOOD_FIELDKEY = "FReOrderGood";
		public const string REORDERGOOD_ORM = "ReOrderGood";
		public const string REORDERGOOD_DB = "FREORDERGOOD";

	    public const string AVGDAYORDERQTY_FIELDKEY = "FAvgDayOrderQty";
        public const string AVGDAYORDERQTY_ORM = "AvgDayOrderQty";
	    public const string AVGDAYORDERQTY_DB = "FAVGDAYORDERQTY";

		public const string REORDERQTY_FIELDKEY = "FReOrderQty";
		public const string REORDERQTY_ORM = "ReOrderQty";
		public const string REORDERQTY_DB = "FREORDERQTY";
	    
		public const string MINQTY_FIELDKEY = "FMinQty";
		public const string MINQTY_ORM = "MinQty";
		public const string MINQTY_DB = "FMINQTY";

		public const string MAXQTY_FIELDKEY = "FMaxQty";
		public const string MAXQTY_ORM = "MaxQty";
		public const string MAXQTY_DB = "FMAXQTY";

	    /// <summary>
	    /// The Base-prefixed stock and quantity fields mirror the entered ones above and follow the
	    /// same naming pattern.
	    /// </summary>
	    public const string BASEMAXSTOCK_FIELDKEY = "FBaseMaxStock";
        public const string BASEMAXSTOCK_ORM = "BaseMaxStock";
        public const string BASEMAXSTOCK_DB = "FBASEMAXSTOCK";

        public const string BASESAFESTOCK_FIELDKEY = "FBaseSafeStock";
        public const string BASESAFESTOCK_ORM = "BaseSafeStock";
        public const string BASESAFESTOCK_DB = "FBASESAFESTOCK";

        public const string BASEREORDERGOOD_FIELDKEY = "FBaseReOrderGood";
        public const string BASEREORDERGOOD_ORM = "BaseReOrderGood";
        public const string BASEREORDERGOOD_DB = "FBASEREORDERGOOD";

        public const string BASEAVGDAYORDERQTY_FIELDKEY = "FBaseAvgDayOrderQty";
        public const string BASEAVGDAYORDERQTY_ORM = "BaseAvgDayOrderQty";
        public const string BASEAVGDAYORDERQTY_DB = "FBASEAVGDAYORDERQTY";

        public const string BASEREORDERQTY_FIELDKEY = "FBaseReOrderQty";
        public const string BASEREORDERQTY_ORM = "BaseReOrderQty";
        public const string BASEREORDERQTY_DB = "FBASEREORDERQTY";

	    public const string BASEMINQTY_FIELDKEY = "FBaseMinQty";
        public const string BASEMINQTY_ORM = "BaseMinQty";
        public const string BASEMINQTY_DB = "FBASEMINQTY";


        public const string BASEMAXQTY_FIELDKEY = "FBaseMaxQty";
        public const string BASEMAXQTY_ORM = "BaseMaxQty";
        public const string BASEMAXQTY_DB = "FBASEMAXQTY";

        /// <summary>
        /// NeedApplicationConst declares reorder mode again with identical values; the base class
        /// does not declare it.
        /// </summary>
        public const string REORDERMODE_FIELDKEY = "FReOrderModeId";
        public const string REORDERMODE_ORM = "ReOrderModeId";
        public const string REORDERMODE_DB = "FREORDERMODEID";
        public const string REORDERMODEID_ORM = "ReOrderModeId_Id";

        public const string REORDERPLAN_FIELDKEY = "FReOrderPlanId";
        public const string REORDERPLAN_ORM = "ReOrderPlanId";
        public const string REORDERPLAN_DB = "FREORDERPLANID";
        public const string REORDERPLANID_ORM = "ReOrderPlanId_Id";
        #endregion
    }
}
