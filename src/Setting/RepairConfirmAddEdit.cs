using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 报修单查验：记录已完成工单的查验结果（1 合格 / 2 不合格）
    /// </summary>
    public class RepairConfirmAddEdit : Form
    {
        public string RepairEditID = "";
        public string FormType = "";

        private GroupBox groupBox1;
        private RadioButton Rbt1, Rbt2;
        private Button btnsave, btnclose;

        public RepairConfirmAddEdit()
        {
            InitializeComponent();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "查验-关闭");
            Close();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("报修管理", "查验-保存");
            if (!Rbt1.Checked && !Rbt2.Checked)
            {
                MessageBox.Show("请选择查验结果！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SQLHelper.ExcuteScalar("insert into U_Basic_Repair_Confirm(Usual_Repair_ID,Repair_Confirm_StatusID,Repair_Confirm_User,Repair_Confirm_Date) values(@ID,@Status,@User,CONVERT(varchar(100), GETDATE(), 120))",
                new SqlParameter("@ID", RepairEditID),
                new SqlParameter("@Status", Rbt1.Checked ? 1 : 2),
                new SqlParameter("@User", Main.UserName));
            MessageBox.Show("查验完成！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            if (Owner is RepairRecordManage)
            {
                ((RepairRecordManage)Owner).Refresh_Method();
            }
            else
            {
                ((RepairConfirmManage)Owner).Refresh_Method();
            }
            Close();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            groupBox1 = new GroupBox { Name = "groupBox1", Text = "查验结果", Location = new Point(20, 20), Size = new Size(343, 88), ForeColor = SystemColors.MenuHighlight, Font = new Font("宋体", 9F, FontStyle.Bold) };
            Rbt1 = new RadioButton { Name = "Rbt1", Text = "合格", Font = f, ForeColor = Color.Black, AutoSize = true, Location = new Point(60, 36) };
            Rbt2 = new RadioButton { Name = "Rbt2", Text = "不合格", Font = f, ForeColor = Color.Black, AutoSize = true, Location = new Point(180, 36) };
            groupBox1.Controls.Add(Rbt1);
            groupBox1.Controls.Add(Rbt2);
            btnsave = new Button { Name = "btnsave", Text = "保存", Font = f, Image = Properties.Resources.按钮保存, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(206, 123), Size = new Size(65, 27), UseVisualStyleBackColor = true };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Font = f, Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(298, 123), Size = new Size(65, 27), UseVisualStyleBackColor = true };
            btnsave.Click += btnsave_Click;
            btnclose.Click += btnclose_Click;
            AcceptButton = btnsave;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(386, 165);
            Controls.Add(groupBox1);
            Controls.Add(btnsave);
            Controls.Add(btnclose);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RepairConfirmAddEdit";
            Text = "报修查验";
        }
    }
}
