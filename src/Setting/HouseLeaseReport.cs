/*
 * Reports every leasable room (LeaseTag_ID=1) in the current community, showing its lease status,
 * the details of its latest lease or renewal contract, the date rent is paid to, and the collected
 * and unpaid totals for house-lease charge items. The status combo's index is sent as a query
 * parameter. Index 0 shows every room; any other index shows rooms whose HouseLeaseStatus_ID
 * equals that index.
 */
using System.Data;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>房屋租赁分析：每个可租赁房间的状态、当前合同、租金已缴至与未缴金额。</summary>
    public class HouseLeaseReport : LeaseListPage
    {
        private ComboBox CmbStatus;

        public HouseLeaseReport() : base("房屋租赁分析")
        {
            CmbStatus = new ComboBox { Name = "CmbStatus", DropDownStyle = ComboBoxStyle.DropDownList, Width = 120, Margin = new Padding(3, 5, 3, 3) };
            // The item order matters, because indexes 1 and 2 are compared directly with
            // HouseLeaseStatus_ID.
            CmbStatus.Items.AddRange(new object[] { "全部房间", "空闲", "已租" });
            CmbStatus.SelectedIndex = 0;
            bar.Controls.Add(CmbStatus);
            Btn("btnsele", "查询", Properties.Resources.按钮查询, (s, e) => { InitForm.AddLog(PageTitle, "查询"); Refresh_Method(); });
            CloseButton();
        }

        protected override DataTable GetData()
        {
            // This fragment is spliced into subqueries and sometimes extended with extra "and"
            // conditions, so it must end in a plain where clause.
            const string rent = "select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1";
            // Tenant and contract columns are filled only when HouseLeaseStatus_ID is 2, using the
            // highest LeaseHouse_ID of type 1 or 2. 租金已缴至 is the latest Account_EDate of
            // collected, non-void, positive receivables on top-level rent items. The two totals
            // cover every house-lease item, including linked refund items. For example, collected
            // rent 3000 plus deposit 1000 and a collected refund of -1000 gives 3000. isnull turns
            // rooms with no receivables into 0.
            return LeaseDb.Table("select R.Room_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',S.HouseLeaseStatus_Name as '租赁状态'," +
                "case when R.HouseLeaseStatus_ID=2 then L.LeaseHouse_Name else '' end as '租户姓名',case when R.HouseLeaseStatus_ID=2 then L.LeaseHouse_Tel else '' end as '联系电话'," +
                "case when R.HouseLeaseStatus_ID=2 then L.LeaseHouse_ContractCode else '' end as '合同编号',case when R.HouseLeaseStatus_ID=2 then CONVERT(varchar(100),L.LeaseHouse_SDate,23) else '' end as '始租日期'," +
                "case when R.HouseLeaseStatus_ID=2 then CONVERT(varchar(100),L.LeaseHouse_EDate,23) else '' end as '止租日期',CAST(R.Room_LeasePrice as Decimal(20,2)) as '租赁单价'," +
                "(select CONVERT(varchar(100),max(A.Account_EDate),23) from E_Fee_Accounts_Receivable A where A.Room_ID=R.Room_ID and A.Receive_Fee_Status=1 and A.Receive_Fee_Void=0 and A.Fee_Amount>0 and A.Charging_Item_ID in (" + rent + " and Charging_Item_HouseLeaseType=1 and Charging_Item_ID_Contact=0)) as '租金已缴至'," +
                "isnull((select sum(A.Fee_Amount) from E_Fee_Accounts_Receivable A where A.Room_ID=R.Room_ID and A.Receive_Fee_Status=1 and A.Receive_Fee_Void=0 and A.Charging_Item_ID in (" + rent + ")),0) as '已收金额'," +
                "isnull((select sum(A.Fee_Amount) from E_Fee_Accounts_Receivable A where A.Room_ID=R.Room_ID and A.Receive_Fee_Status=0 and A.Receive_Fee_Void=0 and A.Charging_Item_ID in (" + rent + ")),0) as '未缴金额' " +
                "from E_Basic_Info_Room R left join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID left join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID left join Sys_HouseLeaseStatus S on R.HouseLeaseStatus_ID=S.HouseLeaseStatus_ID " +
                "left join E_Fee_LeaseHouse L on L.LeaseHouse_ID=(select top 1 LeaseHouse_ID from E_Fee_LeaseHouse where Room_ID=R.Room_ID and (HouseLeaseType_ID=1 or HouseLeaseType_ID=2) order by LeaseHouse_ID Desc) " +
                "where R.LeaseTag_ID=1 and R.Community_ID=@p0 and (@p1=0 or R.HouseLeaseStatus_ID=@p1) order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Code Asc", Main.CommunityID, CmbStatus.SelectedIndex);
        }
    }
}
