/*
 * Exercises the BLL and DAL classes directly against the shared fixture database, with no forms
 * involved. The checks cover the connection test, the catalog lookups, the query analyzer's three
 * outcomes (a data set, null with an affected-row count, or a thrown SqlException) and both
 * DBManager variants. Every update here writes back a value already stored, so the seed rows stay
 * as they were for other tests.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using MakeCodeBLL;
using MakeCodeDAL;
using Xunit;

namespace MakeCode.Tests
{
    /// <summary>
    /// BLL/DAL 的调用，对着 SQL Server 替身
    /// </summary>
    [Collection("server")]
    public class DataAccessTests
    {
        readonly TestServer server;

        public DataAccessTests(TestServer server)
        {
            this.server = server;
        }

        [Fact]
        public void TestConnAnswersSuccessOrTheLoginError()
        {
            // TestConn reports through its return string instead of throwing: the success text, or
            // the server's error message, as with the wrong password on the next line.
            Assert.Equal("连接成功！", ConnTestBLL.TestConn(TestServer.ConnStr("master")));
            Assert.Contains("Login failed for user 'sa'.", ConnTestBLL.TestConn(TestServer.ConnStr("master", "wrong")));
        }

        [Fact]
        public void CatalogListsDatabaseTablesColumnsAndTypes()
        {
            Assert.Contains(new DatabaseInfoBLL().GetDatabaseList(), d => d.Name == server.DbName && d.DbId > 0);
            // The tables were created as Goods and Category, but the catalog reports lower-case
            // names, so the expected list is lower-case and the result is sorted before comparing.
            Assert.Equal(new[] { "category", "goods" }, new TableInfoBLL().GetTableList(server.Info, server.DbName).Select(t => t.Name).OrderBy(n => n));

            var cols = new ColumBLL().GetColum(server.Info, server.DbName, "goods").Items;
            // Xtype carries the catalog type code of each column as declared in the fixture: int,
            // varchar and money, in that order.
            Assert.Equal(new[] { 56, 167, 60 }, new[] { "goodsid", "goodsname", "price" }.Select(c => cols[c].Xtype));
            Assert.Equal("varchar", cols["goodsname"].ColumType);
            // IsFk is set only on goodsid, the PRIMARY KEY column, so the flag marks key columns
            // here.
            Assert.Equal(new[] { "goodsid" }, cols.Values.Where(c => c.IsFk).Select(c => c.Name));
            // isFk finds category's key even though it is the second column, and answers false for
            // the plain cat_name column.
            Assert.True(new ColumBLL().isFk(server.Info, server.DbName, "category", "catid"));
            Assert.False(new ColumBLL().isFk(server.Info, server.DbName, "category", "cat_name"));

            DataTypeBLL types = new DataTypeBLL();
            Assert.Equal("int", types.GetTypeInfoById(56).Name);
            Assert.Contains("money", types.GetTypeNameList());
            Assert.Contains(types.GetTypeList(), t => t.Name == "nvarchar" && t.TypeId == 231);
        }

        [Fact]
        public void QueryAnalyzerReturnsRowsCountOrTheError()
        {
            int rows;
            string msg;
            QueryAnalyzerBLL bll = new QueryAnalyzerBLL();
            Assert.Equal(2, bll.ExecuteAnySqlString("SELECT * FROM goods", server.Info, server.DbName, out rows, out msg).Tables[0].Rows.Count);
            // A non-query returns null and reports the affected count through rows: 2, one per
            // goods row.
            Assert.Null(bll.ExecuteAnySqlString("UPDATE goods SET price = price", server.Info, server.DbName, out rows, out msg));
            Assert.Equal(2, rows);
            // The literal contains the text "select", yet the statement still counts as an update:
            // null result and 2 rows.
            Assert.Null(bll.ExecuteAnySqlString("UPDATE goods SET price = price WHERE goodsname <> 'preselected'", server.Info, server.DbName, out rows, out msg));
            Assert.Equal(2, rows);
            // A bad table name is not turned into msg; the SqlException reaches the caller.
            SqlException e = Assert.Throws<SqlException>(() => bll.ExecuteAnySqlString("SELECT * FROM nothing", server.Info, server.DbName, out rows, out msg));
            Assert.Contains("\"nothing\" does not exist", e.Errors[0].Message);

            using (SqlDataReader reader = new QueryAnalyzerDAO().ExecuteAnySql("SELECT goodsname FROM goods WHERE goodsid = 2", server.Info, server.DbName, out rows, out msg))
            {
                Assert.True(reader.Read());
                Assert.Equal("ink", reader["goodsname"]);
            }
            // The alias contains "update", yet a reader still comes back; count(*) arrives as a
            // long.
            using (SqlDataReader reader = new QueryAnalyzerDAO().ExecuteAnySql("SELECT count(*) AS updates FROM goods", server.Info, server.DbName, out rows, out msg))
            {
                Assert.True(reader.Read());
                Assert.Equal(2L, reader["updates"]);
            }
            // A delete that matches nothing still returns null, with rows set to 0.
            Assert.Null(new QueryAnalyzerDAO().ExecuteAnySql("DELETE FROM goods WHERE goodsid = 0", server.Info, server.DbName, out rows, out msg));
            Assert.Equal(0, rows);
        }

        [Fact]
        public void DBManagersRunStatementsOnTheirConnection()
        {
            // DBManager keeps its connection string in a static, so it is saved here and restored
            // in finally for later tests.
            string old = DBManager.ConnStr;
            DBManager.ConnStr = TestServer.ConnStr(server.DbName);
            try
            {
                // ExecutUpdate returns the affected row count; writing the unchanged name still
                // counts the one matched row.
                Assert.Equal(1, DBManager.ExecutUpdate("UPDATE goods SET goodsname = 'pen' WHERE goodsid = 1"));
                using (SqlDataReader reader = DBManager.ExecuteQueryByParam("SELECT goodsname FROM goods WHERE goodsid = @id", new SqlParameter("@id", 2)))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("ink", reader["goodsname"]);
                }
                // Each parameter has a different CLR type, and every condition holds for goodsid
                // 1: 0.25 * 4 = 1, the decimal and DateTime equal their literals, true passes and
                // DBNull satisfies IS NULL, so 'pen' comes back.
                using (SqlDataReader reader = DBManager.ExecuteQueryByParam("SELECT goodsname FROM goods WHERE goodsid = @f * 4 AND @m = -1.25 AND @b AND @t = '2000-01-02 03:04:05' AND @n IS NULL",
                    new SqlParameter("@f", 0.25), new SqlParameter("@m", -1.25m), new SqlParameter("@b", true), new SqlParameter("@t", new DateTime(2000, 1, 2, 3, 4, 5)), new SqlParameter("@n", DBNull.Value)))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("pen", reader["goodsname"]);
                }
                Assert.Throws<SqlException>(() => DBManager.ExecuteQueryByParam("SELECT @i", new SqlParameter("@i", SqlDbType.Image) { Value = new byte[1] }));
                using (SqlDataReader reader = DBManager.ExecuteQuery("SELECT count(*) AS n FROM goods"))
                {
                    Assert.True(reader.Read());
                    Assert.Equal(2L, reader["n"]);
                }
            }
            finally
            {
                DBManager.ConnStr = old;
            }
            // _DBManager holds its connection string per instance, so nothing global has to be
            // restored.
            _DBManager db = new _DBManager() { ConnStr = TestServer.ConnStr(server.DbName) };
            Assert.Equal(1, db.ExecutUpdate("UPDATE goods SET goodsname = 'ink' WHERE goodsid = 2"));
            Assert.Equal("pen", db.ExecuteGetTable("SELECT goodsname FROM goods WHERE goodsid = 1").Tables[0].Rows[0][0]);
            using (SqlDataReader reader = db.ExecuteQuery("SELECT goodsid FROM goods ORDER BY goodsid"))
            {
                Assert.True(reader.Read());
                Assert.Equal(1, reader["goodsid"]);
            }
        }
    }
}
