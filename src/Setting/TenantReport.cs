/*
 * Read-only statistics listing every tenant record in the community next to its room, unit, floor
 * and owner.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>租客统计：本小区每个房间的租客（U_Basic_Rent_Record），带每户在租人数。</summary>
    public class TenantReport : BasicListPage
    {
        public TenantReport() : base("租客统计", "房间/业主/租客")
        {
            // Add, edit and delete are hidden, so this page only searches and views.
            btnadd.Visible = btnedit.Visible = btndelete.Visible = false;
        }

        protected override DataTable GetData()
        {
            // 在租人数 counts the room's records with Rent_Status 1 and repeats on every tenant row of
            // that room; for example, a room with three records, two of them active, shows 2 three
            // times. Inner joins drop records whose room, unit or floor is missing.
            return Query("select R.Room_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主'," +
                "(select count(*) from U_Basic_Rent_Record X where X.Room_ID=R.Room_ID and X.Rent_Status=1) as '在租人数',T.Rent_Name as '租客姓名'," +
                "T.Rent_Tel as '电话',CONVERT(varchar(100),T.Rent_Start_Date,111) as '始租日期',CONVERT(varchar(100),T.Rent_End_Date,111) as '止租日期'," +
                "case T.Rent_Status when 1 then '租赁中' else '退租' end as '租赁状态' " +
                "from U_Basic_Rent_Record T inner join E_Basic_Info_Room R on T.Room_ID=R.Room_ID inner join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID " +
                "inner join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID where R.Community_ID=@c " +
                "and (R.Room_Code like @k or R.Room_Owner like @k or T.Rent_Name like @k) order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc,T.Usual_Rent_ID Desc");
        }
    }
}
