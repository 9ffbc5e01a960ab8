/*
 * Lists one room's deposits that have been collected and not voided, each with a refund status
 * worked out in SQL, and adds a refund receivable for the deposit the user picks. BindData runs on
 * Load, so EditID must hold a numeric room id before the form is shown. AddRefund is static, so it
 * can run without this form: it checks the status again through GetDeposits, then copies the
 * original row's item, name, room and amount into FeeTem.AddReceivable. On success the owner, cast
 * to CashierManage, is refreshed and the form closes.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 退押金：列出房间已收未退的押金，为选中的押金添加一条退押金应收（负金额，Receive_Fee_DepositType=0，
    /// Contact_ID=原押金应收ID）；收银台结算该应收时把原押金标为已退（Receive_Fee_Refund=1）。
    /// </summary>
    public class FeeReDeposit : Form
    {
        public string EditID = "";//房间ID
        private DataGridView dtgv = new DataGridView();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public FeeReDeposit()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            dtgv.Name = "dtgv";
            dtgv.Location = new Point(12, 12);
            dtgv.Size = new Size(616, 260);
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgv.MultiSelect = false;
            btnsave.Name = "btnsave";
            btnsave.Text = "退押金";
            btnsave.Location = new Point(470, 282);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.Location = new Point(563, 282);
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = f;
                b.Size = new Size(b == btnsave ? 85 : 65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
            }
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("退押金", "关闭"); Close(); };
            Controls.AddRange(new Control[] { dtgv, btnsave, btnclose });
            BackColor = Color.White;
            ClientSize = new Size(640, 320);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FeeReDeposit";
            Text = "退押金";
            Load += (s, e) => BindData();
        }

        private void BindData()
        {
            // Convert.ToInt32 throws if EditID is empty or not numeric.
            dtgv.DataSource = GetDeposits("R.Room_ID=@room", new SqlParameter("@room", Convert.ToInt32(EditID)));
            // Column 0 is Accounts_Receivable_ID; it is hidden but stays in the grid, because
            // btnsave_Click reads the id from Cells[0].
            dtgv.Columns[0].Visible = false;
        }

        /// <summary>已收取、未作废的押金（where 为附加条件），含退押状态</summary>
        internal static DataTable GetDeposits(string where, params SqlParameter[] ps)
        {
            // The status is 已退 when the refund flag is 1, 退押中 when a non-voided receivable with
            // DepositType 0 points back through Contact_ID, and 未退 otherwise. The where argument
            // is appended after a trailing "and", so it must be one complete condition whose
            // values come in through ps.
            return SQLHelper.GetDatatable("select R.Accounts_Receivable_ID,R.Charging_Item_Name '押金项目',R.Fee_Amount '押金金额',C.Charge_Record_No '收据号',CONVERT(varchar(100), C.Charge_Record_Date, 111) '收取日期',"
                + "O.Room_Code '房间',O.Room_Owner '业主',case when R.Receive_Fee_Refund=1 then '已退' when exists(select 1 from E_Fee_Accounts_Receivable X where X.Contact_ID=R.Accounts_Receivable_ID and X.Receive_Fee_DepositType=0 and X.Receive_Fee_Void=0) then '退押中' else '未退' end '状态'"
                + " from E_Fee_Accounts_Receivable R left join E_Fee_Charge_Record C on R.Charge_Record_ID=C.Charge_Record_ID left join E_Basic_Info_Room O on R.Room_ID=O.Room_ID, E_Basic_Charging_Item I"
                + " where R.Charging_Item_ID=I.Charging_Item_ID and I.Charging_Type_ID=5 and R.Receive_Fee_DepositType=1 and R.Receive_Fee_Status=1 and R.Receive_Fee_Void=0 and " + where
                + " order by R.Accounts_Receivable_ID Desc", ps);
        }

        /// <summary>为押金应收 ReceivableID 添加退押金应收；返回空串表示成功，否则为失败原因</summary>
        internal static string AddRefund(string ReceivableID)
        {
            DataTable dt = GetDeposits("R.Accounts_Receivable_ID=@id", new SqlParameter("@id", Convert.ToInt32(ReceivableID)));
            // No row means the id is not a collected, unvoided type-5 deposit. That case gets the
            // same message as a deposit that is already refunded or in refund.
            if (dt.Rows.Count == 0 || dt.Rows[0]["状态"].ToString() != "未退")
            {
                return "该押金已退或正在退押中！";
            }
            DataTable src = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name,Room_ID,Fee_Amount from E_Fee_Accounts_Receivable where Accounts_Receivable_ID=@id", new SqlParameter("@id", Convert.ToInt32(ReceivableID)));
            // For example, a deposit of 500 yields a receivable with price -500, quantity 1,
            // amount -500, DepositType 0, ContactID set to the original id, and the current month
            // as the account month.
            decimal money = Convert.ToDecimal(src.Rows[0]["Fee_Amount"].ToString());
            if (FeeTem.AddReceivable(src.Rows[0]["Charging_Item_ID"].ToString(), src.Rows[0]["Charging_Item_Name"].ToString(), src.Rows[0]["Room_ID"].ToString(), DateTime.Today.ToString("yyyy-MM"), -money, 1, -money, 0, ReceivableID))
            {
                return "";
            }
            return "退押金失败！";
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("退押金", "退押金");
            // MultiSelect is off, so at most one row can be selected.
            if (dtgv.SelectedRows.Count != 1)
            {
                MessageBox.Show("请选择要退的押金！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Cells[0] holds the hidden receivable id.
            string msg = AddRefund(dtgv.SelectedRows[0].Cells[0].Value.ToString());
            if (msg == "")
            {
                ((CashierManage)Owner).Refresh_Method();
                MessageBox.Show("已生成退押金费用，请在收银台结算退款！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Close();
            }
            else
            {
                MessageBox.Show(msg, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
