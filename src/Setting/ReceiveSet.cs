/*
 * Edits the settings row whose key, Receive_Set_CommunityID, is the current community's ID. The
 * constructor picks 修改 or 新增 by looking for that row, and the form stays open after saving. Each
 * save then switches to 修改 and copies the receive rule and deposit flag into Main.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>参数设置：本小区的 E_Basic_Receive_Set 一行（没有时保存即新增），保存后更新 Main.ReceiveSet/DepositTag。</summary>
    public class ReceiveSet : BasicEdit
    {
        public ReceiveSet()
        {
            Setup("参数设置", "E_Basic_Receive_Set", "Receive_Set_CommunityID",
                new Fld("Receive_Set_Receive", "收款金额", 'C', true, "1:结算金额必须等于应收金额,2:结算金额可大于应收金额,3:结算金额可小于应收金额"),
                new Fld("Receive_Set_PricePoint", "单价小数位数", 'I', true) { Def = 2 },
                new Fld("Receive_Set_MeterPoint", "读数小数位数", 'I', true) { Def = 2 },
                new Fld("Receive_Set_MoneyPoint", "金额小数位数", 'I', true) { Def = 2 },
                new Fld("Receive_Set_LingSet", "金额进位方式", 'C', true, "1:四舍五入,2:舍位,3:进位"),
                new Fld("Receive_Set_LingPoint", "收款零头小数位数", 'I', true) { Def = 2 },
                new Fld("Receive_Set_DepositTag", "报表含退押金", 'C', true, "0:否,1:是"),
                new Fld("Receive_Set_ParkingLeaseDay", "租赁到期提醒天数", 'I', true) { Def = 30 });
            EditID = Main.CommunityID;
            FormType = SQLHelper.GetDatatable("select Receive_Set_CommunityID from E_Basic_Receive_Set where Receive_Set_CommunityID=@c",
                new SqlParameter("@c", Main.CommunityID)).Rows.Count > 0 ? "修改" : "新增";
            // The key column isn't one of the edited fields, so Extra supplies its value for the
            // save.
            Extra["Receive_Set_CommunityID"] = Main.CommunityID;
            CloseAfterSave = false;
            // Save is enabled only when Main.HP contains this form's Name followed by "-btnedit".
            btnsave.Enabled = Main.HP.ContainsValue(Name + "-btnedit");
        }

        protected override bool SaveData()
        {
            base.SaveData();
            // Switching to 修改 makes a second save in the same session update the row just inserted
            // instead of inserting it again.
            FormType = "修改";
            EditID = Main.CommunityID;
            Main.ReceiveSet = Convert.ToInt32(Value("Receive_Set_Receive"));
            Main.DepositTag = Convert.ToInt32(Value("Receive_Set_DepositTag"));
            return true;
        }
    }
}
