/*
 * Extends the platform's DynamicSqlBuilder to emit SELECT statements that read bill entry rows for
 * credit work, with columns taken from a CreditSetting's field keys. Each query method runs
 * BuildSQLFROM, builds its column list, joins the inherited where and filter strings, and ends
 * with a not-null test on the entry key. GetSelectField turns each key into a column name or a
 * literal default, so the column count and order stay fixed whatever fields the form defines.
 * BuildCreditQuery adds run id, status, orient and optionally an init flag under DISTINCT;
 * clearBuildCreditQuery returns a shorter list led by NEWID().
 */
using System;
using System.Text;
using Kingdee.BOS;
using Kingdee.BOS.Core.DynamicForm;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.QueryElement;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.BOS.Util;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;

namespace Kingdee.K3.SCM.Core.CRE
{
    /// <summary>
    /// 当前ERP功能只处理单据体，且所有要取数的字段必须是单据体里面的字段，暂不支持表头或是辅助资料定义的字段
    /// </summary>
    public class CreditSqlBuilder : DynamicSqlBuilder
    {
        /// <summary>
        /// 授信设置类
        /// </summary>
        private CreditSetting creditsetting = null;

        /// <summary>
        /// 构建Select返回部分（授信的）
        /// </summary>
        private string CreditSelect = "";

        /// <summary>
        /// Set from recalId and written, with quotes doubled, as the first literal column of every
        /// BuildCreditSelect row; clearBuildCreditQuery does not read it.
        /// </summary>
        private string SessionId = "";

        /// <summary>
        /// Keeps the setting and run id for the later build calls; the setting must not be null,
        /// because every query method reads its field keys.
        /// </summary>
        public CreditSqlBuilder(Context context, QueryInfo queryInfo, SqlBuilderParameter sqlbuilderparameter, CreditSetting setting, string recalId)
            : base(context, queryInfo, sqlbuilderparameter)
        {
            this.creditsetting = setting;
            this.SessionId = recalId;
        }
        /// <summary>
        /// 构建Select返回部分（授信的）
        /// </summary>
        protected void BuildCreditSelect(string orient)
        {
            // Columns in order: run id, form id, bill type, main key, entry key, sales org,
            // customer, department, saler, sale group, currency, base quantity, source type,
            // amount, status, orient, material, 17 in all; a missing field only swaps in its
            // default literal, so the count never changes.
            StringBuilder builder = new StringBuilder();
            string entryPk = GetEntryPkFieldName();
            string mainPk = GetMainPkFieldName();
            // When the form declares no status field key, FDocumentStatus is tried; if that key is
            // not in the query either, GetSelectField yields the literal 'C'.
            string statusKey = this.QueryInfo.Businessinfo.GetForm().DocumentStatusFieldKey;
            if (ObjectUtils.IsNullOrEmptyOrWhiteSpace(statusKey))
            {
                statusKey = "FDocumentStatus";
            }
            // DISTINCT covers all 17 columns, so only rows equal in every column collapse into
            // one.
            builder.AppendLine(string.Format("distinct '{0}','{1}' ", ToSqlLiteral(SessionId), ToSqlLiteral(this.creditsetting.BillFormId))); //格开是因为两个字段的长度不固定
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.BillTypeIdFieldKey, "' '")));  //如果没有单据类型，取空字符串
            builder.AppendLine(string.Format(",{0}", mainPk));
            builder.AppendLine(string.Format(",{0}", entryPk));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SaleOrgIdFieldKey, "0")));
            // The customer column uses CustIdFieldKey and falls back to CustItemIdFieldKey only
            // when the first is blank; either way exactly one column is emitted.
            if (!string.IsNullOrWhiteSpace(this.creditsetting.CustIdFieldKey))
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustIdFieldKey, "0")));
            }
            else
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustItemIdFieldKey, "0")));
            }
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.DeptIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SalerIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SaleGroupIdFieldKey, "0"))); 
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CurrencyIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.BaseUnitQtyFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SrcTypeFieldKey, "' '")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.AmountFieldKey, "0")));
            // Orient goes out as a quoted literal right after the status, e.g. orient X'Y becomes
            // 'X''Y'.
            builder.AppendLine(string.Format(",{0},'{1}'", GetSelectField(statusKey, "'C'"), ToSqlLiteral(orient)));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.MaterialIdFieldKey, "0")));
            this.CreditSelect = builder.ToString();
        }
        protected void BuildCreditSelect(string orient, bool isinit)
        {
            // Builds the same 17 columns as the one-argument overload and then an 18th literal,
            // '1' when isinit is true and '0' otherwise; any column change must be made in both
            // overloads to keep them in step.
            StringBuilder builder = new StringBuilder();
            string entryPk = GetEntryPkFieldName();
            string mainPk = GetMainPkFieldName();
            string statusKey = this.QueryInfo.Businessinfo.GetForm().DocumentStatusFieldKey;
            if (ObjectUtils.IsNullOrEmptyOrWhiteSpace(statusKey))
            {
                statusKey = "FDocumentStatus";
            }
            builder.AppendLine(string.Format("distinct '{0}','{1}' ", ToSqlLiteral(SessionId), ToSqlLiteral(this.creditsetting.BillFormId))); //格开是因为两个字段的长度不固定
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.BillTypeIdFieldKey, "' '")));  //如果没有单据类型，取空字符串
            builder.AppendLine(string.Format(",{0}", mainPk));
            builder.AppendLine(string.Format(",{0}", entryPk));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SaleOrgIdFieldKey, "0")));
            if (!string.IsNullOrWhiteSpace(this.creditsetting.CustIdFieldKey))
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustIdFieldKey, "0")));
            }
            else
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustItemIdFieldKey, "0")));
            }
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.DeptIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SalerIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SaleGroupIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CurrencyIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.BaseUnitQtyFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SrcTypeFieldKey, "' '")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.AmountFieldKey, "0")));
            builder.AppendLine(string.Format(",{0},'{1}'", GetSelectField(statusKey, "'C'"), ToSqlLiteral(orient)));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.MaterialIdFieldKey, "0")));
            builder.AppendLine(string.Format(",'{0}'", isinit ? "1" : "0"));
            this.CreditSelect = builder.ToString();
        }
        private static string ToSqlLiteral(string value)
        {
            // Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
            // becomes O''Neil; null is passed through, and string.Format then writes it as an
            // empty string.
            return value == null ? value : value.Replace("'", "''");
        }
        private string GetMainPkFieldName()
        {
            // Starts from the first entity's EntryPkFieldName, then prefers the full key name of
            // the table holding the bill type field, and if that field is not in the query, the
            // table holding the date field; if neither is in the query the first entity's name is
            // returned unchanged.
            string mainPkFieldFullFieldName = this.QueryInfo.Businessinfo.GetEntity(0).EntryPkFieldName;
            SelectField billTypeField = this.QueryInfo.GetSelectField(this.creditsetting.BillTypeIdFieldKey);
            if (ObjectUtils.IsNullOrEmpty(billTypeField))
            {
                SelectField dateField = this.QueryInfo.GetSelectField(this.creditsetting.DateFieldKey);
                if (!ObjectUtils.IsNullOrEmpty(dateField))
                {
                    mainPkFieldFullFieldName = dateField.EntityTable.EntryPkFullFieldName;
                }
            }
            else
            {
                mainPkFieldFullFieldName = billTypeField.EntityTable.EntryPkFullFieldName;
            }
            return mainPkFieldFullFieldName;
        }
        private string GetEntryPkFieldName()
        {
            // The amount field key must be in the query, since its table supplies the entry key
            // used both as a column and in the closing not-null test.
            SelectField sf = this.QueryInfo.GetSelectField(this.creditsetting.AmountFieldKey);
            return sf.EntityTable.EntryPkFullFieldName;
        }
        /// <summary>
        /// The condition that drops headers with no entries: it opens the WHERE clause when neither a
        /// where condition nor a filter was written, and is joined with AND otherwise.
        /// </summary>
        private string GetEntryPkNotNullCondition(string entryPk)
        {
            // Has to use the same test the query methods use to decide whether they wrote a WHERE,
            // or the statement would get a second WHERE or an AND with no WHERE before it.
            bool hasWhere = !string.IsNullOrEmpty(this.WhereConditionString) || !string.IsNullOrEmpty(this.FilterClauseString);
            return string.Format(" {0} {1} is not null ", hasWhere ? "AND" : "WHERE", entryPk);
        }
        /// <summary>
        /// 得到显示的字段的表达式
        /// </summary>
        /// <param name="fieldKey"></param>
        /// <param name="defValue">如果字段不在表头或当前单据体中则返回该值</param>
        /// <returns></returns>
        private string GetSelectField(string fieldKey, string defValue)
        {
            // A blank key returns the default at once, e.g. a blank SaleGroupIdFieldKey puts the
            // literal 0 in that column.
            if (string.IsNullOrWhiteSpace(fieldKey))
            {
                return defValue;
            }
            string fieldName = "";
            SelectField sf = this.QueryInfo.GetSelectField(fieldKey);
            if (sf != null)
            {
                fieldName = sf.GetSelectFieldName();
                // The field is used only when it lives on the header, a sub-header, or the entry
                // whose key equals EntryEntityKey ignoring case; a field on any other entry gets
                // the default literal.
                Entity entity = this.QueryInfo.Businessinfo.GetField(fieldKey).Entity;
                if ((entity is HeadEntity)
                    || (entity is SubHeadEntity)
                    || (entity is EntryEntity && StringUtils.EqualsIgnoreCase(entity.Key, this.creditsetting.EntryEntityKey)))
                {
                    // A field that qualifies but has a blank select name also falls back to the
                    // default.
                    if (!string.IsNullOrWhiteSpace(fieldName))
                    {
                        return fieldName;
                    }
                    return defValue;
                }
            }
            return defValue;
        }

        /// <summary>
        /// 动态构建查询授信查询语句
        /// </summary>
        /// <returns></returns>
        public string BuildCreditQuery(string orient)
        {
            // SQLFrom is read after BuildSQLFROM runs, so that call has to come first.
            BuildSQLFROM();
            BuildCreditSelect(orient);
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" SELECT ").Append(this.CreditSelect);
            sqlBuilder.AppendLine(" FROM ").Append(this.SQLFrom);
            // Where and filter combine as follows: both give WHERE w AND (f), where alone gives
            // WHERE w, filter alone gives WHERE f, and with neither, the not-null test supplies
            // the WHERE.
            if (!string.IsNullOrEmpty(this.WhereConditionString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.WhereConditionString);
                if (!string.IsNullOrEmpty(this.FilterClauseString))
                {
                    sqlBuilder.AppendLine(" AND (" + this.FilterClauseString + ")");//防止where condition是null;
                }
            }
            else if (!string.IsNullOrEmpty(this.FilterClauseString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.FilterClauseString);  //当value是null时，过滤条件无意义
            }
            // Rows with a null entry key come from headers that have no entries in the outer join,
            // and they are dropped.
            string entryPk = GetEntryPkFieldName();
            sqlBuilder.AppendLine(GetEntryPkNotNullCondition(entryPk));
            return sqlBuilder.ToString();
        }


        /// <summary>
        /// 动态构建查询授信查询语句
        /// </summary>
        /// <returns></returns>
        public string BuildCreditQuery(string orient, bool isinit)
        {
            // Differs from the one-argument overload only in handing isinit to the select builder,
            // which appends the 18th column.
            BuildSQLFROM();
            BuildCreditSelect(orient, isinit);
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" SELECT ").Append(this.CreditSelect);
            sqlBuilder.AppendLine(" FROM ").Append(this.SQLFrom);
            if (!string.IsNullOrEmpty(this.WhereConditionString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.WhereConditionString);
                if (!string.IsNullOrEmpty(this.FilterClauseString))
                {
                    sqlBuilder.AppendLine(" AND (" + this.FilterClauseString + ")");//防止where condition是null;
                }
            }
            else if (!string.IsNullOrEmpty(this.FilterClauseString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.FilterClauseString);  //当value是null时，过滤条件无意义
            }
            string entryPk = GetEntryPkFieldName();
            sqlBuilder.AppendLine(GetEntryPkNotNullCondition(entryPk));
            return sqlBuilder.ToString();
        }

        /// <summary>
        /// 动态构建查询授信查询语句
        /// </summary>
        /// <returns></returns>
        public string clearBuildCreditQuery()
        {
            // Builds a 10-column list (NEWID(), form id, bill type, main key, entry key, sales
            // org, customer, department, saler, amount) with no DISTINCT, run id, status, orient
            // or currency.
            BuildSQLFROM();
            StringBuilder builder = new StringBuilder();
            string entryPk = GetEntryPkFieldName();
            string mainPk = GetMainPkFieldName();
            // NEWID() is the SQL Server function that gives each returned row a new unique
            // identifier.
            builder.AppendLine("NEWID()");
            builder.AppendLine(string.Format(",'{0}'", ToSqlLiteral(this.creditsetting.BillFormId)));  //格开是因为两个字段的长度不固定
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.BillTypeIdFieldKey, "' '")));  //如果没有单据类型，取空字符串
            builder.AppendLine(string.Format(",{0}", mainPk));
            builder.AppendLine(string.Format(",{0}", entryPk));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SaleOrgIdFieldKey, "0")));
            if (!string.IsNullOrWhiteSpace(this.creditsetting.CustIdFieldKey))
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustIdFieldKey, "0")));
            }
            else
            {
                builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.CustItemIdFieldKey, "0")));
            }
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.DeptIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.SalerIdFieldKey, "0")));
            builder.AppendLine(string.Format(",{0}", GetSelectField(this.creditsetting.AmountFieldKey, "0")));
            StringBuilder sqlBuilder = new StringBuilder();
            sqlBuilder.Append(" SELECT ").Append(builder.ToString());
            sqlBuilder.AppendLine(" FROM ").Append(this.SQLFrom);
            if (!string.IsNullOrEmpty(this.WhereConditionString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.WhereConditionString);
                if (!string.IsNullOrEmpty(this.FilterClauseString))
                {
                    sqlBuilder.AppendLine(" AND (" + this.FilterClauseString + ")");//防止where condition是null;
                }
            }
            else if (!string.IsNullOrEmpty(this.FilterClauseString))
            {
                sqlBuilder.AppendLine(" WHERE " + this.FilterClauseString);  //当value是null时，过滤条件无意义
            }
            // Reuses the entry key computed earlier, so the select and the not-null test name the
            // same column.
            sqlBuilder.AppendLine(GetEntryPkNotNullCondition(entryPk));
            return sqlBuilder.ToString();
        }

    }
}
