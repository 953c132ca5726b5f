using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using customs_bll;
using GlobaVariable;
using Xunit;

namespace Customs.Tests
{
    /// <summary>
    /// FeeAuditing through CallService and the running service stand-in. Each test works in an
    /// organisation of its own, so the rows of the others don't reach it.
    /// </summary>
    public class FeeAuditingTests
    {
        private readonly CallService service = new CallService();

        private long Insert(string table, int orgid, string chekushenhe, int deleted, string code)
        {
            // Both codes take the same value. The table name is joined into the text, while the
            // values go as parameters.
            service.ExcStr("insert into " + table + " (shenqingdanweibianma, baoguandanweibianma, chekushenhe, deleted, orgid) values (@code, @code, @chekushenhe, @deleted, @orgid)",
                new Dictionary<string, object> { { "@code", code }, { "@chekushenhe", chekushenhe }, { "@deleted", deleted }, { "@orgid", orgid } });
            // max(id) is taken as the new row's id. That holds while ids grow and no other row is
            // written in between.
            return Convert.ToInt64(service.ReturnDataSet("select max(id) from " + table).Tables[0].Rows[0][0]);
        }

        [Fact]
        public void RetrieveRowGivesTheOrganisationsUndeletedDocumentsNotYetApproved()
        {
            service.ExcStr("insert into di_zhifaxiangminglu (code, name) values ('T301', '测试单位')");
            // This row is written as "t301" yet gets the same name below as the rest, so the name
            // lookup ignores case.
            long declaration = Insert("bg_baoshenweituo", 301, "0", 0, "t301");
            // Though marked "3", this row is still listed here, unlike in RetrieveRow of one
            // table.
            long transit = Insert("bg_guodutingchetuoyun", 301, "3", 0, "T301");
            long import = Insert("bg_jianchijinkouchetuoyun", 301, "0", 0, "T301");
            long export = Insert("bg_jianchichukouchetuoyun", 301, "0", 0, "T301");
            long seventh = Insert("zyxyjdyzmd", 301, "0", 0, "T301");
            // Approved rows, deleted rows and rows of another organisation are left out.
            Insert("bg_baoshenweituo", 301, "1", 0, "T301");
            Insert("bg_baoshenweituo", 301, "0", 1, "T301");
            Insert("bg_baoshenweituo", 302, "0", 0, "T301");
            // RetrieveRow reads the organisation from Var.Orgid.
            Var.Orgid = 301;

            DataTable rows = new FeeAuditing().RetrieveRow().Tables[0];

            // There is one row per table in this order, with xuanzedanju 2, 3, 4, 5 and 7.
            Assert.Equal(new[] { "2 " + declaration, "3 " + transit, "4 " + import, "5 " + export, "7 " + seventh },
                rows.Rows.Cast<DataRow>().Select(r => r["xuanzedanju"] + " " + r["id"]).ToArray());
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal("测试单位", r["shenqingdanweimingcheng"]));
        }

        [Fact]
        public void RetrieveRowOfATableGivesTheMatchingRowsInIdOrderWithoutThoseMarked3()
        {
            long first = Insert("zhyxdl", 303, "1", 0, "A");
            Insert("zhyxdl", 303, "3", 0, "A");
            Insert("zhyxdl", 303, "0", 0, "B");
            // This overload still lists a deleted row.
            long last = Insert("zhyxdl", 303, "0", 1, "A");
            Insert("zhyxdl", 304, "0", 0, "A");
            Var.Orgid = 303;

            DataTable rows = new FeeAuditing().RetrieveRow("zhyxdl", "a.shenqingdanweibianma='A'").Tables[0];

            Assert.Equal(new[] { first, last }, rows.Rows.Cast<DataRow>().Select(r => (long)r["id"]).ToArray());
        }

        [Fact]
        public void ApproveMarksTheDocumentWithTheSignedInUser()
        {
            long approved = Insert("bg_kejiancuichuchangjiance", 305, "0", 0, "A");
            long refused = Insert("bg_kejiancuichuchangjiance", 305, "0", 0, "A");
            Var.Orgid = 305;
            Var.Userid = 42;
            Var.Username = "O'Neil";
            FeeAuditing fee = new FeeAuditing();

            // The return value is the number of rows changed. The apostrophe in the name is stored
            // as typed.
            Assert.Equal(1, fee.Approve("bg_kejiancuichuchangjiance", approved, "1"));
            fee.Approve("bg_kejiancuichuchangjiance", refused, "0");

            DataTable rows = fee.RetrieveRow("bg_kejiancuichuchangjiance", "1=1").Tables[0];
            // "1" gives feestatus 2 and "0" gives -1, and both record who decided.
            Assert.Equal(new[] { "1 2 42 O'Neil", "0 -1 42 O'Neil" },
                rows.Rows.Cast<DataRow>().Select(r => r["chekushenhe"] + " " + r["feestatus"] + " " + r["feecheckid"] + " " + r["feecheckname"]).ToArray());
        }

        [Fact]
        public void AStatementTheDatabaseRefusesReachesTheCaller()
        {
            Exception refused = Assert.ThrowsAny<Exception>(() => new FeeAuditing().RetrieveRow("zyxyjdyzmd", "nosuchcolumn=1"));

            Assert.Contains("nosuchcolumn", refused.Message);
        }
    }
}
