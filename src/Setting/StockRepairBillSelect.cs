/*
 * Repair order picker for the outbound bill: it lists the current community's repair records and
 * writes the chosen ID and code back to the owning StockOutManageAddEdit.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>选择报修单（本小区 U_Basic_Repair_Record）：写回出库单的 RepairBillID/RepairBillCode 并刷新它。</summary>
    public class StockRepairBillSelect : StockListPage
    {
        public StockRepairBillSelect()
        {
            Text = PageTitle = "选择报修单";
            Picker = true;
            IDField = "Usual_Repair_ID";
            TableSql = "select Usual_Repair_ID,Usual_Repair_Code '工单号',R.Room_Code '房间',Link_Tel '联系电话',Usual_Repair_Reason '报修内容',S.Repair_Status_Name '状态',Usual_Repair_Date '报修日期' from U_Basic_Repair_Record RR left join E_Basic_Info_Room R on RR.Room_ID=R.Room_ID left join Sys_Repair_Status S on RR.Usual_Repair_Status=S.Repair_Status_ID where RR.Community_ID=@CommunityID";
            SearchFields = new string[] { "工单号", "房间", "联系电话", "报修内容" };
        }

        protected override void Pick(DataRow row)
        {
            StockOutManageAddEdit f = (StockOutManageAddEdit)Owner;
            f.RepairBillID = row["Usual_Repair_ID"].ToString();
            // ListDT holds the aliased columns, so the code is read as 工单号, not Usual_Repair_Code.
            f.RepairBillCode = row["工单号"].ToString();
            // Refresh_Method is called so the owner can show the new values.
            f.Refresh_Method();
        }
    }
}
