/*
 * Builds a web page address for the community notice editor and loads it into the embedded browser
 * when the form opens. The base address comes from the community's Wechat_Setting row. The query
 * string carries the user and community from Main, an edit mode taken from FormType, and EditID,
 * so callers set FormType and EditID before the form loads. Saving works only in add mode: it
 * checks the hidden title and content boxes, inserts a Wechat_Notice row and asks the owning
 * WechatNoticeManage form to refresh.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using PropertyMS.DAL;
using System.Web;
using System.Linq;

namespace PropertyMS.Setting
{
	public partial class WechatNoticeManageAddEdit : System.Windows.Forms.Form
	{
        /// <summary>
        /// "新增", "修改" and "查看" map to edit types 1, 2 and 3; any other value leaves EditType empty
        /// in the page address.
        /// </summary>
        public string FormType = "";
        public string EditID = "";
        string sqlstr = "";

		public WechatNoticeManageAddEdit()
		{
			InitializeComponent();
		}


		private void UserInfoAddEdit_Load(object sender, EventArgs e)
		{
            string validate = "";
            //获取页面地址
            validate = MakePageUrl();
            WebBrowserMain.Url = new Uri(validate);
		}
        private string MakePageUrl()
        {
            string pageurl = "";
            string userid = "";
            string communityid = "";
            string edittype = "";
            userid = Main.UserID;
            communityid = Main.CommunityID;
            if (FormType == "新增")
            {
                edittype = "1";
            }
            else if (FormType == "修改")
            {
                edittype = "2";
            }
            else if (FormType == "查看")
            {
                edittype = "3";
            }
            string bindurl = "";
            bindurl = GetBindUrl();
            pageurl = bindurl + "/PagePC/NoticeAddPC.aspx?UserID=" + userid + "&CommunityID=" + communityid + "&EditType=" + edittype + "&EditID=" + EditID + "";
            return pageurl;
        }
        private string GetBindUrl()
        {
            string bindurl = "";
            string sqlstr = "";
            sqlstr = "select Setting_Url from Wechat_Setting where Community_ID=" + Main.CommunityID + "";
            System.Data.DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Only the first column of the first row is used; with no row for the community, a
            // fixed default base address is returned.
            if (dt.Rows.Count > 0)
            {
                bindurl = dt.Rows[0][0].ToString();
            }
            else
            {
                bindurl = "http://www.property-service.example";
            }
            return bindurl;
        }
        private void initwindow()
        {
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
                getdata();
            }
            else
            { }
        }
        protected void getdata()
        {
            // Fills the hidden title and content boxes from the notice with EditID; with no
            // matching row they keep their current text.
            string sqlstr = "select Notice_Title,Notice_Content from Wechat_Notice where Notice_ID=" + EditID + "";
            System.Data.DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TxtTitle.Text = dt.Rows[0]["Notice_Title"].ToString();
                richTextBox1.Text = dt.Rows[0]["Notice_Content"].ToString();
            }
        }
		private void btnclose_Click(object sender, EventArgs e)
		{
			InitForm.AddLog("小区公告", "关闭");
			Close();
		}

		private void btnsave_Click(object sender, EventArgs e)
		{
			InitForm.AddLog("小区公告", "保存");
            // Only add mode inserts; in other modes a save logs the click and does nothing more.
            if (FormType == "新增")
            {
                adddata();
            }
            else 
            { }
		}
        protected void adddata()
        {
            if (checknull() == true)
            {
                sqlstr = "insert into Wechat_Notice(Notice_Title,Notice_Content,Community_ID,Notice_User,Notice_Date)" + 
                "values('" + SqlText(TxtTitle.Text.Trim().ToString()) + "','" + SqlText(richTextBox1.Text.Trim().ToString()) + "'," + Main.CommunityID + ",'" + SqlText(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";

                // Exactly one affected row counts as success; any other count shows the failure
                // message and leaves the form open.
                int i = SQLHelper.Getcmd(sqlstr);
                if (i == 1)
                {
                    MessageBox.Show("成功!", "消息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Runs before Close and casts Owner to WechatNoticeManage, so this form must
                    // be shown with that form as its owner.
                    refreshwindow();
                    this.Close();
                }
                else
                {
                    MessageBox.Show("失败!", "消息提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        private static string SqlText(string value)
        {
            // Doubles single quotes so the text can sit inside a quoted SQL literal; null becomes
            // an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        private bool checknull()
        {
            // The title is checked before the content, so at most one warning shows; text made
            // only of whitespace counts as empty.
            if (TxtTitle.Text.Trim().ToString() == "")
            {
                MessageBox.Show("发布失败：标题必须填写!", "消息提示",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            if (richTextBox1.Text.Trim().ToString() == "")
            {
                MessageBox.Show("发布失败：公告内容不能为空!", "消息提示",
               MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }
        private void refreshwindow()
        {
            WechatNoticeManage parentForm = (WechatNoticeManage)this.Owner;
            parentForm.Refresh_Method();
        }
	}
}
