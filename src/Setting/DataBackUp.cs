using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 数据备份：把当前数据库备份到用户选择的文件（BACKUP DATABASE … TO DISK，文件由数据库服务器写出）。
    /// </summary>
    public class DataBackUp : Form
    {
        private GroupBox groupBox1;
        private Label label1;
        private TextBox txtPath;
        private Button btnBrowse;
        private Button btnBackUp;
        private Button btnclose;

        public DataBackUp()
        {
            InitializeComponent();
        }

        /// <summary>连接字符串中的数据库名。</summary>
        private static string DBName()
        {
            return new SqlConnectionStringBuilder(Main.ConStr).InitialCatalog;
        }

        private void DataBackUp_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("数据备份", "查看");
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "备份文件(*.bak)|*.bak";
            sfd.FileName = DBName() + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".bak";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                txtPath.Text = sfd.FileName;
            }
        }

        private void btnBackUp_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("数据备份", "备份");
            string path = txtPath.Text.Trim();
            if (path == "")
            {
                MessageBox.Show("请选择备份文件！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                SQLHelper.Getcmd("BACKUP DATABASE [" + DBName() + "] TO DISK='" + path.Replace("'", "''") + "'");
                MessageBox.Show("数据备份成功！\n" + path, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("数据备份失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("数据备份", "关闭");
            this.Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.label1 = new Label();
            this.txtPath = new TextBox();
            this.btnBrowse = new Button();
            this.btnBackUp = new Button();
            this.btnclose = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Font = font;
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(10, 37);
            this.label1.Name = "label1";
            this.label1.Text = "备份文件";
            // txtPath
            this.txtPath.Font = font;
            this.txtPath.Location = new Point(82, 35);
            this.txtPath.Name = "txtPath";
            this.txtPath.Size = new Size(420, 25);
            // btnBrowse
            this.btnBrowse.Font = font;
            this.btnBrowse.Location = new Point(510, 34);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new Size(65, 27);
            this.btnBrowse.Text = "浏览...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new EventHandler(this.btnBrowse_Click);
            // groupBox1
            this.groupBox1.Controls.AddRange(new Control[] { this.label1, this.txtPath, this.btnBrowse });
            this.groupBox1.Font = new Font("宋体", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.ForeColor = SystemColors.MenuHighlight;
            this.groupBox1.Location = new Point(20, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(590, 88);
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "数据备份";
            // btnBackUp
            this.btnBackUp.Font = font;
            this.btnBackUp.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnBackUp.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnBackUp.Location = new Point(453, 123);
            this.btnBackUp.Name = "btnBackUp";
            this.btnBackUp.Size = new Size(65, 27);
            this.btnBackUp.Text = "备份";
            this.btnBackUp.TextAlign = ContentAlignment.MiddleRight;
            this.btnBackUp.UseVisualStyleBackColor = true;
            this.btnBackUp.Click += new EventHandler(this.btnBackUp_Click);
            // btnclose
            this.btnclose.Font = font;
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(545, 123);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // DataBackUp
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.btnBackUp, this.btnclose });
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DataBackUp";
            this.Text = "数据备份";
            this.Load += new EventHandler(this.DataBackUp_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
