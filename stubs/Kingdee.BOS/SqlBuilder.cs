// Stand-in for the host platform (not the platform itself): the query metadata and the SQL
// builder base class, building the FROM clause of a query over one form's tables.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;

namespace Kingdee.BOS.Core.Metadata.QueryElement
{
    /// <summary>
    /// A query over a form: the keys of the fields it selects.
    /// </summary>
    public class QueryInfo
    {
        private readonly List<string> fieldKeys;

        public QueryInfo(BusinessInfo info, params string[] fieldKeys)
        {
            Businessinfo = info;
            this.fieldKeys = fieldKeys.ToList();
        }

        public BusinessInfo Businessinfo { get; private set; }

        /// <summary>
        /// The selected field of that key, or null when the query does not select it.
        /// </summary>
        public SelectField GetSelectField(string key)
        {
            Field field = Businessinfo.GetField(key);
            if (field == null || !fieldKeys.Any(k => string.Equals(k, key, StringComparison.OrdinalIgnoreCase)))
            {
                return null;
            }
            return new SelectField(field, GetEntityTable(field.Entity));
        }

        /// <summary>
        /// The tables of the head and of the entities the selected fields sit on, in form order.
        /// </summary>
        public List<EntityTable> GetEntityTables()
        {
            List<Entity> used = fieldKeys.Select(k => Businessinfo.GetField(k)).Where(f => f != null).Select(f => f.Entity).ToList();
            return Businessinfo.Entrys.Where(e => e == Businessinfo.GetEntity(0) || used.Contains(e)).Select(GetEntityTable).ToList();
        }

        private EntityTable GetEntityTable(Entity entity)
        {
            return new EntityTable(entity, "t" + Businessinfo.Entrys.IndexOf(entity));
        }
    }

    public class SelectField
    {
        public SelectField(Field field, EntityTable table)
        {
            Field = field;
            EntityTable = table;
        }

        public Field Field { get; private set; }

        public EntityTable EntityTable { get; private set; }

        /// <summary>
        /// The field's column with its table alias.
        /// </summary>
        public string GetSelectFieldName()
        {
            return string.IsNullOrWhiteSpace(Field.FieldName) ? "" : EntityTable.Alias + "." + Field.FieldName;
        }
    }

    /// <summary>
    /// An entity's table in a query, under its alias.
    /// </summary>
    public class EntityTable
    {
        public EntityTable(Entity entity, string alias)
        {
            Entity = entity;
            Alias = alias;
        }

        public Entity Entity { get; private set; }

        public string Alias { get; private set; }

        public string EntryPkFullFieldName
        {
            get { return Alias + "." + Entity.EntryPkFieldName; }
        }
    }
}

namespace Kingdee.BOS.Core.SqlBuilder
{
    using Kingdee.BOS.Core.Metadata.QueryElement;

    /// <summary>
    /// The where condition and filter a query is built with.
    /// </summary>
    public class SqlBuilderParameter
    {
        public string WhereClause { get; set; }

        public string FilterClause { get; set; }
    }

    public class DynamicSqlBuilder
    {
        private readonly SqlBuilderParameter parameter;

        public DynamicSqlBuilder(Context ctx, QueryInfo queryInfo, SqlBuilderParameter p)
        {
            QueryInfo = queryInfo;
            parameter = p ?? new SqlBuilderParameter();
        }

        protected QueryInfo QueryInfo { get; private set; }

        protected string SQLFrom { get; private set; }

        protected string WhereConditionString
        {
            get { return parameter.WhereClause ?? ""; }
        }

        protected string FilterClauseString
        {
            get { return parameter.FilterClause ?? ""; }
        }

        /// <summary>
        /// Fills SQLFrom: the head table, then each other table the query uses, left-joined to the
        /// head on the head key.
        /// </summary>
        protected void BuildSQLFROM()
        {
            List<EntityTable> tables = QueryInfo.GetEntityTables();
            EntityTable head = tables[0];
            StringBuilder from = new StringBuilder();
            from.AppendFormat("{0} {1}", head.Entity.TableName, head.Alias);
            foreach (EntityTable table in tables.Skip(1))
            {
                from.AppendFormat(" LEFT OUTER JOIN {0} {1} ON {2} = {1}.{3}", table.Entity.TableName, table.Alias, head.EntryPkFullFieldName, head.Entity.EntryPkFieldName);
            }
            SQLFrom = from.ToString();
        }
    }
}
