/*
 * Read-only listing of every room in the current community joined to its family members, one row
 * per member, with a per-room member count; add, edit and delete are hidden.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>家庭成员统计：本小区每个房间的业主和家庭成员（E_Basic_Info_Family），带每户人数。</summary>
    public class FamilyReport : BasicListPage
    {
        public FamilyReport() : base("家庭成员统计", "房间/业主/成员")
        {
            btnadd.Visible = btnedit.Visible = btndelete.Visible = false;
        }

        protected override DataTable GetData()
        {
            // The left join keeps a room with no members as one row with empty member columns and
            // a count of 0. The count subquery ignores the search, so it stays the room's total
            // even when only some members match.
            return Query("select R.Room_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主'," +
                "(select count(*) from E_Basic_Info_Family X where X.Room_ID=R.Room_ID) as '家庭成员数',M.Family_Name as '成员姓名'," +
                "case M.Family_Sex when 1 then '男' when 0 then '女' end as '性别',M.Family_Tel as '电话',M.Family_Rel as '与户主关系' " +
                "from E_Basic_Info_Room R inner join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID inner join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID " +
                "left join E_Basic_Info_Family M on M.Room_ID=R.Room_ID where R.Community_ID=@c " +
                "and (R.Room_Code like @k or R.Room_Owner like @k or M.Family_Name like @k) order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc");
        }
    }
}
