/*
 * Manages the parking charge items of the current community and edits them in a dialog. A lease
 * item is stored as type 1 and owns a refund item, also type 1, whose Charging_Item_ID_Contact
 * points back to it; a management item is type 2 and has no refund item. The list shows only
 * top-level items, delete removes an item together with its refund item once no bill or parking
 * space uses them, and the dialog saves or renames both rows together.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>车位费用：车位租赁费用（Charging_ParkFeeType=1，带"[退]"项目供退租用）和车位管理费用（=2），车位管理里选用。</summary>
    public class ParkChargeManage : LeaseListPage
    {
        public ParkChargeManage() : base("车位费用")
        {
            Btn("btnadd", "新增", Properties.Resources.按钮新增, (s, e) => { InitForm.AddLog(PageTitle, "新增"); openwindow("新增"); }, "btnadd");
            Btn("btnedit", "修改", Properties.Resources.按钮修改, (s, e) => { InitForm.AddLog(PageTitle, "修改"); if (PickRow(true)) openwindow("修改"); }, "btnedit");
            Btn("btndelete", "删除", Properties.Resources.按钮删除, btndelete_Click, "btndelete");
            CloseButton();
        }

        protected override DataTable GetData()
        {
            // Contact = 0 keeps refund items out of the list; each lease item is joined to its
            // refund item to show the refund name, and any type other than 1 is labelled a
            // management fee.
            return LeaseDb.Table("select I.Charging_Item_ID,I.Charging_Item_Name as '费用名称',case I.Charging_ParkFeeType when 1 then '车位租赁费用' else '车位管理费用' end as '费用类型'," +
                "T.Charging_Item_Name as '退费名称',D.Charging_Divide_Name as '费用归属',I.Charging_Item_Mark as '备注',I.Charging_Item_User as '操作员',I.Charging_Item_Date as '操作日期' " +
                "from E_Basic_Charging_Item I left join E_Basic_Charging_Item T on T.Charging_Item_ID_Contact=I.Charging_Item_ID and T.Charging_ParkFeeType=1 left join E_Basic_Charging_Divide D on I.Charging_Divide_ID=D.Charging_Divide_ID " +
                "where (I.Charging_ParkFeeType=1 or I.Charging_ParkFeeType=2) and I.Charging_Item_ID_Contact=0 and I.Community_ID=@p0 order by I.Charging_Item_Ord Asc,I.Charging_Item_ID Asc", Main.CommunityID);
        }

        private void openwindow(string type)
        {
            var f = new ParkChargeManageAddEdit { Owner = this, StartPosition = FormStartPosition.CenterScreen, Text = type, FormType = type };
            // Only an edit passes the selected ID; a new item starts without an EditID.
            if (type != "新增") f.EditID = EditID;
            f.ShowDialog();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "删除");
            if (!PickRow(true)) return;
            // Blocks deletion if any receivable bills the item or its refund item, or if any
            // parking space uses the item as its lease or management fee; the union is only
            // counted, so its two ID columns never have to match in meaning.
            if (LeaseDb.Table("select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_ID=@p0 or Charging_Item_ID_Contact=@p0) union select Parking_Item_ID from E_Basic_Parking_Item where Parking_Item_LeaseID=@p0 or Parking_Item_ManageID=@p0", EditID).Rows.Count > 0)
            {
                MessageBox.Show("删除失败：该费用已被车位使用或已产生账单，不能删除！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            // Deletes the item and, for a lease item, its type-1 refund item in a single
            // statement.
            LeaseDb.Scalar("delete from E_Basic_Charging_Item where Charging_Item_ID=@p0 or (Charging_Item_ID_Contact=@p0 and Charging_ParkFeeType=1)", EditID);
            MessageBox.Show("删除成功", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }
    }

    /// <summary>车位费用新增/修改（EditID = Charging_Item_ID）。租赁费用同时保存它的"[退]"项目。</summary>
    public class ParkChargeManageAddEdit : LeaseDialog
    {
        private ComboBox CmbType, CmbDivide, CmbPointType;
        private TextBox TxtName, TxtNameT, TxtMark;
        private NumericUpDown TxtPointNumber, TxtNum;

        public ParkChargeManageAddEdit() : base("车位费用")
        {
            CmbType = Add("CmbType", "费用类型", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            CmbType.Items.AddRange(new object[] { "车位租赁费用", "车位管理费用" });
            // Index 0 is lease and index 1 is management; Save stores them as types 1 and 2.
            CmbType.SelectedIndex = 0;
            CmbDivide = Cmb("CmbDivide", "费用归属", LeaseDb.Table("select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide order by Charging_Divide_ID Asc"), "选择费用归属");
            TxtName = Txt("TxtName", "费用名称");
            TxtNameT = Txt("TxtNameT", "退费名称");
            TxtPointNumber = Add("TxtPointNumber", "小数位数", new NumericUpDown { Maximum = 2, Value = 2 });
            CmbPointType = Add("CmbPointType", "进位方式", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            // The rounding mode is stored 1-based: 四舍五入 is 1, 舍位 is 2, 进位 is 3.
            CmbPointType.Items.AddRange(new object[] { "四舍五入", "舍位", "进位" });
            CmbPointType.SelectedIndex = 0;
            TxtNum = Add("TxtNum", "排序", new NumericUpDown { Maximum = 9999 });
            TxtMark = Txt("TxtMark", "备注", false, true);
            // Leaving the name box always rewrites the refund name as [退] plus the name, replacing
            // any hand edit.
            TxtName.Leave += (s, e) => TxtNameT.Text = "[退]" + TxtName.Text.Trim();
            // Refund names are entered only for lease items; the box starts enabled, matching the
            // initial lease choice, because this handler fires only on later changes.
            CmbType.SelectedIndexChanged += (s, e) => TxtNameT.Enabled = CmbType.SelectedIndex == 0;
            Load += (s, e) =>
            {
                if (FormType == "新增") return;
                DataTable dt = LeaseDb.Table("select I.Charging_ParkFeeType,I.Charging_Divide_ID,I.Charging_Item_Name,I.Charging_Item_PointNumber,I.Charging_Item_PointType,I.Charging_Item_Ord,I.Charging_Item_Mark,T.Charging_Item_Name as NameT from E_Basic_Charging_Item I left join E_Basic_Charging_Item T on T.Charging_Item_ID_Contact=I.Charging_Item_ID and T.Charging_ParkFeeType=1 where I.Charging_Item_ID=@p0", EditID);
                if (dt.Rows.Count == 0) return;
                DataRow r = dt.Rows[0];
                // A stored type of 2 selects management and anything else selects lease; the type
                // is then locked, so an edit never switches between lease and management.
                CmbType.SelectedIndex = r["Charging_ParkFeeType"].ToString() == "2" ? 1 : 0;
                CmbType.Enabled = false;
                CmbDivide.SelectedValue = r["Charging_Divide_ID"];
                TxtName.Text = r["Charging_Item_Name"].ToString();
                TxtNameT.Text = r["NameT"].ToString();
                TxtPointNumber.Value = Convert.ToDecimal(r["Charging_Item_PointNumber"]);
                // Turns the 1-based stored rounding mode into a list index, clamping 0 or below to
                // the first entry.
                CmbPointType.SelectedIndex = Math.Max(0, Convert.ToInt32(r["Charging_Item_PointType"]) - 1);
                TxtNum.Value = Convert.ToDecimal(r["Charging_Item_Ord"]);
                TxtMark.Text = r["Charging_Item_Mark"].ToString();
            };
        }

        protected override void Save()
        {
            bool lease = CmbType.SelectedIndex == 0;
            if (TxtName.Text.Trim() == "") { Refuse("费用名称不能为空!"); return; }
            if (lease && TxtNameT.Text.Trim() == "") { Refuse("退费名称不能为空!"); return; }
            if (CmbDivide.SelectedIndex <= 0) { Refuse("费用归属必须选择!"); return; }
            // Names must be unique in the community. The two ID conditions leave out the edited
            // item and its own refund row, so saving unchanged names passes; on add, -1 stands in
            // as the ID. For a management item the same name fills both name slots.
            if (LeaseDb.Table("select Charging_Item_ID from E_Basic_Charging_Item where Community_ID=@p0 and (Charging_Item_Name=@p1 or Charging_Item_Name=@p2) and Charging_Item_ID<>@p3 and Charging_Item_ID_Contact<>@p3",
                Main.CommunityID, TxtName.Text.Trim(), lease ? TxtNameT.Text.Trim() : TxtName.Text.Trim(), FormType == "新增" ? "-1" : EditID).Rows.Count > 0) { Refuse("名称重复，请修改后再保存!"); return; }
            // Parameters: @p0 community, @p1 type, @p2 name, @p3 ownership, @p4 decimals, @p5
            // rounding mode, @p6 sort, @p7 mark, @p8 user, @p9 item ID, @p10 refund name.
            object[] v = { Main.CommunityID, lease ? 1 : 2, TxtName.Text.Trim(), CmbDivide.SelectedValue, (int)TxtPointNumber.Value, CmbPointType.SelectedIndex + 1, (int)TxtNum.Value, TxtMark.Text.Trim(), Main.UserName, EditID, TxtNameT.Text.Trim() };
            if (FormType == "新增")
            {
                string id = LeaseDb.Insert("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_ParkFeeType,Charging_Item_Name,Charging_Divide_ID,Charging_Item_PointNumber,Charging_Item_PointType,Charging_Item_Ord,Charging_Item_Mark,Charging_Item_User,Charging_Item_Date) values(@p0,0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,GETDATE())", v);
                // Puts the new item's ID into @p9 so the refund row links to it through
                // Charging_Item_ID_Contact.
                v[9] = id;
                if (lease)
                    LeaseDb.Scalar("insert into E_Basic_Charging_Item(Community_ID,Charging_Type_ID,Charging_ParkFeeType,Charging_Item_Name,Charging_Divide_ID,Charging_Item_PointNumber,Charging_Item_PointType,Charging_Item_Ord,Charging_Item_Mark,Charging_Item_User,Charging_Item_Date,Charging_Item_ID_Contact) values(@p0,0,1,@p10,@p3,@p4,@p5,@p6,@p7,@p8,GETDATE(),@p9)", v);
            }
            else
            {
                LeaseDb.Scalar("update E_Basic_Charging_Item set Charging_Item_Name=@p2,Charging_Divide_ID=@p3,Charging_Item_PointNumber=@p4,Charging_Item_PointType=@p5,Charging_Item_Ord=@p6,Charging_Item_Mark=@p7,Charging_Item_User=@p8,Charging_Item_Date=GETDATE() where Charging_Item_ID=@p9", v);
                // The refund row is found through its link to the edited item, so its name and
                // settings follow the item's; neither row's type is ever updated.
                if (lease)
                    LeaseDb.Scalar("update E_Basic_Charging_Item set Charging_Item_Name=@p10,Charging_Divide_ID=@p3,Charging_Item_PointNumber=@p4,Charging_Item_PointType=@p5,Charging_Item_Ord=@p6,Charging_Item_Mark=@p7 where Charging_Item_ID_Contact=@p9 and Charging_ParkFeeType=1", v);
            }
            // The dialog must be opened with a ParkChargeManage owner, whose list is refreshed
            // before closing.
            MessageBox.Show("保存成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((ParkChargeManage)Owner).Refresh_Method();
            Close();
        }
    }
}
