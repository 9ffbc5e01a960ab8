using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS
{
    /// <summary>
    /// 修改当前登录用户的密码。
    /// </summary>
    public class InfoEdit : Form
    {
        #region -- 按钮事件 --
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtOldPwd;
        private System.Windows.Forms.TextBox txtNewPwd;
        private System.Windows.Forms.TextBox txtNewPwd2;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;

        public InfoEdit()
        {
            InitializeComponent();
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            if (txtOldPwd.Text == "" || txtNewPwd.Text == "")
            {
                MessageBox.Show("原密码和新密码不能为空！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (txtNewPwd.Text != txtNewPwd2.Text)
            {
                MessageBox.Show("两次输入的新密码不一致！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DataTable dt = SQLHelper.GetDatatable("select User_ID from Sys_Basic_User where User_ID=@UserID and User_Password=@Password",
                new SqlParameter("@UserID", Main.UserID),
                new SqlParameter("@Password", SQLHelper.MD5Encrypt32(txtOldPwd.Text)));
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("原密码错误！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            SQLHelper.ExcuteScalar("update Sys_Basic_User set User_Password=@Password where User_ID=@UserID",
                new SqlParameter("@Password", SQLHelper.MD5Encrypt32(txtNewPwd.Text)),
                new SqlParameter("@UserID", Main.UserID));
            InitForm.AddLog("修改密码", "保存");
            MessageBox.Show("密码修改成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Close();
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion


        #region window Code

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Label NewLabel(string name, string text, int top)
        {
            System.Windows.Forms.Label lbl = new System.Windows.Forms.Label();
            lbl.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            lbl.Location = new System.Drawing.Point(20, top);
            lbl.Name = name;
            lbl.Size = new System.Drawing.Size(95, 25);
            lbl.Text = text;
            lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            return lbl;
        }

        private System.Windows.Forms.TextBox NewPwdBox(string name, int top)
        {
            System.Windows.Forms.TextBox txt = new System.Windows.Forms.TextBox();
            txt.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            txt.Location = new System.Drawing.Point(120, top);
            txt.Name = name;
            txt.PasswordChar = '*';
            txt.Size = new System.Drawing.Size(180, 25);
            return txt;
        }

        private void InitializeComponent()
        {
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = NewLabel("label1", "原密码：", 60);
            this.label2 = NewLabel("label2", "新密码：", 100);
            this.label3 = NewLabel("label3", "确认新密码：", 140);
            this.txtOldPwd = NewPwdBox("txtOldPwd", 60);
            this.txtNewPwd = NewPwdBox("txtNewPwd", 100);
            this.txtNewPwd2 = NewPwdBox("txtNewPwd2", 140);
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(10, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(313, 30);
            this.label15.Text = "修改密码";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(155, 190);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(70, 30);
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(247, 190);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(70, 30);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // InfoEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(335, 235);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtOldPwd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtNewPwd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNewPwd2);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.btnclose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoEdit";
            this.Text = "修改密码";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
