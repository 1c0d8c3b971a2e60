/*
 * Tests the SQL text that CreditSqlBuilder produces from a sales-order-like form and a
 * CreditSetting. It checks the column order and its defaults, the table aliases and joins, how
 * WHERE and filter clauses combine, and the fallbacks when a configured field is missing or on
 * another entity. Each builder gets its own QueryInfo over a chosen field list. Most assertions
 * split the SQL into trimmed lines and compare positions, so the column order is part of what is
 * tested.
 */
using System;
using System.Linq;
using Kingdee.BOS;
using Kingdee.BOS.Core.Metadata;
using Kingdee.BOS.Core.Metadata.EntityElement;
using Kingdee.BOS.Core.Metadata.FieldElement;
using Kingdee.BOS.Core.Metadata.FormElement;
using Kingdee.BOS.Core.Metadata.QueryElement;
using Kingdee.BOS.Core.SqlBuilder;
using Kingdee.K3.SCM.Common.BusinessEntity.Credit;
using Kingdee.K3.SCM.Core.CRE;
using Xunit;

namespace Kingdee.K3.SCM.Core.Tests
{
    public class CreditSqlBuilderTests
    {
        /// <summary>
        /// These keys are the query's field list. The main-key test drops FBillTypeID and FDate
        /// from it to reach the fallbacks.
        /// </summary>
        private static readonly string[] AllFields = { "FBillTypeID", "FDate", "FSaleOrgId", "FCustId", "FDocumentStatus", "FCurrencyId", "FAllAmount", "FMaterialId", "FBaseUnitQty", "FPlanAmount" };

        /// <summary>
        /// A sales-order-like form: head, finance sub-head, the order entry and a plan entry.
        /// </summary>
        private static BusinessInfo MakeOrderForm(string statusKey = "FDocumentStatus")
        {
            // statusKey lets a test name a status key with no matching field, which triggers the
            // 'C' status default.
            BusinessInfo info = new BusinessInfo(new Form { Id = "SAL_SaleOrder", DocumentStatusFieldKey = statusKey });
            Entity head = new HeadEntity { Key = "FBillHead", TableName = "T_SAL_ORDER", EntryPkFieldName = "FID" };
            Entity finance = new SubHeadEntity { Key = "FSaleOrderFinance", TableName = "T_SAL_ORDERFIN", EntryPkFieldName = "FID" };
            Entity entry = new EntryEntity { Key = "FSaleOrderEntry", TableName = "T_SAL_ORDERENTRY", EntryPkFieldName = "FENTRYID" };
            Entity plan = new EntryEntity { Key = "FSaleOrderPlan", TableName = "T_SAL_ORDERPLAN", EntryPkFieldName = "FENTRYID" };
            // The order of this list fixes the aliases in the expected SQL: t0 head, t1 finance,
            // t2 order entry, t3 plan.
            info.Entrys.AddRange(new[] { head, finance, entry, plan });
            string[][] fields =
            {
                new[] { "FBillTypeID", "FBILLTYPEID" }, new[] { "FDate", "FDATE" }, new[] { "FSaleOrgId", "FSALEORGID" },
                new[] { "FCustId", "FCUSTID" }, new[] { "FDocumentStatus", "FDOCUMENTSTATUS" },
            };
            info.Fields.AddRange(fields.Select(f => new Field { Key = f[0], FieldName = f[1], Entity = head }));
            // The currency key maps to column FSETTLECURRID on the finance sub-head, which shows
            // up as t1.FSETTLECURRID.
            info.Fields.Add(new Field { Key = "FCurrencyId", FieldName = "FSETTLECURRID", Entity = finance });
            info.Fields.Add(new Field { Key = "FAllAmount", FieldName = "FALLAMOUNT", Entity = entry });
            info.Fields.Add(new Field { Key = "FMaterialId", FieldName = "FMATERIALID", Entity = entry });
            info.Fields.Add(new Field { Key = "FBaseUnitQty", FieldName = "FBASEUNITQTY", Entity = entry });
            info.Fields.Add(new Field { Key = "FPlanAmount", FieldName = "FPLANAMOUNT", Entity = plan });
            return info;
        }

        private static CreditSetting MakeSetting()
        {
            // The form id contains a quote, which the expected SQL shows doubled as
            // 'SAL_Sale''Order'. CustItemIdFieldKey reuses the sales org key, so only the customer
            // key feeds the customer column in the default case.
            return new CreditSetting
            {
                BillFormId = "SAL_Sale'Order",
                EntryEntityKey = "FSaleOrderEntry",
                BillTypeIdFieldKey = "FBillTypeID",
                DateFieldKey = "FDate",
                SaleOrgIdFieldKey = "FSaleOrgId",
                CustIdFieldKey = "FCustId",
                CustItemIdFieldKey = "FSaleOrgId",
                CurrencyIdFieldKey = "FCurrencyId",
                BaseUnitQtyFieldKey = "FBaseUnitQty",
                AmountFieldKey = "FAllAmount",
                MaterialIdFieldKey = "FMaterialId",
            };
        }

        private static CreditSqlBuilder MakeBuilder(CreditSetting setting, string where = null, string filter = null, BusinessInfo info = null, string[] fields = null)
        {
            QueryInfo query = new QueryInfo(info ?? MakeOrderForm(), fields ?? AllFields);
            // "R1" is emitted as the first literal column of BuildCreditQuery.
            return new CreditSqlBuilder(new Context(), query, new SqlBuilderParameter { WhereClause = where, FilterClause = filter }, setting, "R1");
        }

        private static string[] Lines(string sql)
        {
            // Splitting on newlines, trimming and dropping blank lines lets the assertions ignore
            // indentation and trailing spaces.
            return sql.Split(new[] { Environment.NewLine }, StringSplitOptions.None).Select(l => l.Trim()).Where(l => l.Length > 0).ToArray();
        }

        [Fact]
        public void BuildCreditQuery_ColumnsInFixedOrderWithDefaults()
        {
            string sql = MakeBuilder(MakeSetting(), "t0.FDOCUMENTSTATUS = 'C'").BuildCreditQuery("1");

            // The expected columns are: run id and form id, then bill type, head id, entry id,
            // sales org and customer, three zero placeholders, currency, base quantity, a blank
            // placeholder, amount, status followed by the "1" argument, and material. The head
            // joins every other table on FID, and rows without an entry are excluded.
            Assert.Equal(new[]
            {
                "SELECT distinct 'R1','SAL_Sale''Order'",
                ",t0.FBILLTYPEID",
                ",t0.FID",
                ",t2.FENTRYID",
                ",t0.FSALEORGID",
                ",t0.FCUSTID",
                ",0",
                ",0",
                ",0",
                ",t1.FSETTLECURRID",
                ",t2.FBASEUNITQTY",
                ",' '",
                ",t2.FALLAMOUNT",
                ",t0.FDOCUMENTSTATUS,'1'",
                ",t2.FMATERIALID",
                "FROM",
                "T_SAL_ORDER t0 LEFT OUTER JOIN T_SAL_ORDERFIN t1 ON t0.FID = t1.FID LEFT OUTER JOIN T_SAL_ORDERENTRY t2 ON t0.FID = t2.FID LEFT OUTER JOIN T_SAL_ORDERPLAN t3 ON t0.FID = t3.FID WHERE t0.FDOCUMENTSTATUS = 'C'",
                "AND t2.FENTRYID is not null",
            }, Lines(sql));
        }

        [Fact]
        public void BuildCreditQuery_CustomerItemOnlyWithoutCustomerAndStatusDefault()
        {
            CreditSetting setting = MakeSetting();
            // A blank customer key makes the customer column fall back to the customer-item key,
            // here FDate, so index 5 becomes t0.FDATE.
            setting.CustIdFieldKey = " ";
            setting.CustItemIdFieldKey = "FDate";

            string[] lines = Lines(MakeBuilder(setting, "1=1", info: MakeOrderForm("FNoStatus")).BuildCreditQuery("-1"));

            Assert.Equal(",t0.FDATE", lines[5]);
            // FNoStatus has no field, so the status column defaults to 'C'. The "-1" argument
            // follows it.
            Assert.Equal(",'C','-1'", lines[13]);
        }

        [Fact]
        public void BuildCreditQuery_InitFlagColumn()
        {
            // The init flag adds a column at index 15, '1' for true and '0' for false. Without the
            // flag, index 15 is FROM in the first test.
            string[] init = Lines(MakeBuilder(MakeSetting(), "1=1").BuildCreditQuery("1", true));
            string[] notInit = Lines(MakeBuilder(MakeSetting(), "1=1").BuildCreditQuery("1", false));

            Assert.Equal(",'1'", init[15]);
            Assert.Equal(",'0'", notInit[15]);
            Assert.Equal(init.Take(15), notInit.Take(15));
            // The call without the flag is compared only on the shared first fifteen lines.
            Assert.Equal(Lines(MakeBuilder(MakeSetting(), "1=1").BuildCreditQuery("1")).Take(15), init.Take(15));
        }

        [Fact]
        public void ClearBuildCreditQuery_NewIdAndShorterColumns()
        {
            // The clear query selects NEWID() in place of the run id and stops after the amount
            // column.
            string[] lines = Lines(MakeBuilder(MakeSetting(), "1=1").clearBuildCreditQuery());

            Assert.Equal(new[] { "SELECT NEWID()", ",'SAL_Sale''Order'", ",t0.FBILLTYPEID", ",t0.FID", ",t2.FENTRYID", ",t0.FSALEORGID", ",t0.FCUSTID", ",0", ",0", ",t2.FALLAMOUNT", "FROM" }, lines.Take(11));
            Assert.Equal("AND t2.FENTRYID is not null", lines.Last());
        }

        [Fact]
        public void BuildCreditQuery_WhereAndFilter()
        {
            // A filter is wrapped in parentheses and ANDed after the WHERE clause. A filter alone
            // becomes the WHERE clause.
            string both = MakeBuilder(MakeSetting(), "a=1", "b=2 or c=3").BuildCreditQuery("1");
            string whereOnly = MakeBuilder(MakeSetting(), "a=1").BuildCreditQuery("1");
            string filterOnly = MakeBuilder(MakeSetting(), null, "b=2").BuildCreditQuery("1");

            Assert.Contains(" WHERE a=1" + Environment.NewLine + " AND (b=2 or c=3)" + Environment.NewLine + " AND t2.FENTRYID is not null", both);
            Assert.Contains(" WHERE a=1" + Environment.NewLine + " AND t2.FENTRYID is not null", whereOnly);
            Assert.Contains(" WHERE b=2" + Environment.NewLine + " AND t2.FENTRYID is not null", filterOnly);
            // With neither clause, the entry-not-null check itself becomes the WHERE clause,
            // followed by a space and a newline.
            Assert.EndsWith("t3.FID WHERE t2.FENTRYID is not null " + Environment.NewLine, MakeBuilder(MakeSetting()).BuildCreditQuery("1"));
            Assert.EndsWith("t3.FID WHERE t2.FENTRYID is not null " + Environment.NewLine, MakeBuilder(MakeSetting()).BuildCreditQuery("-1", true));
            Assert.EndsWith("t3.FID WHERE t2.FENTRYID is not null " + Environment.NewLine, MakeBuilder(MakeSetting()).clearBuildCreditQuery());
        }

        [Fact]
        public void BuildCreditQuery_FieldOnAnotherEntryFallsBack()
        {
            CreditSetting setting = MakeSetting();
            // FPlanAmount lives on the plan entry, not the configured order entry, so the material
            // column at index 14 falls back to 0.
            setting.MaterialIdFieldKey = "FPlanAmount";

            Assert.Equal(",0", Lines(MakeBuilder(setting, "1=1").BuildCreditQuery("1"))[14]);
        }

        [Fact]
        public void BuildCreditQuery_MainKeyFromBillTypeElseDateElseFirstEntity()
        {
            BusinessInfo info = MakeOrderForm();
            // Moving FDate to the finance sub-head makes the date fallback yield t1 rather than
            // t0.
            info.GetField("FDate").Entity = info.GetEntity("FSaleOrderFinance");
            string[] noBillType = AllFields.Where(f => f != "FBillTypeID").ToArray();
            string[] neither = noBillType.Where(f => f != "FDate").ToArray();

            // The bill type field wins, giving t0.FID. Without it the date field's entity gives
            // t1.FID. Without both, FID comes out with no alias.
            Assert.Equal(",t0.FID", Lines(MakeBuilder(MakeSetting(), "1=1", info: info).BuildCreditQuery("1"))[2]);
            Assert.Equal(",t1.FID", Lines(MakeBuilder(MakeSetting(), "1=1", info: info, fields: noBillType).BuildCreditQuery("1"))[2]);
            Assert.Equal(",FID", Lines(MakeBuilder(MakeSetting(), "1=1", info: info, fields: neither).BuildCreditQuery("1"))[2]);
        }
    }
}
