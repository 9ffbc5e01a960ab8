/*
 * Shows the balance movements of the room in EditID, newest first, and that room's current balance
 * in a red label. Data is read on Load, so EditID must be set before the form is shown.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>余额明细：收银台当前房间的余额变动（E_Fee_Balance_Detail）和当前余额。</summary>
    public class FeeBalanceList : Form
    {
        public string EditID = "";//房间ID
        private DataGridView dtgv = new DataGridView();
        private Label LblBalance = new Label();
        private Button btnclose = new Button();

        public FeeBalanceList()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            dtgv.Name = "dtgv";
            dtgv.Location = new Point(12, 12);
            dtgv.Size = new Size(676, 360);
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            LblBalance.Name = "LblBalance";
            LblBalance.Font = f;
            LblBalance.ForeColor = Color.Red;
            LblBalance.AutoSize = true;
            LblBalance.Location = new Point(12, 387);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Font = f;
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            btnclose.TextAlign = ContentAlignment.MiddleRight;
            btnclose.Location = new Point(623, 382);
            btnclose.Size = new Size(65, 27);
            btnclose.Click += (s, e) => { InitForm.AddLog("收银台", "余额明细-关闭"); Close(); };
            Controls.AddRange(new Control[] { dtgv, LblBalance, btnclose });
            BackColor = Color.White;
            ClientSize = new Size(700, 420);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FeeBalanceList";
            Text = "余额明细";
            Load += (s, e) => BindData();
        }

        private void BindData()
        {
            // The local function builds a fresh @room parameter for each query, because one
            // SqlParameter cannot be attached to two commands. EditID must parse as an integer.
            SqlParameter room() => new SqlParameter("@room", Convert.ToInt32(EditID));
            dtgv.DataSource = SQLHelper.GetDatatable("select D.Business_Type '业务类型',D.Balance_Detail_Amount '金额',C.Charge_Record_No '单据编号',D.Balance_Detail_User '操作人',D.Balance_Detail_Date '操作日期'"
                + " from E_Fee_Balance_Detail D left join E_Fee_Charge_Record C on D.Charge_Record_ID=C.Charge_Record_ID where D.Room_ID=@room order by D.Balance_Detail_Date Desc", room());
            DataTable b = SQLHelper.GetDatatable("select Balance_Amount from E_Fee_Balance where Room_ID=@room", room());
            // A room with no balance row shows 0.00.
            LblBalance.Text = "当前余额：￥" + (b.Rows.Count > 0 ? b.Rows[0][0].ToString() : "0.00");
        }
    }
}
