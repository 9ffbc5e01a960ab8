/*
 * Runs SQLHelper's ExcuteScalar, GetDatatable and Getcmd against the database set up by the shared
 * "App" collection fixture. The tests check that typed parameters, SQL Server functions and
 * identity values come back intact, and how each entry point reacts to a failing statement. Every
 * test writes its own E_Basic_Log rows under a distinct Log_Page value and filters on it, so each
 * reads back only what it inserted.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PropertyMS.DAL;
using Xunit;

namespace PropertyMS.Tests
{
    /// <summary>The program's own SQLHelper against the SQL Server stand-in and the shipped schema.</summary>
    [Collection("App")]
    public class DatabaseTests
    {
        /// <summary>
        /// Asking for AppFixture makes xUnit create the collection's shared fixture before these
        /// tests call SQLHelper.
        /// </summary>
        public DatabaseTests(AppFixture app) { }

        [Fact]
        public void ParameterisedInsertReadsBackWithSqlServerTypes()
        {
            // ExcuteScalar serves here as a plain insert, with the Chinese text and the DateTime
            // passed as typed parameters, so the read-back can compare exact values.
            SQLHelper.ExcuteScalar("insert into E_Basic_Log(Community_ID,Log_UserName,Log_Date,Log_Page,Log_Button) values(@c,@u,@d,@p,@b)",
                new SqlParameter("@c", 1), new SqlParameter("@u", "测试员"), new SqlParameter("@d", new DateTime(2024, 3, 5, 8, 30, 0)),
                new SqlParameter("@p", "数据库测试"), new SqlParameter("@b", "新增"));
            DataTable dt = SQLHelper.GetDatatable("select Community_ID,Log_UserName,Log_Date from E_Basic_Log where Log_Page=@p", new SqlParameter("@p", "数据库测试"));
            Assert.Equal(1, dt.Rows.Count);
            // Community_ID must come back as Int32, showing that the schema's column type survives
            // GetDatatable.
            Assert.Equal(typeof(int), dt.Columns["Community_ID"].DataType);
            Assert.Equal("测试员", dt.Rows[0]["Log_UserName"]);
            Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), dt.Rows[0]["Log_Date"]);
        }

        [Fact]
        public void SelectWithTopConvertIsNullConcatAndRowNumber()
        {
            SQLHelper.Getcmd("insert into E_Basic_Log(Community_ID,Log_UserName,Log_Date,Log_Page,Log_Button) values(1,'甲','2024-01-02 10:00:00','查询测试',null)");
            SQLHelper.Getcmd("insert into E_Basic_Log(Community_ID,Log_UserName,Log_Date,Log_Page,Log_Button) values(1,'乙','2024-01-03 11:00:00','查询测试','删除')");
            // ROW_NUMBER sorts by date descending, so the 01-02 row gets rn 2, while top 1 with
            // the outer ascending order picks that same row. Style 111 formats it as "2024/01/02",
            // and its null Log_Button becomes '无' through ISNULL.
            DataTable dt = SQLHelper.GetDatatable("select top 1 ROW_NUMBER() over(order by Log_Date desc) as rn, CONVERT(varchar(100),Log_Date,111) as d, ISNULL(Log_Button,'无') as b, Log_UserName+'-'+Log_Page as n from E_Basic_Log where Log_Page='查询测试' order by Log_Date asc");
            Assert.Equal(1, dt.Rows.Count);
            // ROW_NUMBER yields bigint, hence the conversion to Int64 before comparing.
            Assert.Equal(2L, Convert.ToInt64(dt.Rows[0]["rn"]));
            Assert.Equal("2024/01/02", dt.Rows[0]["d"]);
            Assert.Equal("无", dt.Rows[0]["b"]);
            Assert.Equal("甲-查询测试", dt.Rows[0]["n"]);
        }

        [Fact]
        public void IdentityAfterInsertIsTheNewKey()
        {
            // The insert and select @@IDENTITY run as one batch in a single call, so the returned
            // scalar is the new Log_ID.
            object id = SQLHelper.ExcuteScalar("insert into E_Basic_Log(Community_ID,Log_UserName,Log_Date,Log_Page,Log_Button) values(1,'丙',GETDATE(),'标识测试','新增');select @@IDENTITY");
            Assert.Equal("丙", AppFixture.Scalar("select Log_UserName from E_Basic_Log where Log_ID=" + id));
        }

        [Fact]
        public void BadStatementThrowsFromGetcmdAndGivesEmptyTableFromGetDatatable()
        {
            // The same kind of failing statement behaves differently: Getcmd lets the SqlException
            // through, naming the table, while GetDatatable returns an empty table, which looks
            // the same as a query with no rows.
            var ex = Assert.Throws<SqlException>(() => SQLHelper.Getcmd("update No_Such_Table set X=1"));
            Assert.Contains("No_Such_Table", ex.Message);
            Assert.Equal(0, SQLHelper.GetDatatable("select X from No_Such_Table").Rows.Count);
        }
    }
}
