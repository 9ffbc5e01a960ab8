/*
 * A confirmation dialog with six caption and value rows plus OK and Cancel. The public value
 * labels are filled by the caller, and the row panels are created without a location, so the
 * caller must also place them before showing. Cancel closes with DialogResult.Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 收款确认：收银台填写各行（应收、余额抵扣、收款、结算、转入余额、收款方式）并排好位置，“确定”返回 OK 后结算。
    /// </summary>
    public class MessageInfoForm : Form
    {
        public Panel panel1, panel2, panel3, panel4, panel5, panel6;
        public Label lblyingshou, lblyue, lblshoukuan, lbljiesuan, Lblzhuanru, Lblfangshi;
        protected Button btnok = new Button();
        protected Button btncancel = new Button();

        public MessageInfoForm()
        {
            InitializeComponent();
        }

        private Panel Row(string title, out Label value)
        {
            Font f = new Font("微软雅黑", 11F);
            Panel p = new Panel { Size = new Size(360, 30) };
            // With an empty title the value label starts at x 0 and takes the whole row; the
            // transfer row is built this way.
            value = new Label { Font = f, ForeColor = Color.Red, AutoSize = true, Location = new Point(title == "" ? 0 : 110, 4) };
            if (title != "")
                p.Controls.Add(new Label { Text = title, Font = f, AutoSize = true, Location = new Point(0, 4) });
            p.Controls.Add(value);
            Controls.Add(p);
            return p;
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label { Text = "请确认收款信息", Font = new Font("微软雅黑", 12F, FontStyle.Bold), AutoSize = true, Location = new Point(20, 20) });
            panel1 = Row("应收金额：", out lblyingshou);
            panel2 = Row("余额抵扣：", out lblyue);
            panel3 = Row("收款金额：", out lblshoukuan);
            panel4 = Row("结算金额：", out lbljiesuan);
            panel5 = Row("", out Lblzhuanru);
            panel6 = Row("收款方式：", out Lblfangshi);
            panel1.Name = "panel1"; panel2.Name = "panel2"; panel3.Name = "panel3";
            panel4.Name = "panel4"; panel5.Name = "panel5"; panel6.Name = "panel6";
            lblyingshou.Name = "lblyingshou"; lblyue.Name = "lblyue"; lblshoukuan.Name = "lblshoukuan";
            lbljiesuan.Name = "lbljiesuan"; Lblzhuanru.Name = "Lblzhuanru"; Lblfangshi.Name = "Lblfangshi";
            Lblzhuanru.ForeColor = Color.Blue;
            btnok.Name = "btnok";
            btnok.Text = "确定";
            btncancel.Name = "btncancel";
            btncancel.Text = "取消";
            foreach (Button b in new[] { btnok, btncancel })
            {
                b.Font = new Font("微软雅黑", 10F);
                b.Size = new Size(75, 30);
                Controls.Add(b);
            }
            btnok.Location = new Point(205, 318);
            btncancel.Location = new Point(295, 318);
            btnok.Click += btnok_Click;
            btncancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btnok;
            CancelButton = btncancel;
            BackColor = Color.White;
            ClientSize = new Size(390, 360);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "MessageInfoForm";
            Text = "收款确认";
        }

        protected virtual void btnok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a modal form. Subclasses override this method to
            // validate first.
            DialogResult = DialogResult.OK;
        }
    }
}
