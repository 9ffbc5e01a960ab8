/*
 * Base class for the lease dialogs. It loads one lease row, with its room name, sex label and
 * operation type, into Lease, either by record ID or as a room's newest lease or renewal, and
 * keeps the row's chain ID. S, D and M format columns of that row for text boxes. The other
 * methods list bills, find how far rent is billed and insert follow-on records that copy tenant
 * data from that row, so a load must succeed before they run.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>房屋租赁各对话框共用：读一条租赁记录（带楼座/单元/房间）并列出它的账单。</summary>
    public class HouseLeaseView : LeaseDialog
    {
        /// <summary>
        /// Set by Take and null until a load succeeds; S, D and M handle null, but RentBilledTo and
        /// AddRecord do not.
        /// </summary>
        protected DataRow Lease;
        /// <summary>
        /// Holds LeaseHouse_ContactID of the loaded row. Records that share it form one contract
        /// chain, so the rent-billing check spans the chain and AddRecord writes it onto new
        /// records.
        /// </summary>
        protected string ChainID = "0";

        public HouseLeaseView(string title) : base(title) { }

        /// <summary>
        /// Left joins keep the lease even when its room, unit, floor or type row is missing;
        /// SexName is 男 only for sex 1.
        /// </summary>
        private const string LeaseSql = "select L.Room_ID,L.LeaseHouse_ID,L.LeaseHouse_ContactID,L.LeaseHouse_Name,L.LeaseHouse_Sex,L.LeaseHouse_Tel,L.LeaseHouse_IDCard,L.LeaseHouse_Address,L.LeaseHouse_ContractCode,L.LeaseHouse_SDate,L.LeaseHouse_EDate,L.LeaseHouse_OutDate,L.LeaseHouse_MonthNum,L.LeaseHouse_Month,L.LeaseHouse_Price,L.LeaseHouse_LeaseMoney,L.LeaseHouse_DepositMoney,L.LeaseHouse_MoneyT,L.LeaseHouse_YaNum,L.LeaseHouse_FuNum,L.LeaseHouse_Mark,F.Floor_Name+' '+U.Unit_Name+' '+R.Room_Code as RoomName,case L.LeaseHouse_Sex when 1 then '男' else '女' end as SexName,T.HouseLeaseType_Name " +
            "from E_Fee_LeaseHouse L left join E_Basic_Info_Room R on L.Room_ID=R.Room_ID left join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID left join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID " +
            "left join Sys_HouseLeaseType T on L.HouseLeaseType_ID=T.HouseLeaseType_ID ";

        /// <summary>按记录 ID 读取。</summary>
        protected bool LoadLease(string leaseId)
        {
            return Take(LeaseDb.Table(LeaseSql + "where L.LeaseHouse_ID=@p0", leaseId));
        }

        /// <summary>房间当前的合同（最新一条租赁/续租记录）。</summary>
        protected bool LoadContract(string roomId)
        {
            // Picks the highest LeaseHouse_ID among the room's records of type 1 or 2, so a later
            // record of any other type never counts as the contract.
            return Take(LeaseDb.Table(LeaseSql + "where L.LeaseHouse_ID=(select top 1 LeaseHouse_ID from E_Fee_LeaseHouse where Room_ID=@p0 and (HouseLeaseType_ID=1 or HouseLeaseType_ID=2) order by LeaseHouse_ID Desc)", roomId));
        }

        private bool Take(DataTable dt)
        {
            // An empty result blocks saving and leaves Lease as it was.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("错误：获取租赁信息失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnsave.Enabled = false;
                return false;
            }
            Lease = dt.Rows[0];
            ChainID = Lease["LeaseHouse_ContactID"].ToString();
            return true;
        }

        protected string S(string col) { return Lease == null ? "" : Lease[col].ToString(); }

        protected string D(string col) { return Lease == null || Lease[col] == DBNull.Value ? "" : Convert.ToDateTime(Lease[col]).ToString("yyyy-MM-dd"); }

        /// <summary>
        /// Formats with #0.00, so 1234.5 shows as 1234.50 and 0.5 as 0.50; null becomes 0.00 rather
        /// than empty.
        /// </summary>
        protected string M(string col) { return Lease == null || Lease[col] == DBNull.Value ? "0.00" : Convert.ToDecimal(Lease[col]).ToString("#0.00"); }

        /// <summary>房间与租户（只读）。</summary>
        protected void TenantFields()
        {
            Txt("TxtRoom", "房间", true).Text = S("RoomName");
            Txt("TxtName", "租户姓名", true).Text = S("LeaseHouse_Name");
            Txt("TxtTel", "联系电话", true).Text = S("LeaseHouse_Tel");
            Txt("TxtContractCode", "合同编号", true).Text = S("LeaseHouse_ContractCode");
        }

        /// <summary>合同内租金账单最晚的截止日（没有时为合同始租日前一天）。</summary>
        protected DateTime RentBilledTo()
        {
            // Takes the latest end date among non-void receivables whose item is a plain rent item
            // (lease tag 1, lease type 1, no linked item), across every record in the chain.
            object o = LeaseDb.Scalar("select max(Account_EDate) from E_Fee_Accounts_Receivable where Receive_Fee_Void=0 and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1 and Charging_Item_HouseLeaseType=1 and Charging_Item_ID_Contact=0) and Contact_ID in (select LeaseHouse_ID from E_Fee_LeaseHouse where LeaseHouse_ContactID=@p0)", ChainID);
            // With no such bill the result is the day before the start date, e.g. a start on the
            // 1st gives the last day of the previous month.
            return o == null || o == DBNull.Value ? Convert.ToDateTime(Lease["LeaseHouse_SDate"]).Date.AddDays(-1) : Convert.ToDateTime(o).Date;
        }

        /// <summary>本记录生成的账单。</summary>
        protected void BillGrid(string leaseId)
        {
            // Lists the bills of this one record only, not the whole chain, in creation order;
            // status 1 shows as paid and anything else as unpaid.
            Grid("dtgvBill").DataSource = LeaseDb.Table("select Charging_Item_Name as '费用名称',Account_Month as '账务月份',CONVERT(varchar(100),Account_SDate,23)+' 至 '+CONVERT(varchar(100),Account_EDate,23) as '费用周期',Fee_Amount as '金额',case Receive_Fee_Status when 1 then '已缴' else '未缴' end as '状态' from E_Fee_Accounts_Receivable where Contact_ID=@p0 and Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_HouseLeaseTag=1) order by Accounts_Receivable_ID Asc", leaseId);
        }

        /// <summary>保存后刷新房屋租赁页。</summary>
        protected void RefreshOwner()
        {
            var m = Owner as HouseLeaseManage;
            if (m != null) m.Refresh_Method();
        }

        /// <summary>新增一条租赁记录（租户资料取自当前合同）。</summary>
        protected string AddRecord(int type, DateTime sdate, DateTime edate, object outDate, int monthNum, decimal price, decimal money, decimal deposit, decimal moneyT, string month, string mark)
        {
            // Tenant, room, contract code and deposit/payment counts are copied from Lease;
            // HouseTuiEdit links its bills to the returned value.
            return LeaseDb.Insert("insert into E_Fee_LeaseHouse(Community_ID,Room_ID,LeaseHouse_ContactID,HouseLeaseType_ID,LeaseHouse_Name,LeaseHouse_Sex,LeaseHouse_Tel,LeaseHouse_IDCard,LeaseHouse_Address,LeaseHouse_ContractCode," +
                "LeaseHouse_SDate,LeaseHouse_EDate,LeaseHouse_OutDate,LeaseHouse_MonthNum,LeaseHouse_Price,LeaseHouse_LeaseMoney,LeaseHouse_DepositMoney,LeaseHouse_MoneyT,LeaseHouse_YaNum,LeaseHouse_FuNum,LeaseHouse_Month,LeaseHouse_Mark,LeaseHouse_User,LeaseHouse_Date) " +
                "values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,GETDATE())",
                Main.CommunityID, Lease["Room_ID"], ChainID, type, Lease["LeaseHouse_Name"], Lease["LeaseHouse_Sex"], Lease["LeaseHouse_Tel"], Lease["LeaseHouse_IDCard"], Lease["LeaseHouse_Address"], Lease["LeaseHouse_ContractCode"],
                sdate.Date, edate.Date, outDate, monthNum, price, money, deposit, moneyT, Lease["LeaseHouse_YaNum"], Lease["LeaseHouse_FuNum"], month, mark, Main.UserName);
        }
    }
}
