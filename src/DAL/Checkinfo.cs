/*
 * Duplicate and reference checks: each one builds a SELECT from a table name, column names and
 * values, stores it in the shared sqlstr field, runs it through SQLHelper.GetDatatable and reports
 * how many rows came back. The add variants count any row that holds the value. The update
 * variants also leave out the row whose ID column equals the given ID, so a record being edited
 * never collides with itself. CheckExistDelete turns the same lookup into a yes/no answer, and two
 * helpers show message boxes for delete results and connection failure.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PropertyMS.DAL
{
    public class Checkinfo
    {
        /// <summary>
        /// Holds the most recent query text. Every check method overwrites it before running, so it
        /// only reflects the last call made by any caller.
        /// </summary>
        public static string sqlstr = "";

        /// <summary>
        /// Turns a value into a quoted literal by doubling embedded single quotes, so a'b becomes
        /// 'a''b'. Null becomes the empty literal ''. Table and column names never pass through
        /// here and are concatenated as given.
        /// </summary>
        private static string ToSqlLiteral(string value)
        {
            return value == null ? "''" : "'" + value.Replace("'", "''") + "'";
        }
        /// <summary>
        /// 查询重名名称或编码，选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static int checkrepeatstringadd(string tablename, string checkfield, string checkvalue)
        {

            // The result is the number of rows whose checkfield equals checkvalue exactly, so any
            // count above zero means the value is already in use. A null checkvalue throws at
            // ToString before the query is built.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "'";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }
        /// <summary>
        /// 查询重名名称或编码，选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static int checkrepeatstringadd2(string tablename, string checkfield, string checkvalue, string checkfield2, int checkvalue2)
        {

            // Both conditions must hold: the string match on checkfield and the integer equality
            // on checkfield2. The int is written unquoted, so 7 gives checkfield2=7.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "' and " + checkfield2 + "=" + checkvalue2.ToString() + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }

        /// <summary>
        /// 查询重名名称或编码，选取整数方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <param name="checkfield2"></param>
        /// <param name="checkvalue2"></param>
        /// <returns></returns>
        public static int checkrepeatIntadd2(string tablename, string checkfield, string checkvalue, string checkfield2, int checkvalue2)
        {
            // Same filter as checkrepeatstringadd2, except that the first value goes through
            // ToSqlLiteral. The int checkvalue2 is still written unquoted.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "=" + ToSqlLiteral(checkvalue.ToString()) + " and " + checkfield2 + "=" + checkvalue2.ToString() + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }
        /// <summary>
        /// 查询重名名称或编码，选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <param name="checkfield2"></param>
        /// <param name="checkvalue2"></param>
        /// <returns></returns>
        public static int checkrepeatstringor2(string tablename, string checkfield, string checkvalue, string checkfield2, string checkvalue2)
        {

            // Counts rows that match either value, so a hit on the first field or on the second
            // alone makes the result nonzero.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "' or " + checkfield2 + "=" + ToSqlLiteral(checkvalue2.ToString()) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }

        /// <summary>
        /// 查询重名名称或编码，选取整数方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static int checkrepeatintadd(string tablename, string checkfield, string checkvalue)
        {
            // The value is emitted as a quoted literal, and the database compares it with the
            // column.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "=" + ToSqlLiteral(checkvalue.ToString());
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }

        /// <summary>
        /// 编辑录入时，查询重名,选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="IDField"></param>
        /// <param name="IDValue"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static int checkrepeatstringupdate(string tablename, string IDField, string IDValue, string checkfield, string checkvalue)
        {

            // The IDField != IDValue clause leaves out the record being edited, so saving it
            // unchanged returns 0. A null IDValue becomes '' through ToSqlLiteral rather than
            // throwing.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "' and " + IDField + " !=" + ToSqlLiteral(IDValue) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }
        /// <summary>
        /// 编辑录入时，查询重名，选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="IDField"></param>
        /// <param name="IDValue"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <param name="checkfield2"></param>
        /// <param name="checkvalue2"></param>
        /// <returns></returns>
        public static int checkrepeatstringupdate2(string tablename, string IDField, string IDValue, string checkfield, string checkvalue, string checkfield2, int checkvalue2)
        {

            // A row counts only when all three hold: the string match, the integer match on
            // checkfield2, and not being the edited record.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "' and " + checkfield2 + "=" + checkvalue2.ToString() + " and " + IDField + " !=" + ToSqlLiteral(IDValue) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }
        /// <summary>
        /// 编辑录入时，查询重名，选取字符串方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="IDField"></param>
        /// <param name="IDValue"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <param name="checkfield2"></param>
        /// <param name="checkvalue2"></param>
        /// <returns></returns>
        public static int checkrepeatstringupdate2or(string tablename, string IDField, string IDValue, string checkfield, string checkvalue, string checkfield2, string checkvalue2)
        {

            // The parentheses keep the OR together. Without them, AND binds tighter, the ID
            // exclusion would apply only to the checkfield2 branch, and the edited record could
            // match its own checkfield value.
            sqlstr = "select " + checkfield + " from " + tablename + " where (" + checkfield + "='" + checkvalue.ToString().Replace("'", "''") + "' or " + checkfield2 + "=" + ToSqlLiteral(checkvalue2.ToString()) + ") and " + IDField + " !=" + ToSqlLiteral(IDValue) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }

        /// <summary>
        /// 编辑录入时，查询重名，选取整数方式查询
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="IDField"></param>
        /// <param name="IDValue"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static int checkrepeatintupdate(string tablename, string IDField, string IDValue, string checkfield, string checkvalue)
        {
            // Update counterpart of checkrepeatintadd: both the checked value and the ID are
            // quoted literals, and the edited record is excluded.
            sqlstr = "select " + checkfield + " from " + tablename + " where " + checkfield + "=" + ToSqlLiteral(checkvalue.ToString()) + " and " + IDField + " !=" + ToSqlLiteral(IDValue) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            return dt.Rows.Count;
        }

        /// <summary>
        /// 删除前有操作，是否存在操作记录
        /// </summary>
        /// <param name="tablename"></param>
        /// <param name="checkfield"></param>
        /// <param name="checkvalue"></param>
        /// <returns></returns>
        public static bool CheckExistDelete(string tablename, string checkfield, string checkvalue)
        {
            // TOP 1 is enough because only existence matters.
            sqlstr = "select top 1 " + checkfield + " from " + tablename + " where " + checkfield + "=" + ToSqlLiteral(checkvalue.ToString()) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // The answer is inverted against the lookup. True means no row references the value
            // and deletion may proceed; false means at least one row does.
            if (dt.Rows.Count > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// 列表删除时提出提示信息
        /// </summary>
        /// <param name="AllCount"></param>
        /// <param name="SuccessCount"></param>
        /// <param name="DontCount"></param>
        /// <param name="FailCount"></param>
        public static void ShowDeleteMessinfo(int AllCount, int SuccessCount, int DontCount, int FailCount)
        {
            // The total line is always shown, and each later line is added only when its count is
            // nonzero. For 5 selected, 3 deleted, 2 referenced and 0 failed, the box shows three
            // lines and no failure line.
            string Message = "共选中： " + AllCount.ToString() + " 条";
            if (SuccessCount != 0)
            {
                Message += "\n删除成功： " + SuccessCount.ToString() + " 条";
            }
            if (DontCount != 0)
            {
                Message += "\n已被引用无法删除： " + DontCount.ToString() + " 条";
            }
            if (FailCount != 0)
            {
                Message += "\n其他原因删除失败： " + FailCount.ToString() + " 条";
            }
            //显示提示信息
            MessageBox.Show(Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// 添加提示：服务器连接失败！
        /// </summary>
        public static void ShowServerError()
        {
            // Uses the warning icon, unlike the information icon used for delete results.
            MessageBox.Show("服务器连接失败！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
