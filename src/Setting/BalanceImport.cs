/*
 * Imports opening balances for the current community from a sheet with 楼座, 单元, 房间 and 余额 columns.
 * RowOk accepts only rows whose 余额 parses as a decimal. CheckRow then resolves the three name
 * columns to a Room_ID and returns null for an importable row, or one of the two error labels
 * passed to the base constructor. It also hands back the insert action that writes the row.
 */
using PropertyMS.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class BalanceImport : ImportDialog
    {
        public BalanceImport() : base("业主余额导入", "余额模板", new[] { "已有余额", "房间错误" }, "楼座", "单元", "房间", "余额")
        {
        }

        protected override bool RowOk(DataRow r)
        {
            return decimal.TryParse(r["余额"].ToString(), out decimal amount);
        }

        /// <summary>
        /// 按楼座、单元、房间找到本小区的房间，写入余额和余额明细；已有余额的房间不导入
        /// </summary>
        protected override string CheckRow(DataGridViewCellCollection cells, out Action insert)
        {
            string roomid = GetRoomID(cells["楼座"].Value.ToString(), cells["单元"].Value.ToString(), cells["房间"].Value.ToString());
            // The insert is only built here and not run. Both statements go in one batch with
            // shared parameters, and the detail row gets Charge_Record_ID 0 and the business type
            // 系统初始导入.
            insert = () => SQLHelper.ExcuteScalar("insert into E_Fee_Balance(Room_ID,Balance_Amount,Balance_User,Balance_Date,Community_ID) values(@RoomID,@Amount,@User,CONVERT(varchar(100), GETDATE(), 120),@CommunityID);" +
                "insert into E_Fee_Balance_Detail(Room_ID,Charge_Record_ID,Business_Type,Balance_Detail_Amount,Balance_Detail_User,Balance_Detail_Date,Community_ID) values(@RoomID,0,'系统初始导入',@Amount,@User,CONVERT(varchar(100), GETDATE(), 120),@CommunityID)",
                new SqlParameter("@RoomID", Convert.ToInt32(roomid)),
                new SqlParameter("@Amount", Convert.ToDecimal(cells["余额"].Value.ToString())),
                new SqlParameter("@User", Main.UserName),
                new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            if (roomid == "") return "房间错误";
            // A row passes only when checkrepeatintadd returns zero for this Room_ID in
            // E_Fee_Balance; any other result is reported as 已有余额.
            return Checkinfo.checkrepeatintadd("E_Fee_Balance", "Room_ID", roomid) == 0 ? null : "已有余额";
        }

        private string GetRoomID(string FloorName, string UnitName, string RoomCode)//获取房间ID
        {
            DataTable dt = SQLHelper.GetDatatable("select R.Room_ID from E_Basic_Info_Room R,E_Basic_Info_Unit U,E_Basic_Info_Floor F where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and F.Floor_Name=@Floor and U.Unit_Name=@Unit and R.Room_Code=@Room and F.Community_ID=@CommunityID",
                new SqlParameter("@Floor", FloorName), new SqlParameter("@Unit", UnitName), new SqlParameter("@Room", RoomCode),
                new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            // The three names must match exactly within the current community. The first match
            // wins, and no match returns "", which CheckRow reports as 房间错误.
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
