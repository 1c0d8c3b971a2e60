/*
 * Database column names for data sync configuration rows: id, config id, main flag, sync object
 * id, name and description, web service address, last update time, where clause, order field,
 * order direction and sequence. Each constant's value is its column name, e.g. SYNWHERE_DB is
 * FSYNWHERE.
 */
namespace Kingdee.K3.SCM.Core.DRP
{
    public class DataSynConfigConst
    {
        public const string ID_DB = "FID";
        public const string SYNDATACONFIGID_DB = "FSYNDATACONFIGID";
        public const string ISMAIN_DB = "FISMAIN";
        public const string SYNOBJECTID_DB = "FSYNOBJECTID";
        public const string SYNOBJECT_DB = "FSYNOBJECT";
        public const string SYNOBJECTDESCRIPTION_DB = "FSYNOBJECTDESCRIPTION";
        public const string WEBSERVICEURL_DB = "FWEBSERVICEURL";
        public const string SYNLASTUPDATETIME_DB = "FSYNLASTUPDATETIME";
        public const string SYNWHERE_DB = "FSYNWHERE";
        /// <summary>
        /// 获取数据字段的名称，用于排序，如：FDate
        /// </summary>
        public const string SYNORDERFIELDKEY_DB = "FSYNORDERFIELDKEY";
        /// <summary>
        /// 排序方式：1：升序、2：降序
        /// </summary>
        public const string SYNORDERPROPERTY_DB = "FSYNORDERPROPERTY";

        public const string SYNSEQ_DB = "FSYNSEQ";
    }
}
