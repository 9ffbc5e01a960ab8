/*
 * Edits one charging item's carry-over setting. On load it fills the item list for the community;
 * when not adding, it locks the item and reads any existing setting for EditID, and in 查看 mode it
 * disables every input. Saving updates the row if one exists for the item and inserts it
 * otherwise, then refreshes the owner's list and closes. The form must be shown with a
 * JieZhuanSettingManagent as its Owner, since save casts to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>结转参数配置：设置收费项目是否结转收入及其期初结余（E_Basic_JieZhuan_Setting）。FormType：新增/查看/修改，EditID=Charging_Item_ID。</summary>
    public class JieZhuanSettingManagentAddEdit : Form
    {
        /// <summary>
        /// 新增 means add; any other value loads the setting for EditID, and 查看 also makes the form
        /// read-only.
        /// </summary>
        public string FormType = "";
        /// <summary>
        /// Holds a Charging_Item_ID as text; it is matched against the item list as a string and
        /// parsed as an int, so in non-add modes it must be numeric.
        /// </summary>
        public string EditID = "";
        private ComboBox CmbCharge = new ComboBox();
        private ComboBox CmbIsNo = new ComboBox();
        private TextBox TxtStartMoney = new TextBox();
        private Button btnsave = new Button();
        private Button btnclose = new Button();

        public JieZhuanSettingManagentAddEdit()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F);
            string[] names = { "收费项目：", "是否结转：", "期初结余：" };
            Control[] boxes = { CmbCharge, CmbIsNo, TxtStartMoney };
            for (int i = 0; i < names.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Font = f, Location = new Point(20, 23 + i * 38), AutoSize = true });
                boxes[i].Font = f;
                boxes[i].Location = new Point(110, 20 + i * 38);
                boxes[i].Size = new Size(200, 26);
                Controls.Add(boxes[i]);
            }
            CmbCharge.Name = "CmbCharge";
            CmbCharge.DropDownStyle = CmbIsNo.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbIsNo.Name = "CmbIsNo";
            CmbIsNo.Items.AddRange(new object[] { "不结转", "结转" });
            CmbIsNo.SelectedIndex = 1;
            TxtStartMoney.Name = "TxtStartMoney";
            TxtStartMoney.Text = "0.00";
            TxtStartMoney.KeyPress += (s, e) => { if (InitForm.CheckPoint(s, e)) e.Handled = true; };
            btnsave.Name = "btnsave";
            btnsave.Text = "保存";
            btnsave.Image = Properties.Resources.按钮保存;
            btnsave.Location = new Point(160, 140);
            btnclose.Name = "btnclose";
            btnclose.Text = "关闭";
            btnclose.Image = Properties.Resources.按钮关闭;
            btnclose.Location = new Point(245, 140);
            foreach (Button b in new[] { btnsave, btnclose })
            {
                b.Font = f;
                b.Size = new Size(65, 27);
                b.ImageAlign = ContentAlignment.MiddleLeft;
                b.TextAlign = ContentAlignment.MiddleRight;
                Controls.Add(b);
            }
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, e) => { InitForm.AddLog("结转参数配置", "关闭"); Close(); };
            BackColor = Color.White;
            ClientSize = new Size(340, 185);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "JieZhuanSettingManagentAddEdit";
            Load += AddEdit_Load;
        }

        private void AddEdit_Load(object sender, EventArgs e)
        {
            DataTable dt = SQLHelper.GetDatatable("select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Charging_Item_Status=1 and Community_ID=@c order by Charging_Item_Ord Asc",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
            CmbCharge.DataSource = dt;
            CmbCharge.DisplayMember = "Charging_Item_Name";
            CmbCharge.ValueMember = "Charging_Item_ID";
            if (FormType != "新增")
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // There is no break, so the last matching row wins; if none matches, the
                    // selection stays where data binding left it.
                    if (dt.Rows[i]["Charging_Item_ID"].ToString() == EditID) CmbCharge.SelectedIndex = i;
                }
                CmbCharge.Enabled = false;
                DataTable set = SQLHelper.GetDatatable("select JieZhuan_Setting_IsNo,JieZhuan_Setting_StartMoney from E_Basic_JieZhuan_Setting where Charging_Item_ID=@id", new SqlParameter("@id", Convert.ToInt32(EditID)));
                if (set.Rows.Count > 0)
                {
                    // The stored flag is compared as text, so only 1 selects 结转 and any other
                    // value shows 不结转.
                    CmbIsNo.SelectedIndex = set.Rows[0][0].ToString() == "1" ? 1 : 0;
                    TxtStartMoney.Text = set.Rows[0][1].ToString();
                }
            }
            if (FormType == "查看")
            {
                CmbIsNo.Enabled = TxtStartMoney.Enabled = btnsave.Enabled = false;
            }
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("结转参数配置", "保存");
            decimal money;
            if (CmbCharge.SelectedIndex < 0)
            {
                MessageBox.Show("请选择收费项目！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!decimal.TryParse(TxtStartMoney.Text.Trim(), out money))
            {
                MessageBox.Show("期初结余必须是数字！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Returns fresh parameter objects on each call because two queries need them; @isno is
            // the combo index, so 结转 (index 1) saves 1, the value the carry-over and report
            // queries select on.
            SqlParameter[] ps() => new[] { new SqlParameter("@id", Convert.ToInt32(CmbCharge.SelectedValue)), new SqlParameter("@isno", CmbIsNo.SelectedIndex), new SqlParameter("@money", money),
                new SqlParameter("@user", Main.UserName ?? ""), new SqlParameter("@date", DateTime.Now), new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)) };
            // Existence is checked by Charging_Item_ID alone; @c is written only when a new row is
            // inserted.
            bool exists = SQLHelper.GetDatatable("select Charging_Item_ID from E_Basic_JieZhuan_Setting where Charging_Item_ID=@id", ps()).Rows.Count > 0;
            SQLHelper.ExcuteScalar(exists
                ? "update E_Basic_JieZhuan_Setting set JieZhuan_Setting_IsNo=@isno,JieZhuan_Setting_StartMoney=@money,JieZhuan_Setting_User=@user,JieZhuan_Setting_Date=@date where Charging_Item_ID=@id"
                : "insert into E_Basic_JieZhuan_Setting(Charging_Item_ID,JieZhuan_Setting_IsNo,JieZhuan_Setting_StartMoney,JieZhuan_Setting_User,JieZhuan_Setting_Date,Community_ID) values(@id,@isno,@money,@user,@date,@c)", ps());
            ((JieZhuanSettingManagent)Owner).Refresh_Method();
            MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Close();
        }
    }
}
