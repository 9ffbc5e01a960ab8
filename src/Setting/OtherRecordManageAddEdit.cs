/*
 * Dialog that adds or edits one other income or expense record. The constructor builds the fields
 * and fills the type, community payment method and status lists; Load picks a default status and,
 * when editing, copies the stored row into the fields. Save validates the input, writes the row
 * and refreshes the owning list, so the dialog must be opened with an OtherRecordManage owner.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>其他收支记账/修改（FormType 新增/修改，EditID = Usual_Other_ID）：U_Basic_Other_Record。</summary>
    public class OtherRecordManageAddEdit : LeaseDialog
    {
        private ComboBox CmbBillType, CmbReceiveMoney, CmbBillStatus;
        private DateTimePicker TxtBillDate, TxtSDate, TxtEDate;
        private TextBox TxtName, TxtAmount, TxtMark;

        public OtherRecordManageAddEdit() : base("其他收支")
        {
            CmbBillType = Cmb("CmbBillType", "收支类型", LeaseDb.Table("select Other_Bill_Type_ID,Other_Bill_Type_Name from Sys_Other_Bill_Type order by Other_Bill_Type_ID Asc"), "选择收支类型");
            TxtBillDate = Date("TxtBillDate", "业务日期");
            TxtName = Txt("TxtName", "收支名称", false, true);
            TxtSDate = Date("TxtSDate", "费用开始日期");
            TxtEDate = Date("TxtEDate", "费用截止日期");
            // Only payment methods linked to the current community are offered.
            CmbReceiveMoney = Cmb("CmbReceiveMoney", "收支方式", LeaseDb.Table("select M.ReceiveMoney_ID,M.ReceiveMoney_Name from E_Basic_ReceiveMoney M,Rel_Basic_ReceiveMoney_Community R where M.ReceiveMoney_ID=R.ReceiveMoney_ID and R.Community_ID=@p0 order by M.ReceiveMoney_ID Asc", Main.CommunityID), "选择收支方式");
            TxtAmount = Txt("TxtAmount", "金额");
            CmbBillStatus = Cmb("CmbBillStatus", "单据状态", LeaseDb.Table("select Other_Bill_Status_ID,Other_Bill_Status_Name from Sys_Other_Bill_Status order by Other_Bill_Status_ID Asc"), "选择单据状态");
            TxtMark = Txt("TxtMark", "备注", false, true);
            Load += (s, e) =>
            {
                // Selects the first real status after the placeholder; with only the placeholder
                // this stays at 0, and with no items at all it is -1.
                CmbBillStatus.SelectedIndex = Math.Min(1, CmbBillStatus.Items.Count - 1);
                if (FormType != "修改") return;
                DataTable dt = LeaseDb.Table("select * from U_Basic_Other_Record where Usual_Other_ID=@p0", EditID);
                // A missing record leaves every field at its default.
                if (dt.Rows.Count == 0) return;
                DataRow r = dt.Rows[0];
                CmbBillType.SelectedValue = r["Other_Bill_Type_ID"];
                TxtBillDate.Value = Convert.ToDateTime(r["Usual_Other_BillDate"]);
                TxtName.Text = r["Usual_Other_Name"].ToString();
                TxtSDate.Value = Convert.ToDateTime(r["Usual_Other_SDate"]);
                TxtEDate.Value = Convert.ToDateTime(r["Usual_Other_EDate"]);
                CmbReceiveMoney.SelectedValue = r["ReceiveMoney_ID"];
                TxtAmount.Text = Convert.ToDecimal(r["Usual_Other_Amount"]).ToString("#0.00");
                CmbBillStatus.SelectedValue = r["Other_Bill_Status_ID"];
                TxtMark.Text = r["Usual_Other_Mark"].ToString();
            };
        }

        protected override void Save()
        {
            decimal amount;
            // Index 0 in each list is the placeholder, so an index of 0 or less means nothing was
            // chosen.
            if (CmbBillType.SelectedIndex <= 0) { Refuse("保存失败：请选择收支类型!"); return; }
            if (TxtName.Text.Trim() == "") { Refuse("保存失败：收支名称不能为空!"); return; }
            if (CmbReceiveMoney.SelectedIndex <= 0) { Refuse("保存失败：请选择收支方式!"); return; }
            if (!decimal.TryParse(TxtAmount.Text.Trim(), out amount)) { Refuse("保存失败：金额填写不正确!"); return; }
            // Dates are compared without their time part, so a one-day period with equal start and
            // end dates passes.
            if (TxtSDate.Value.Date > TxtEDate.Value.Date) { Refuse("保存失败：费用开始日期不能大于截止日期!"); return; }
            // The array maps to @p0 through @p11 in order, and an unchosen status falls back to ID
            // 1. The update finds the row by @p11 and skips @p10, while the insert uses @p10 as
            // the community and never uses @p11.
            object[] v = { CmbBillType.SelectedValue, TxtBillDate.Value.Date, TxtName.Text.Trim(), TxtSDate.Value.Date, TxtEDate.Value.Date, CmbReceiveMoney.SelectedValue, amount,
                CmbBillStatus.SelectedIndex > 0 ? CmbBillStatus.SelectedValue : 1, TxtMark.Text.Trim(), Main.UserName, Main.CommunityID, EditID };
            // An edit keeps the original community and print count; a new record starts with a
            // print count of 0.
            if (FormType == "修改")
                LeaseDb.Scalar("update U_Basic_Other_Record set Other_Bill_Type_ID=@p0,Usual_Other_BillDate=@p1,Usual_Other_Name=@p2,Usual_Other_SDate=@p3,Usual_Other_EDate=@p4,ReceiveMoney_ID=@p5,Usual_Other_Amount=@p6,Other_Bill_Status_ID=@p7,Usual_Other_Mark=@p8,Usual_Other_User=@p9,Usual_Other_Date=GETDATE() where Usual_Other_ID=@p11", v);
            else
                LeaseDb.Insert("insert into U_Basic_Other_Record(Other_Bill_Type_ID,Usual_Other_BillDate,Usual_Other_Name,Usual_Other_SDate,Usual_Other_EDate,ReceiveMoney_ID,Usual_Other_Amount,Other_Bill_Status_ID,Usual_Other_Mark,Usual_Other_User,Usual_Other_Date,Community_ID,Usual_Other_Print) values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,GETDATE(),@p10,0)", v);
            MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((OtherRecordManage)Owner).Refresh_Method();
            Close();
        }
    }
}
