/*
 * Adds a scan-payment type list and a payment-code box to the confirmation dialog. The constructor
 * creates them and makes the form taller. On Load, they are placed below panel6 and the list is
 * filled with scan-enabled payment methods linked to the current community. OK succeeds only when
 * a method is chosen and the code is at least ten digits. The chosen method ID is then stored in
 * ReceiveMoneyID.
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
    /// 扫码收款确认：在收款确认之外选择扫码收款方式（扫码收款设置中标记的收款方式，ReceiveMoney_WechatTag=1）
    /// 并扫入顾客的付款码；确定后 ReceiveMoneyID 为所选收款方式，收银台以它作为收款方式1结算。
    /// 收取的金额是“收款金额”（应收减余额抵扣），ReceivableMoney 仅作核对。
    /// </summary>
    public class MessageInfoForm_CodePay : MessageInfoForm
    {
        public decimal ReceivableMoney = 0;
        public string RoomID = "";
        public string ReceiveMoneyID = "";
        private ComboBox CmbPayType = new ComboBox();
        private TextBox TxtPayCode = new TextBox();

        public MessageInfoForm_CodePay()
        {
            Font f = new Font("微软雅黑", 10F);
            CmbPayType.Name = "CmbPayType";
            CmbPayType.DropDownStyle = ComboBoxStyle.DropDownList;
            TxtPayCode.Name = "TxtPayCode";
            foreach (Control c in new Control[] { CmbPayType, TxtPayCode })
            {
                c.Font = f;
                c.Size = new Size(220, 26);
                Controls.Add(c);
            }
            Controls.Add(new Label { Name = "LblPayType", Text = "扫码方式：", Font = f, AutoSize = true });
            Controls.Add(new Label { Name = "LblPayCode", Text = "付款码：", Font = f, AutoSize = true });
            ClientSize = new Size(390, 430);
            // The buttons move down 70 px, from 318 to 388, matching the 70 px added to the client
            // height for the two extra rows.
            btnok.Top = btncancel.Top = 388;
            Text = "扫码收款";
            Name = "MessageInfoForm_CodePay";
            Load += MessageInfoForm_CodePay_Load;
        }

        private void MessageInfoForm_CodePay_Load(object sender, EventArgs e)
        {
            //收款方式行之下依次放扫码方式和付款码
            int y = panel6.Location.Y + 40;
            // Positions are computed from panel6 at Load time, so the caller must place panel6
            // before showing. For example, panel6 at (20, 260) puts the list at (130, 300) and the
            // code box at (130, 338).
            Controls["LblPayType"].Location = new Point(panel6.Location.X, y + 3);
            CmbPayType.Location = new Point(panel6.Location.X + 110, y);
            Controls["LblPayCode"].Location = new Point(panel6.Location.X, y + 41);
            TxtPayCode.Location = new Point(panel6.Location.X + 110, y + 38);
            // The list follows ReceiveMoney_Ord. An empty result leaves SelectedIndex at -1, which
            // btnok_Click reports.
            DataTable dt = SQLHelper.GetDatatable("select ReceiveMoney_ID,ReceiveMoney_Name from E_Basic_ReceiveMoney where ReceiveMoney_WechatTag=1 and ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=@c) order by ReceiveMoney_Ord Asc",
                new SqlParameter("@c", Convert.ToInt32(Main.CommunityID)));
            CmbPayType.DataSource = dt;
            CmbPayType.DisplayMember = "ReceiveMoney_Name";
            CmbPayType.ValueMember = "ReceiveMoney_ID";
            // The cursor starts in the code box, ready for the scanner's input.
            TxtPayCode.Focus();
        }

        protected override void btnok_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("收银台", "扫码收款");
            string code = TxtPayCode.Text.Trim();
            // -1 means the community has no scan-enabled payment method.
            if (CmbPayType.SelectedIndex < 0)
            {
                MessageBox.Show("未设置扫码收款方式，请先在扫码收款设置中设置！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else if (code.Length < 10 || !System.Text.RegularExpressions.Regex.IsMatch(code, "^[0-9]+$"))
            {
                // The code is trimmed, then must be digits only and at least ten long; "12345" or
                // anything containing letters is refused.
                MessageBox.Show("请扫描顾客的付款码！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                TxtPayCode.Focus();
            }
            else
            {
                // Only the method ID is exposed; the scanned code is checked here and then
                // dropped.
                ReceiveMoneyID = CmbPayType.SelectedValue.ToString();
                DialogResult = DialogResult.OK;
            }
        }
    }
}
