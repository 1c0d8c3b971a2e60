/*
 * Field-key strings for inventory queries and lists. InvFieldKey names line-level fields such as
 * stock organization, material, lot, warehouse, owner and keeper. InvListHeadFieldKey names header
 * copies of those fields for bill types that store inventory source data in the header. Fields are
 * read and filled through these keys, so each value must match its field key exactly, including
 * letter case.
 */
namespace Kingdee.K3.SCM.Core.STK
{
    public static class InvFieldKey
    {
        public const string INVFIELDKEY_STOCKORG = "FStockOrgId";

        public const string INVFIELDKEY_MATERIAL = "FMaterialId";

        public const string INVFIELDKEY_MATERIALNAME = "FMaterialName"; // 存储在物料列表页面，不在查询列表，维护在此是为了字段插值方便

        public const string INVFIELDKEY_MATERIALMODEL = "FModel"; // 存储在物料列表页面，不在查询列表，维护在此是为了字段插值方便

        public const string INVFIELDKEY_LOT = "FLot";

        public const string INVFIELDKEY_STOCK = "FStockId";

        public const string INVFIELDKEY_STOCKNAME = "FStockName";     // 存储在仓库列表页面，不在查询列表，维护在此是为了字段插值方便

        public const string INVFIELDKEY_STOCKLOC = "FStockLocId";

        public const string INVFIELDKEY_AUXPROP = "FAuxPropId";

        public const string INVFIELDKEY_PRODUCEDATE = "FProduceDate";

        public const string INVFIELDKEY_EXPIRYDATE = "FExpiryDate";

        public const string INVFIELDKEY_BOM = "FBomId";

        public const string INVFIELDKEY_STOCKSTATUS = "FStockStatusId";

        public const string INVFIELDKEY_MTO = "FMtoNo";

        /// <summary>
        /// Owner and keeper each have an id key, a name key and a type key; the header class keeps
        /// only their id and type keys.
        /// </summary>
        public const string INVFIELDKEY_OWNER = "FOwnerId";

        public const string INVFIELDKEY_OWNERNAME = "FOwnerName";

        public const string INVFIELDKEY_KEEPER = "FKeeperId";

        public const string INVFIELDKEY_KEEPERNAME = "FKeeperName";

        public const string INVFIELDKEY_KEEPERTYPE = "FKeeperTypeId"; // 保管者类型存储,存保管者类型ID

        public const string INVFIELDKEY_OWNERTYPE = "FOwnerTypeId"; // 货主类型存储,存货主类型FID
    }

    /// <summary>
    /// 为存储库存源单头信息的单据类型增加字段所用的常量
    /// 表头增加信息字段名前增加H区分，增加方便字段查找
    /// </summary>
    public static class InvListHeadFieldKey
    {
        /// <summary>
        /// The header class has no keys for material model, stock name, owner name or keeper name,
        /// so those line fields have no header copy.
        /// </summary>
        public const string HEADFIELDKEY_STOCKORGH = "FStockOrgIdH";

        public const string HEADFIELDKEY_MATERIALH = "FMaterialIdH";

        public const string HEADFIELDKEY_MATERIALNAMEH = "FMaterialNameH"; // 存储在物料列表页面，不在查询列表

        public const string HEADFIELDKEY_LOTH = "FLotH";

        public const string HEADFIELDKEY_STOCKH = "FStockIdH";

        /// <summary>
        /// Not every header key is the line key plus H: stock location is FStockLocH and aux
        /// property is FAuxPropH, both without Id. Take these names from the constants rather than
        /// by appending H.
        /// </summary>
        public const string HEADFIELDKEY_STOCKLOCH = "FStockLocH";

        public const string HEADFIELDKEY_AUXPROPH = "FAuxPropH";

        public const string HEADFIELDKEY_PRODUCEDATEH = "FProduceDateH";

        public const string HEADFIELDKEY_EXPIRYDATEH = "FExpiryDateH";

        /// <summary>
        /// Letter case differs from the line key FBomId, so lookups must use this exact spelling.
        /// </summary>
        public const string HEADFIELDKEY_BOMH = "FBOMIdH";

        public const string HEADFIELDKEY_STOCKSTATUSH = "FStockStatusIdH";

        public const string HEADFIELDKEY_MTOH = "FMtoNoH";

        public const string HEADFIELDKEY_OWNERH = "FOwnerIdH";

        public const string HEADFIELDKEY_KEEPERH = "FKeeperIdH";

        public const string HEADFIELDKEY_KEEPERTYPEH = "FKeeperTypeIdH"; // 保管者类型存储,存保管者类型ID

        public const string HEADFIELDKEY_OWNERTYPEH = "FOwnerTypeIdH"; // 货主类型存储,存货主类型FID
    }
}
