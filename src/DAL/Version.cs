/*
 * Compares the running client's version with the version stored in the database and asks a web
 * service for the newest version code. CheckVersion reads Sys_Version. If the two differ, it exits
 * when the client is newer, or offers an upgrade through the modal UpdateSoftProcess dialog when
 * the client is older, exiting if the user cancels. A missing version row also exits.
 * GetNewVersionCode builds a URL from configuration and passes it to CreatePostHttpResponse, which
 * returns the response text up to a marker, or an empty string on any failure.
 */
using System;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using System.Net;
namespace PropertyMS.DAL
{
    /// <summary>
    /// 这里是程序版本有关的功能
    /// </summary>
    public class Version
    {
        /// <summary>
        /// 首先，显示当前软件版本和当前数据库版本，并比较是否一致
        /// </summary>
        public static void CheckVersion()
        {
            string Software_Version_Code = Main.SoftVersionCode;
            string strsql = "";
            strsql = "select Version_Code from Sys_Version";
            DataTable Version = SQLHelper.GetDatatable(strsql);
            if (Version.Rows.Count > 0)
            {

                string Database_Version_Code = "";
                // Only the first row of Sys_Version is read.
                Database_Version_Code = Version.Rows[0]["Version_Code"].ToString();

                

                // Equal strings skip the comparison entirely, so an exact match lets startup
                // continue with no message.
                if (Database_Version_Code !=  Software_Version_Code )
                {
                    // Versions are compared by removing the dots and parsing the rest as integers,
                    // e.g. client "2.1.0" against database "2.0.9" gives 210 > 209, so the client
                    // counts as newer. A code that still holds non-digit characters after the dots
                    // are removed makes Convert.ToInt32 throw FormatException.
                    if (Convert.ToInt32(Software_Version_Code.Replace(".", "").ToString()) > Convert.ToInt32(Database_Version_Code.Replace(".", "").ToString()))
                    {
                        //如果客户端大于数据库版本，禁止使用
                        MessageBox.Show("因客户端版本（" + Software_Version_Code + "）高于数据库版本（" + Database_Version_Code + "），所以无法正常使用本软件，请更换低版本的客户端后重试！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Application.Exit asks the message loops to close and then returns
                        // normally, so this method still runs to its end.
                        Application.Exit();
                    }
                    else 
                    {
                        //如果客户端低于数据库版本，提示升级
                        DialogResult dialogResult = MessageBox.Show("客户端版本（" + Software_Version_Code + "）低于数据库版本（" + Database_Version_Code + "），请先升级客户端版本！", "提示", MessageBoxButtons.OKCancel);
                        if (dialogResult == DialogResult.OK)
                        {
                            //填入需要传递的参数，并打开升级进度界面
                            UpdateSoftProcess uu = new UpdateSoftProcess();
                            uu.StartPosition = FormStartPosition.CenterScreen;
                            uu.NewVersionCode = Database_Version_Code;
                            uu.UpdateType = "OnlySoft";
                            // ShowDialog is modal, so CheckVersion does not return until the
                            // upgrade dialog closes; the database version is passed as the target.
                            uu.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show("升级已取消！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            Application.Exit();
                        }
                    }
                }
            }
            else
            {
                //如果未获取到数据库版本号，有可能是未能连接数据库成功，也有可能是新建数据库未写入版本记录，退出系统
                MessageBox.Show("未检测到数据库版本信息，请联系管理员进行处理！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Application.Exit();
            }         

             
        }

        /// <summary>
        /// 调用远程WEB服务来获取最新版本
        /// </summary>
        /// <returns></returns>
        public static string GetNewVersionCode()
        {
            // The base URL is read from the connectionStrings section under the name
            // SoftUpdateUrl. If that entry is absent, the indexer gives null, and the exception is
            // thrown outside the try in CreatePostHttpResponse.
            string SoftUpdateUrl = ConfigurationManager.ConnectionStrings["SoftUpdateUrl"].ConnectionString + "/GetQuery.aspx";

            string VersionCode = "";
            // The client's current version is sent as the PreVersionCode query parameter.
            VersionCode = CreatePostHttpResponse(SoftUpdateUrl + "?PreVersionCode=" + Main.SoftVersionCode);

            return VersionCode;

        }

        /// <summary>  
        /// 创建HTTP请求  
        /// </summary>  
        /// <param name="url">请求的URL</param>  
        /// <returns>响应数据</returns>  
        public static string CreatePostHttpResponse (string url)
        {
            try
            {
                // The request never sets Method, so it is sent as a GET with no body, despite the
                // method's name and the form Content-Type.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.ContentType = "application/x-www-form-urlencoded";
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 6.0; Windows NT 5.1; .NET CLR 1.1.4322)";

                HttpWebResponse myResponse = (HttpWebResponse)request.GetResponse();
                StreamReader myreader = new StreamReader(myResponse.GetResponseStream(), Encoding.UTF8);
                string responseContent = myreader.ReadToEnd();
                myResponse.Close();

                // Keeps only the text before the first "<HK>", e.g. "3.2.1<HK>rest" returns
                // "3.2.1". If the marker is absent, IndexOf gives -1 and Substring throws, which
                // the catch turns into "".
                return responseContent.Substring(0, responseContent.IndexOf("<HK>")).ToString();
            } 
            catch {
                // Any failure, such as a network error, an HTTP error status raised by
                // GetResponse, or a missing marker, yields an empty string, so callers cannot tell
                // "no version" from an error.
                return "";
            } 
        } 
    }
}
