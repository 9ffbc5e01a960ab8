/*
 * Runs SQL against a separate SQL Server whose connection settings are stored per community in the
 * application's own database. Each execution method first calls GetKingdeeServer to read the
 * Sys_Kingdee_Server rows for Main.CommunityID, builds a connection string from the first row's
 * IP, database, user and password columns, and runs its statement on a new connection that is
 * disposed when the method ends. One method fills and returns a DataTable, and two return
 * affected-row counts, one of them with parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;

namespace PropertyMS.DAL
{
    /// <summary>
    /// 对接金蝶(版本2003和2008都适用) 包括结转
    /// </summary>
    public class KingdeeLink
    {
        /// <summary>
        /// 获取金蝶服务器配置
        /// </summary>
        /// <returns></returns>
        public static DataTable GetKingdeeServer()
        {
            string strsql="";
            // The community id is concatenated directly into the SQL text, and every column of the
            // configuration row is returned.
            strsql="select * from Sys_Kingdee_Server where Community_ID="+Main.CommunityID;
            DataTable Admindatatable=SQLHelper.GetDatatable(strsql);
            return Admindatatable;
        }

        /// <summary>
        /// 返回金蝶的Datatable
        /// </summary>
        /// <param name="Sqlstr">Sql语句</param>
        /// <returns></returns>
        public static DataTable GetDataTableKingdee(string Sqlstr)
        {
            DataTable Admindatatable = GetKingdeeServer();
            // If the community has no configuration row, Rows[0] throws before any connection is
            // attempted; when several rows exist, only the first is used.
            string serverip = Admindatatable.Rows[0]["Kingdee_Server_IP"].ToString();
            string database = Admindatatable.Rows[0]["Kingdee_Server_DB"].ToString();
            string userid = Admindatatable.Rows[0]["Kingdee_Server_SA"].ToString();
            string pwd = Admindatatable.Rows[0]["Kingdee_Server_Pwd"].ToString(); 

            // The settings are joined in order into "server=...;database=...;uid=...;pwd=..."
            // form, which is SQL Server authentication with the stored user and password.
            using (SqlConnection EntersConnection = new SqlConnection(string.Concat(new object[] { "server=", serverip, ";database=", database, ";uid=", userid, ";pwd=", pwd })))
            {
                SqlDataAdapter adpter = new SqlDataAdapter(Sqlstr, EntersConnection);
                DataTable dt = new DataTable();

                // Fill opens and closes the connection itself. Any error is passed on to the
                // caller rather than returning an empty or partly filled table.
                try
                {
                    adpter.Fill(dt);
                }
                catch (Exception)
                {
                    throw;
                }

                return dt;
            }
        }

        /// <summary>
        /// Returns the affected-row count. As with the query method, connection and execution errors
        /// propagate to the caller.
        /// </summary>
        public static int GetcmdKingdee(string Sqlstr)
        {
            // This reads the same configuration row and builds the same connection string as
            // GetDataTableKingdee.
            DataTable Admindatatable = GetKingdeeServer();
            string serverip = Admindatatable.Rows[0]["Kingdee_Server_IP"].ToString();
            string database = Admindatatable.Rows[0]["Kingdee_Server_DB"].ToString();
            string userid = Admindatatable.Rows[0]["Kingdee_Server_SA"].ToString();
            string pwd = Admindatatable.Rows[0]["Kingdee_Server_Pwd"].ToString(); 

            using (SqlConnection EntersConnection = new SqlConnection(string.Concat(new object[] { "server=", serverip, ";database=", database, ";uid=", userid, ";pwd=", pwd })))
            {
                SqlCommand cmd = new SqlCommand(Sqlstr, EntersConnection);
                // Unlike SqlDataAdapter.Fill, ExecuteNonQuery needs an open connection; the using
                // block closes it even when the command throws.
                EntersConnection.Open();
                // ExecuteNonQuery gives the affected-row count for INSERT, UPDATE and DELETE, and
                // -1 for other statements.
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// This is the parameterized form of GetcmdKingdee, with the same configuration lookup and
        /// the same connection handling.
        /// </summary>
        public static int GetcmdKingdeePara(string sql, params SqlParameter[] pms)
        {
            DataTable Admindatatable = GetKingdeeServer();
            string serverip = Admindatatable.Rows[0]["Kingdee_Server_IP"].ToString();
            string database = Admindatatable.Rows[0]["Kingdee_Server_DB"].ToString();
            string userid = Admindatatable.Rows[0]["Kingdee_Server_SA"].ToString();
            string pwd = Admindatatable.Rows[0]["Kingdee_Server_Pwd"].ToString(); 

            using (SqlConnection conn = new SqlConnection(string.Concat(new object[] { "server=", serverip, ";database=", database, ";uid=", userid, ";pwd=", pwd })))
            {
                int iCount;
                using (SqlCommand com = new SqlCommand(sql, conn))
                {
                    // A null array adds no parameters; calling with no extra arguments passes an
                    // empty array, which also adds none.
                    if (pms != null)
                    {
                        com.Parameters.AddRange(pms);
                    }
                    conn.Open();

                    iCount = com.ExecuteNonQuery();
                    // A SqlParameter can belong to only one command's collection at a time, so
                    // clearing them lets the caller reuse the same parameter objects with another
                    // command.
                    com.Parameters.Clear();
                }
                return iCount;
            }
        }
    }
}
