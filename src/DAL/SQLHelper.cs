/*
 * Runs SQL Server queries and commands for the data layer, and also holds an MD5 hex helper, a
 * connection-string writer for the app config, and lookups for charging point settings. Almost
 * every helper opens its own connection from connStr and closes it before returning.
 * ExcuteDataReader is the exception: the connection stays open until the caller closes the
 * returned reader. The point lookups build on the parameterised GetDatatable overload, so they use
 * the same connection string and the same error behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

using System.Data;
using System.Configuration;
using System.Data.SqlClient;


/// <summary>
/// SQLHelper 操作数据库的方法的集合。
/// </summary>
namespace PropertyMS.DAL
{
    public static class SQLHelper
    {
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public static string connStr = Main.ConStr;
       /// <summary>
       /// 获取数据表
       /// </summary>
       /// <param name="strSelectCmd">查询语句</param>
       /// <returns>DataTable</returns> 
        #region public static DataTable GetDatatable(string strSelectCmd)
        public static DataTable GetDatatable(string strSelectCmd)
        {
            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
            //连接一个数据集  并创建Connection对象 
            {
                // Fill opens the closed connection itself and closes it again afterwards, so no
                // explicit Open is needed here.
                SqlDataAdapter adp = new SqlDataAdapter(strSelectCmd, conn);
                DataTable table = new DataTable();
                try
                {
                    // Any failure is swallowed, so the caller gets whatever Fill had loaded, often
                    // an empty table, and cannot tell an error from an empty result.
                    adp.Fill(table);
                }
                catch(Exception ex)
                {}
                return table;
            }
        }
        #endregion

        /// <summary>
        /// 获取数据表（带参数）
        /// </summary>
        /// <param name="strSelectCmd">查询语句</param>
        /// <param name="paras">参数</param>
        /// <returns>DataTable</returns>
        public static DataTable GetDatatable(string strSelectCmd, params SqlParameter[] paras)
        {
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                SqlDataAdapter adp = new SqlDataAdapter(strSelectCmd, conn);
                // Unlike the overload above, errors are not swallowed here; the catch rethrows
                // them unchanged.
                adp.SelectCommand.Parameters.AddRange(paras);
                DataTable table = new DataTable();
                try
                {
                    adp.Fill(table);
                }
                catch (Exception)
                { throw; }
                return table;
            }
        }

        /// <summary>
        /// 通过泛型返回一个集合
        /// </summary>
        /// <typeparam name="T2"></typeparam>
        /// <param name="strSelectCmd"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        #region public static List<T2> ExcuteList<T2>(string strSelectCmd,params SqlParameter[]paras)
        public static List<T2> ExcuteList<T2>(string strSelectCmd, params SqlParameter[] paras)
        {


            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
                //连接一个数据集  并创建Connection对象 
            {
                SqlDataAdapter adp = new SqlDataAdapter(strSelectCmd, conn);

                adp.SelectCommand.Parameters.AddRange(paras);

                DataTable table = new DataTable();

                // Errors from Fill propagate, and the using block still disposes the connection.
                adp.Fill(table);

                // When the query returns no rows the method falls through to return null, not an
                // empty list, so callers must check for null.
                if (table.Rows.Count > 0)
                {
                    List<T2> listT = new List<T2>();
                    foreach (DataRow rows in table.Rows)
                    {
                        Type t2Type = typeof(T2);
                        // T2 needs a public parameterless constructor, or CreateInstance throws.
                        T2 t2 = (T2)Activator.CreateInstance(t2Type);
                        System.Reflection.PropertyInfo[] ps = t2Type.GetProperties();
                        // Each public property of T2 must match a column name in the result; a
                        // missing column makes rows[name] throw, while extra columns are ignored.
                        // For example, with properties Id and Name and columns Id, Name and
                        // Remark, Remark is never read.
                        foreach (System.Reflection.PropertyInfo p in ps)
                        {
                            string name = p.Name;
                            // Database NULL becomes null so that SetValue can assign it; for a
                            // non-nullable value-type property, SetValue then leaves the type's
                            // default value.
                            object value = rows[name] == DBNull.Value ? null : rows[name];
                            p.SetValue(t2, value, null);
                        }
                        listT.Add(t2);
                    }
                    return listT;
                }
            }
            return null;
        }
        #endregion


        /// <summary>
        /// 获取数据库记录集（SqlDataReader专用）返回记录集
        /// </summary>
        /// <param name="strSelectCmd"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        #region public static SqlDataReader ExcuteDataReader(string strSelectCmd,params SqlParameter[]paras)
        public static SqlDataReader ExcuteDataReader(string strSelectCmd, params SqlParameter[] paras)
        {
            //创建Connection (From connectionHelp)
            SqlConnection conn = null;
            try
            {
                conn = new SqlConnection(connStr);
                //连接一个数据集  并创建Connection对象 
                SqlCommand command = new SqlCommand(strSelectCmd, conn);
                command.Parameters.AddRange(paras);
                //开放数据连接
                // Open conntion
                conn.Open();

                //创建SqlDataReader,并用Command对象的ExecuteReader()方法初始化该对象,  
                // ExcuteReader() method create a SqlDataReader instance,   
                //CommandBehavior: options for statement execution and data access.
                SqlDataReader reader = command.ExecuteReader(CommandBehavior.CloseConnection);

                // CommandBehavior.CloseConnection ties the connection to the reader, so the caller
                // must close or dispose the reader, or the connection stays open.
                return reader;

            }
            catch (Exception ex)
            {
                // On failure the connection is released here, because no reader exists yet to
                // close it, and the exception is then rethrown.
                conn.Dispose();
                throw (ex);
            }
        }
        #endregion

        /// <summary>
        /// 获得记录集
        /// </summary>
        /// <param name="strCmd"></param>
        /// <returns>int类型的返回值</returns>
        #region public static int Getcmd(string strCmd)
        public static int Getcmd(string strCmd)
        {
            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                //连接一个数据集  并创建Connection对象 
                SqlCommand command = new SqlCommand(strCmd, conn);

                //开放数据连接
                // Open conntion
                conn.Open();


                // ExecuteNonQuery returns the number of rows affected; this overload binds no
                // parameters, so any values must already be in strCmd.
                return command.ExecuteNonQuery();
            }
        }
        #endregion
        /// <summary>
        /// 为插入数据时候的语句提供数据库的连接
        /// </summary>
        /// <param name="strSelectCmd"></param>
        /// <returns></returns>
        /// <remarks>
        /// 用途：主要用于存储数据时候供数据库提供连接       
        /// </remarks>
        #region public static int ExcuteScalar(string strSelectCmd)
        public static object ExcuteScalar(string strSelectCmd, params SqlParameter[] paras)
        {
            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                //连接一个数据集  并创建Connection对象 
                SqlCommand cmd = new SqlCommand(strSelectCmd, conn);
                cmd.Parameters.AddRange(paras);
                //开放数据连接
                // Open conntion
                conn.Open();

                // Returns the first column of the first row; this is null when there are no rows
                // and DBNull.Value when that column is NULL.
                return cmd.ExecuteScalar();
            }
        }
        #endregion

        public static T ExcuteScalar<T>(string strSelectCmd, params SqlParameter[] paras)
        {
            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
            {
                //连接一个数据集  并创建Connection对象 
                SqlCommand cmd = new SqlCommand(strSelectCmd, conn);
                cmd.Parameters.AddRange(paras);
                //开放数据连接
                // Open conntion
                conn.Open();

                object obj = cmd.ExecuteScalar();
                // Convert.ChangeType converts the raw value to the requested type; for example, an
                // int COUNT result with T as long gives a long. No row (null) or a NULL value
                // throws for value types such as int.
                return (T)Convert.ChangeType(obj, typeof(T));
            }
        }


        #region MD5加密算法
        //MD5加密算法
        public static string MD5Encrypt32(string password)
        {
            string pwd = string.Empty;
            MD5 md5 = MD5.Create();//实例化一个md5对像  
            // 加密后是一个字节类型的数组，这里要注意编码UTF8/Unicode等的选择　  
            byte[] s = md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            // A 16-byte hash becomes 32 characters; X2 writes each byte as two uppercase hex
            // digits, so 0x0A becomes "0A".
            for (int i = 0; i < s.Length; i++)
            {
                // 将得到的字符串使用十六进制类型格式。格式后的字符是小写的字母，如果使用大写（X）则格式后的字符是大写字符  
                pwd = pwd + s[i].ToString("X2");
            }
            return pwd;
        }

        #endregion

        #region 连接全局化设置

        public static string UpdateConnectionStringsConfig(string newName, string newConString)
        {
            try
            {
                string Path = Application.ExecutablePath;

                // Opens the configuration file that belongs to the running executable, so the
                // change persists for later runs.
                System.Configuration.Configuration config = System.Configuration.ConfigurationManager.OpenExeConfiguration(Path);
                bool exist = false;
                if (config.ConnectionStrings.ConnectionStrings[newName] != null)
                {
                    exist = true;
                }

                // An existing entry with the same name is removed first, so Add stores the new
                // value instead of clashing with the old one.
                if (exist)
                {
                    config.ConnectionStrings.ConnectionStrings.Remove(newName);
                }
                System.Configuration.ConnectionStringSettings mySettings = new System.Configuration.ConnectionStringSettings(newName, newConString);
                config.ConnectionStrings.ConnectionStrings.Add(mySettings);
                config.Save(System.Configuration.ConfigurationSaveMode.Modified);
                // Refreshing makes later ConfigurationManager reads see the saved value; connStr
                // is not touched, so the helpers keep the old string until it is reassigned.
                System.Configuration.ConfigurationManager.RefreshSection("connectionStrings");
                // The result is reported as the string "1" for success or "0" for any failure, not
                // as an exception.
                return "1";
            }

            catch
            {
                return "0";
            }
        }

        #endregion

        /// <summary>
        /// 保存文件流
        /// </summary>
        /// <param name="buffer"></param>
        /// <returns></returns>
        public static int GetcmdPara(string strCmd, byte[] buffer)
        {
            //创建Connection (From connectionHelp)
            using (SqlConnection conn = new SqlConnection(connStr))
            {

                SqlCommand comm = conn.CreateCommand();
                comm.CommandText = strCmd;
                comm.Parameters.Clear();
                // The byte array is always bound as @ShowPic_Src, so strCmd must use exactly that
                // parameter name.
                comm.Parameters.Add("@ShowPic_Src", (object)buffer);//缓冲字节
                //连接一个数据集  并创建Connection对象 

                //开放数据连接
                // Open conntion
                conn.Open();


                // Returns the number of rows affected by the statement.
                return comm.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 获取收费点
        /// </summary>
        /// <param name="Charging_Item_ID"></param>
        /// <returns></returns>
        public static DataTable GetPointInfoByChargeID(string Charging_Item_ID)
        {
            string strSql = "";
            strSql = "select Charging_Item_PointNumber,Charging_Item_PointType from E_Basic_Charging_Item where Charging_Item_ID=@Charging_Item_ID";
            // Looks up the decimal places and rounding type configured for one charging item.
            DataTable objTable = GetDatatable(strSql, new SqlParameter("@Charging_Item_ID", (object)Charging_Item_ID));
            // An item with no row, such as an unknown ID, falls back to the community-wide
            // setting, so callers always read the same two column names.
            if (objTable.Rows.Count > 0)
            {
                return objTable;
            }
            else
            {
                return GetSysSettingPoint();
            }
        }

        public static DataTable GetSysSettingPoint()
        {
            string strSql = "";
            // The aliases rename the receive-set columns to the charging item column names, so
            // both lookups return tables of the same shape.
            strSql = "select Receive_Set_MoneyPoint as Charging_Item_PointNumber,Receive_Set_LingSet as Charging_Item_PointType from E_Basic_Receive_Set where Receive_Set_CommunityID=@CommunityID";
            // Filtered by Main.CommunityID; when the community has no setting row either, the
            // caller gets an empty table.
            DataTable objTable = SQLHelper.GetDatatable(strSql, new SqlParameter("@CommunityID", (object)Main.CommunityID));
            return objTable;
        }
    }
}
