/*
 * Lists the receipts of the room in EditID, newest first, and leaves out rows whose
 * Charge_Record_No is '0'. Both payment methods are resolved by left joins, and status 0 shows as
 * normal while any other value shows as voided. Double-clicking a row and pressing the view button
 * both open Bill in "Bill" mode for the Charge_Record_ID in hidden column 0. Data is read on Load,
 * so the caller sets EditID first.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>交费记录：收银台当前房间的收据，双击或“查看单据”打开收据。</summary>
    public class FeeBillList : Form
    {
        public string EditID = "";//房间ID
        private DataGridView dtgv = new DataGridView();
        private Button btnview = new Button();
        private Button btnclose = new Button();

        public FeeBillList()
        {
            InitializeComponent();
            GvStyle.SetGridViewType(dtgv);
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            dtgv.Name = "dtgv";
            dtgv.Location = new Point(12, 12);
            dtgv.Size = new Size(876, 400);
            dtgv.ReadOnly = true;
            dtgv.AllowUserToAddRows = false;
            dtgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dtgv.MultiSelect = false;
            dtgv.DoubleClick += btnview_Click;
            btnview.Name = "btnview";
            btnview.Text = "查看单据";
            btnview.Location = new Point(710, 422);
            btnview.Size = new Size(90, 27);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            btnclose.TextAlign = ContentAlignment.MiddleRight;
            btnclose.Location = new Point(823, 422);
            btnclose.Size = new Size(65, 27);
            btnview.Font = btnclose.Font = f;
            btnview.Click += btnview_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("收银台", "交费记录-关闭"); Close(); };
            Controls.AddRange(new Control[] { dtgv, btnview, btnclose });
            BackColor = Color.White;
            ClientSize = new Size(900, 460);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FeeBillList";
            Text = "交费记录";
            Load += (s, e) => BindData();
        }

        private void BindData()
        {
            dtgv.DataSource = SQLHelper.GetDatatable("select C.Charge_Record_ID,C.Charge_Record_No '单据编号',C.Charging_Item_Name '收费项目',C.Receivable_Money '应收金额',"
                + "M1.ReceiveMoney_Name '收款方式1',C.Charge_Record1_Money '金额1',M2.ReceiveMoney_Name '收款方式2',C.Charge_Record2_Money '金额2',C.Charge_Record_Balance '余额抵扣',"
                + "C.Charge_Record_OutMoney '转入余额',case C.Charge_Record_Status when 0 then '正常' else '作废' end '状态',C.Charge_Record_User '收款人',C.Charge_Record_Date '收款日期',C.Charge_Record_Mark '备注'"
                + " from E_Fee_Charge_Record C left join E_Basic_ReceiveMoney M1 on C.ReceiveMoney1_ID=M1.ReceiveMoney_ID left join E_Basic_ReceiveMoney M2 on C.ReceiveMoney2_ID=M2.ReceiveMoney_ID"
                + " where C.Room_ID=@room and C.Charge_Record_No<>'0' order by C.Charge_Record_ID Desc", new SqlParameter("@room", Convert.ToInt32(EditID)));
            // Column 0 is the Charge_Record_ID that btnview_Click reads from the selected row; it
            // is hidden but still read.
            dtgv.Columns[0].Visible = false;
        }

        private void btnview_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "交费记录-查看单据");
            // MultiSelect is off, so the count is 0 or 1, and 0 shows the warning.
            if (dtgv.SelectedRows.Count == 1)
            {
                Bill frm = new Bill();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.EditID = dtgv.SelectedRows[0].Cells[0].Value.ToString();
                frm.SeeType = "Bill";
                frm.ShowDialog();
            }
            else
            {
                MessageBox.Show("请选中一条单据后，再进行操作！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
