/*
 * Lists the current community's lease and renewal contracts, which are HouseLeaseType_ID 1 or 2,
 * with one keyword matched against room code, tenant name, phone and contract code. The search box
 * shows gray placeholder text when it is empty, and GetData treats that text as no filter. The
 * selected row's LeaseHouse_ID is passed to Contract to open the contract page.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>房屋租赁合同：各房间的租赁、续租合同；"查看合同"用 Contract 打开合同页（可打印）。</summary>
    public class HouseLeaseContractManage : LeaseListPage
    {
        /// <summary>
        /// The comparison is literal, so a search for exactly this text is treated as an empty
        /// search.
        /// </summary>
        private const string DEFAULT_TEXT = "房间/租户/电话/合同编号";
        private TextBox txtsele;

        public HouseLeaseContractManage() : base("房屋租赁合同")
        {
            txtsele = new TextBox { Name = "txtsele", Width = 200, Text = DEFAULT_TEXT, ForeColor = Color.Gray, Margin = new Padding(3, 5, 3, 3) };
            // Focus clears the placeholder; leaving an empty box restores it in gray.
            txtsele.Enter += (s, e) => { if (txtsele.Text == DEFAULT_TEXT) { txtsele.Text = ""; txtsele.ForeColor = Color.Black; } };
            txtsele.Leave += (s, e) => { if (txtsele.Text == "") { txtsele.Text = DEFAULT_TEXT; txtsele.ForeColor = Color.Gray; } };
            bar.Controls.Add(txtsele);
            Btn("btnsele", "查询", Properties.Resources.按钮查询, (s, e) => Refresh_Method());
            Btn("btnsee", "查看合同", Properties.Resources.房屋租赁合同, (s, e) => ShowContract());
            CloseButton();
            dtgv.DoubleClick += (s, e) => ShowContract();
        }

        protected override DataTable GetData()
        {
            // An empty keyword gives the pattern "%%", which matches every non-null value.
            string k = txtsele.Text == DEFAULT_TEXT ? "" : txtsele.Text.Trim();
            // Dates use style 23 (yyyy-mm-dd) and money is cast to two decimals. Room, unit and
            // floor are left joins, so a missing room shows empty location columns. Newest records
            // come first.
            return LeaseDb.Table("select L.LeaseHouse_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',L.LeaseHouse_ContractCode as '合同编号',T.HouseLeaseType_Name as '类型'," +
                "L.LeaseHouse_Name as '租户姓名',L.LeaseHouse_Tel as '联系电话',CONVERT(varchar(100),L.LeaseHouse_SDate,23) as '始租日期',CONVERT(varchar(100),L.LeaseHouse_EDate,23) as '止租日期'," +
                "CAST(L.LeaseHouse_Price as Decimal(20,2)) as '单价',CAST(L.LeaseHouse_LeaseMoney as Decimal(20,2)) as '租金金额',CAST(L.LeaseHouse_DepositMoney as Decimal(20,2)) as '押金金额',L.LeaseHouse_User as '操作人',L.LeaseHouse_Date as '操作日期' " +
                "from E_Fee_LeaseHouse L left join Sys_HouseLeaseType T on L.HouseLeaseType_ID=T.HouseLeaseType_ID left join E_Basic_Info_Room R on L.Room_ID=R.Room_ID left join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID left join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID " +
                "where (L.HouseLeaseType_ID=1 or L.HouseLeaseType_ID=2) and L.Community_ID=@p0 and (R.Room_Code like @p1 or L.LeaseHouse_Name like @p1 or L.LeaseHouse_Tel like @p1 or L.LeaseHouse_ContractCode like @p1) order by L.LeaseHouse_ID Desc",
                Main.CommunityID, "%" + k + "%");
        }

        private void ShowContract()
        {
            InitForm.AddLog(PageTitle, "查看合同");
            // Nothing opens unless PickRow(true) succeeds.
            if (!PickRow(true)) return;
            new Contract { StartPosition = FormStartPosition.CenterScreen, EditID = EditID }.ShowDialog();
        }
    }
}
