/*
 * Shows the lease contract for one lease record. On load, GetData reads the row named by EditID,
 * with its room, unit, floor and community names, into string fields. The load handler then joins
 * those fields into a query string of Chinese keys and opens ContractModel.html from the program's
 * base directory with that string appended. The page does the layout; this form only supplies the
 * values through the address. EditID must be set before the form is shown, because GetData puts it
 * straight into the SQL text.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// Holds a single WebBrowser docked to fill the fixed-size window.
    /// </summary>
    public class Contract : Form
    {


        private WebBrowser webBrowser1;
        /// <summary>
        /// Key of the E_Fee_LeaseHouse row to show; it goes without quotes into the WHERE clause in
        /// GetData.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// Holds key=value pairs joined by &amp;, with no leading question mark; the mark is added
        /// when navigating.
        /// </summary>
        private string url = "";
        /// <summary>
        /// This field and those below each hold one column of the row GetData reads, as text; all
        /// start empty and stay empty when no row matches.
        /// </summary>
        private string Community_Name = "";
        private string Floor_Name = "";
        private string Unit_Name = "";
        private string Room_Code = "";
        private string LeaseHouse_Name = "";
        private string LeaseHouse_Sex = "";
        private string LeaseHouse_Tel = "";
        private string LeaseHouse_IDCard = "";
        private string LeaseHouse_Address = "";
        private string LeaseHouse_ContractCode = "";
        private string LeaseHouse_SDate = "";
        private string LeaseHouse_MonthNum = "";
        private string LeaseHouse_Edate = "";
        private string LeaseHouse_Price = "";
        private string LeaseHouse_DepositMoney = "";
        private string LeaseHouse_YaNum = "";
        private string LeaseHouse_FuNum = "";
        private string LeaseHouse_LeaseMoney = "";
        private string LeaseHouse_Mark = "";
        private System.ComponentModel.IContainer components = null;
        public Contract()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runs on the form's Load event, which InitializeComponent wires to it. GetData must run
        /// first so the fields are filled before they are read. For a record in community A, floor
        /// 1, unit 2, room 301, the string starts 小区=A&amp;楼座=1&amp;单元=2&amp;房间=301.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            GetData();
            // Starts from empty so the string holds only this load's pairs.
            url = "";
            url = url  + "小区="+Community_Name;
            url = url + "&楼座=" + Floor_Name;
            url = url + "&单元=" + Unit_Name;
            url = url + "&房间=" + Room_Code;
            url = url + "&姓名=" + LeaseHouse_Name;
            url = url + "&性别=" + LeaseHouse_Sex;
            url = url + "&电话=" + LeaseHouse_Tel;
            url = url + "&身份证=" + LeaseHouse_IDCard;
            url = url + "&地址=" + LeaseHouse_Address;
            url = url + "&合同号=" + LeaseHouse_ContractCode;
            // Start and end dates are parsed back from the stored text and cut to the current
            // culture's short date form, which drops the time part; this needs date text that
            // Convert.ToDateTime can parse.
            url = url + "&始租日=" + (Convert.ToDateTime(LeaseHouse_SDate).ToShortDateString());
            url = url + "&周期=" + LeaseHouse_MonthNum;
            url = url + "&止租日=" + (Convert.ToDateTime(LeaseHouse_Edate).ToShortDateString());
            // The three money amounts pass through InitForm.SetDecimalPointNew with the arguments
            // 2 and 1; every other value is appended as stored.
            url = url + "&单价=" + InitForm.SetDecimalPointNew(LeaseHouse_Price.ToString(), 2,1);
            url = url + "&押金=" + InitForm.SetDecimalPointNew(LeaseHouse_DepositMoney.ToString(), 2, 1);
            url = url + "&押几=" + LeaseHouse_YaNum;
            url = url + "&付几=" + LeaseHouse_FuNum;
            url = url + "&租金=" + InitForm.SetDecimalPointNew(LeaseHouse_LeaseMoney.ToString(), 2,1);
            url = url + "&备注=" + LeaseHouse_Mark;
            // The page ships in the program folder.
            this.webBrowser1.Navigate("file:///"+System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ContractModel.html")+"?"+url+"");
  

        }
        /// <summary>
        /// 获取数据
        /// </summary>
        private void GetData()
        {
            // TTA takes the lease row and turns LeaseHouse_Sex into text: 1 gives 男, and any other
            // value, null included, gives 女. TTB walks room to unit to floor to community through
            // left joins, so a missing location row yields null names instead of dropping the
            // lease row.
            string sql = "";
            sql += "select Community_Name,Floor_Name,Unit_Name,Room_Code,LeaseHouse_Name,LeaseHouse_Sex,LeaseHouse_Tel,";
            sql += "LeaseHouse_IDCard,LeaseHouse_Address,LeaseHouse_ContractCode,LeaseHouse_SDate,LeaseHouse_MonthNum,";
            sql += "LeaseHouse_Edate,LeaseHouse_Price,LeaseHouse_DepositMoney,LeaseHouse_YaNum,LeaseHouse_FuNum,";
            sql += "LeaseHouse_LeaseMoney,LeaseHouse_Mark";
            sql += " from(";
            sql += "select Room_ID, LeaseHouse_Name,case LeaseHouse_Sex when 1 then '男' else '女' end as LeaseHouse_Sex,LeaseHouse_Tel,";
            sql += "LeaseHouse_IDCard, LeaseHouse_Address, LeaseHouse_ContractCode, LeaseHouse_SDate, LeaseHouse_MonthNum,";
            sql += "LeaseHouse_Edate, LeaseHouse_Price, LeaseHouse_DepositMoney, LeaseHouse_YaNum, LeaseHouse_FuNum,";
            sql += "LeaseHouse_LeaseMoney, LeaseHouse_Mark";
            sql += " from E_Fee_LeaseHouse";
            sql += " where LeaseHouse_ID = " + EditID + "";
            sql += ") as TTA left join (";
            sql += "select Room_ID, Room_Code, Unit_Name, Floor_Name, Community_Name";
            sql += " from (";
            sql += "select Room_ID, Room_Code, Unit_ID from E_Basic_Info_Room";
            sql += ") as TA left join(";
            sql += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            sql += ") as TB on TA.Unit_ID = TB.Unit_ID left join(";
            sql += "select Floor_ID, Floor_Name, Community_ID from E_Basic_Info_Floor";
            sql += ") as TC on TB.Floor_ID = TC.Floor_ID left join(";
            sql += "select Community_ID, Community_Name from E_Basic_Info_Community";
            sql += ") as TD on tc.Community_ID = TD.Community_ID";
            sql += ") as TTB on TTA.Room_ID = TTB.Room_ID";
            // Only the first row is read.
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                // DBNull values from the left joins become empty strings through ToString.
                Community_Name = dt.Rows[0]["Community_Name"].ToString();
                Floor_Name = dt.Rows[0]["Floor_Name"].ToString();
                Unit_Name = dt.Rows[0]["Unit_Name"].ToString();
                Room_Code = dt.Rows[0]["Room_Code"].ToString();
                LeaseHouse_Name = dt.Rows[0]["LeaseHouse_Name"].ToString();
                LeaseHouse_Sex = dt.Rows[0]["LeaseHouse_Sex"].ToString();
                LeaseHouse_Tel = dt.Rows[0]["LeaseHouse_Tel"].ToString();
                LeaseHouse_IDCard = dt.Rows[0]["LeaseHouse_IDCard"].ToString();
                LeaseHouse_Address = dt.Rows[0]["LeaseHouse_Address"].ToString();
                LeaseHouse_ContractCode = dt.Rows[0]["LeaseHouse_ContractCode"].ToString();
                LeaseHouse_SDate = dt.Rows[0]["LeaseHouse_SDate"].ToString();
                LeaseHouse_MonthNum = dt.Rows[0]["LeaseHouse_MonthNum"].ToString();
                LeaseHouse_Edate = dt.Rows[0]["LeaseHouse_Edate"].ToString();
                LeaseHouse_Price = dt.Rows[0]["LeaseHouse_Price"].ToString();
                LeaseHouse_DepositMoney = dt.Rows[0]["LeaseHouse_DepositMoney"].ToString();
                LeaseHouse_YaNum = dt.Rows[0]["LeaseHouse_YaNum"].ToString();
                LeaseHouse_FuNum = dt.Rows[0]["LeaseHouse_FuNum"].ToString();
                LeaseHouse_LeaseMoney = dt.Rows[0]["LeaseHouse_LeaseMoney"].ToString();
                LeaseHouse_Mark = dt.Rows[0]["LeaseHouse_Mark"].ToString();
            
            }

        }

        /// <summary>
        /// Disposes the designer container only on an explicit Dispose call, then lets Form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Contract));
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(739, 771);
            this.webBrowser1.TabIndex = 5;
            // 
            // Contract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(739, 771);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Contract";
            this.Text = "查看合同";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
