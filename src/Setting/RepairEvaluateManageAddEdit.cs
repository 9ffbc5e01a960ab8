using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 查看业主评价（EditID = Repair_Evaluate_ID）
    /// </summary>
    public class RepairEvaluateManageAddEdit : Form
    {
        public string EditID = "";
        private GroupBox groupBox1;
        private TextBox TxtCode, TxtRoom, TxtRepairer, TxtScore, TxtUser, TxtDate, TxtContent;
        private Button btnclose;

        public RepairEvaluateManageAddEdit()
        {
            InitializeComponent();
        }

        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("业主评价", "查看评价");
            DataTable dt = SQLHelper.GetDatatable("select R.Usual_Repair_Code,Rm.Room_Code,Rm.Room_Owner,P.Repairer_Name,E.Repair_Evaluate_Score,E.Repair_Evaluate_Content,E.Repair_Evaluate_User,E.Repair_Evaluate_Date from U_Basic_Repair_Evaluate E left join U_Basic_Repair_Record R on E.Usual_Repair_ID=R.Usual_Repair_ID left join E_Basic_Info_Room Rm on R.Room_ID=Rm.Room_ID left join Sys_Basic_Repairer P on R.Repairer_ID=P.Repairer_ID where E.Repair_Evaluate_ID=@ID",
                new SqlParameter("@ID", EditID));
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                TxtCode.Text = r["Usual_Repair_Code"].ToString();
                TxtRoom.Text = r["Room_Code"] + " " + r["Room_Owner"];
                TxtRepairer.Text = r["Repairer_Name"].ToString();
                TxtScore.Text = r["Repair_Evaluate_Score"].ToString();
                TxtUser.Text = r["Repair_Evaluate_User"].ToString();
                TxtDate.Text = r["Repair_Evaluate_Date"].ToString();
                TxtContent.Text = r["Repair_Evaluate_Content"].ToString();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("业主评价", "查看评价-关闭");
            Close();
        }

        private void InitializeComponent()
        {
            Font f = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            groupBox1 = new GroupBox { Name = "groupBox1", Text = "业主评价", Location = new Point(20, 15), Size = new Size(500, 260), ForeColor = SystemColors.MenuHighlight, Font = new Font("宋体", 9F, FontStyle.Bold) };
            Func<string, string, int, int, int, TextBox> txt = (t, n, x, y, w) =>
            {
                groupBox1.Controls.Add(new Label { Text = t, AutoSize = true, Location = new Point(x, y + 3), Font = f, ForeColor = Color.Black });
                TextBox b = new TextBox { Name = n, Location = new Point(x + 65, y), Size = new Size(w, 25), Font = f, ReadOnly = true };
                groupBox1.Controls.Add(b);
                return b;
            };
            TxtCode = txt("工单号", "TxtCode", 15, 30, 160);
            TxtRoom = txt("房间", "TxtRoom", 255, 30, 160);
            TxtRepairer = txt("维修员", "TxtRepairer", 15, 68, 160);
            TxtScore = txt("评价分", "TxtScore", 255, 68, 160);
            TxtUser = txt("提交人", "TxtUser", 15, 106, 160);
            TxtDate = txt("提交日期", "TxtDate", 255, 106, 160);
            TxtContent = txt("评价内容", "TxtContent", 15, 144, 400);
            TxtContent.Multiline = true;
            TxtContent.Height = 100;
            btnclose = new Button { Name = "btnclose", Text = "关闭", Font = f, Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Location = new Point(455, 285), Size = new Size(65, 27), UseVisualStyleBackColor = true };
            btnclose.Click += btnclose_Click;
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(540, 325);
            Controls.Add(groupBox1);
            Controls.Add(btnclose);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RepairEvaluateManageAddEdit";
            Text = "业主评价";
            Load += UserInfoAddEdit_Load;
        }
    }
}
