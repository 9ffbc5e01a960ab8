/*
 * Tenant register for one room, kept in U_Basic_Rent_Record. It defines the column list and edit
 * fields that other rent pages reuse, and it filters by the room ID the list holds.
 */
using System.Data;
using System.Data.SqlClient;

namespace PropertyMS.Setting
{
    /// <summary>租客登记：一个房间的 U_Basic_Rent_Record（RoomManage 打开，RoomID = Room_ID）。</summary>
    public class TenantManage : RoomRecordList
    {
        public TenantManage() : base("租客登记", "姓名/电话")
        {
            Table = "U_Basic_Rent_Record"; Key = "Usual_Rent_ID";
        }

        /// <summary>租客的列（房间之外），RentRecordManage 也用。</summary>
        public const string Columns = "Usual_Rent_ID,Rent_Name as '姓名',case Rent_Sex when 1 then '男' when 0 then '女' end as '性别',Rent_Tel as '电话',Rent_ID_Card as '身份证号'," +
            "CONVERT(varchar(100),Rent_Start_Date,111) as '始租日期',CONVERT(varchar(100),Rent_End_Date,111) as '止租日期',Contract_No as '合同编号'," +
            "CONVERT(varchar(100),Sign_Date,111) as '签约日期',case Rent_Status when 1 then '租赁中' else '退租' end as '租赁状态',Rent_Mark as '备注',Rent_User as '操作员',Rent_Date as '操作日期'";

        /// <summary>
        /// Returns a new array on every call, so callers get their own field objects. Choice fields
        /// list options as value:label pairs separated by commas.
        /// </summary>
        public static Fld[] RentFields()
        {
            return new[] { new Fld("Rent_Name", "姓名", 'T', true), new Fld("Rent_Sex", "性别", 'C', true, "1:男,0:女"), new Fld("Rent_Tel", "电话", 'T', true),
                new Fld("Rent_ID_Card", "身份证号"), new Fld("Rent_Start_Date", "始租日期", 'D'), new Fld("Rent_End_Date", "止租日期", 'D'), new Fld("Contract_No", "合同编号"),
                new Fld("Sign_Date", "签约日期", 'D'), new Fld("Rent_Status", "租赁状态", 'C', true, "1:租赁中,0:退租"), new Fld("Rent_Mark", "备注", 'M') };
        }

        protected override DataTable GetData()
        {
            // The same @k keyword matches both name and phone. Newest records come first because
            // the sort is by Usual_Rent_ID descending.
            return Query("select " + Columns + " from U_Basic_Rent_Record where Room_ID=@r and (Rent_Name like @k or Rent_Tel like @k) order by Usual_Rent_ID Desc", new SqlParameter("@r", RoomID));
        }

        protected override BasicEdit NewEdit()
        {
            return ForRoom(new BasicEdit(PageTitle, Table, Key, RentFields())).By("Rent_");
        }
    }
}
