/*
 * Lets the user change the date of one receipt. On load it reads the receipt number and date for
 * EditID into the label and the picker. On save it checks the date against DepositDate, writes the
 * picked date back with a parameterized update, and asks a BillDateManagent owner to reload its
 * list. The caller must set EditID, and DepositDate when a cut-off applies, before showing the
 * form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 修改单据日期 (opened by BillDateManagent): sets E_Fee_Charge_Record.Charge_Record_Date of receipt EditID.
    /// The new date must lie after DepositDate (the last hand-over end) when there is one.
    /// </summary>
    public class BillDateManagentEdit : Form
    {
        /// <summary>
        /// Receipt ID, spliced as-is into the load query and passed as a parameter on save.
        /// </summary>
        public string EditID = "";
        /// <summary>
        /// Text parsed with Convert.ToDateTime; an empty string turns the cut-off check off.
        /// </summary>
        public string DepositDate = "";
        private Label lblBillNo = new Label();
        private DateTimePicker TxtDate = new DateTimePicker();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public BillDateManagentEdit()
        {
            InitializeComponent();
        }

        private void BillDateManagentEdit_Load(object sender, EventArgs e)
        {
            // If no receipt matches, the label stays blank and the picker keeps its default value.
            DataTable dt = SQLHelper.GetDatatable("select Charge_Record_No,Charge_Record_Date from E_Fee_Charge_Record where Charge_Record_ID=" + EditID);
            if (dt.Rows.Count > 0)
            {
                lblBillNo.Text = dt.Rows[0][0].ToString();
                TxtDate.Value = Convert.ToDateTime(dt.Rows[0][1]);
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("修改单据日期", "保存");
            // The check is strict, so a date equal to the cut-off instant is rejected as well.
            if (DepositDate != "" && TxtDate.Value <= Convert.ToDateTime(DepositDate))
            {
                MessageBox.Show("单据日期必须晚于最后交账日期 " + DepositDate + "！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The picked value keeps its time part, because the picker shows hours, minutes and
            // seconds.
            SQLHelper.ExcuteScalar("update E_Fee_Charge_Record set Charge_Record_Date=@d where Charge_Record_ID=@id",
                new SqlParameter("@d", TxtDate.Value), new SqlParameter("@id", EditID));
            MessageBox.Show("修改成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            (Owner as BillDateManagent)?.Refresh_Method();
            Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("修改单据日期", "关闭");
            Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Controls.Add(new Label { Text = "单据编号", Font = font, AutoSize = true, Location = new Point(15, 23) });
            Controls.Add(new Label { Text = "单据日期", Font = font, AutoSize = true, Location = new Point(15, 63) });
            lblBillNo.Name = "lblBillNo";
            lblBillNo.Font = font;
            lblBillNo.AutoSize = true;
            lblBillNo.Location = new Point(95, 23);
            Controls.Add(lblBillNo);
            TxtDate.Name = "TxtDate";
            TxtDate.Font = font;
            TxtDate.Format = DateTimePickerFormat.Custom;
            TxtDate.CustomFormat = "yyyy-MM-dd HH:mm:ss";
            TxtDate.Location = new Point(95, 60);
            TxtDate.Size = new Size(200, 25);
            Controls.Add(TxtDate);
            btnsave.Name = "btnsave";
            btnsave.Text = "保存";
            btnsave.Image = Resources.按钮保存;
            btnsave.Location = new Point(125, 110);
            btnsave.Click += btnsave_Click;
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Resources.按钮关闭;
            btnclose.Location = new Point(215, 110);
            btnclose.Click += btnclose_Click;
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = font;
                b.Size = new Size(80, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            ClientSize = new Size(320, 155);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            BackColor = Color.White;
            Name = "BillDateManagentEdit";
            Text = "修改单据日期";
            Load += BillDateManagentEdit_Load;
        }
    }
}
