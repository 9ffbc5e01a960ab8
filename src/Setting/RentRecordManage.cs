/*
 * Lists tenant records for every room in the current community, newest first. It adds floor, unit
 * and room columns to the columns shared with TenantManage. The editor picks a room through three
 * chained lists, followed by TenantManage's rent fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace PropertyMS.Setting
{
    /// <summary>租客管理：本小区所有房间的 U_Basic_Rent_Record（新增时选房间）。</summary>
    public class RentRecordManage : BasicListPage
    {
        public RentRecordManage() : base("租客管理", "姓名/电话/房间")
        {
            Table = "U_Basic_Rent_Record"; Key = "Usual_Rent_ID";
        }

        protected override DataTable GetData()
        {
            // The Replace puts the three location columns right after Usual_Rent_ID, so it depends
            // on TenantManage.Columns containing exactly "Usual_Rent_ID,".
            return Query("select " + TenantManage.Columns.Replace("Usual_Rent_ID,", "Usual_Rent_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',") +
                " from U_Basic_Rent_Record T,E_Basic_Info_Room R,E_Basic_Info_Unit U,E_Basic_Info_Floor F where T.Room_ID=R.Room_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID " +
                "and R.Community_ID=@c and (Rent_Name like @k or Rent_Tel like @k or R.Room_Code like @k) order by Usual_Rent_ID Desc");
        }

        protected override BasicEdit NewEdit()
        {
            // Floor and unit only narrow the choice; each Parent names the list above it, and only
            // Room_ID is saved.
            var fields = new List<Fld> {
                new Fld("Floor_ID", "楼座", 'C', true, "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=@c order by Floor_Ord Asc") { NoSave = true },
                new Fld("Unit_ID", "单元", 'C', true, "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=@p order by Unit_Ord Asc") { Parent = "Floor_ID", NoSave = true },
                new Fld("Room_ID", "房间", 'C', true, "select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=@p order by Room_Floor Asc,Room_Code Asc") { Parent = "Unit_ID" } };
            fields.AddRange(TenantManage.RentFields());
            // LoadSql joins the room and unit tables to return Unit_ID and Floor_ID, so the
            // unsaved floor and unit lists can be filled when editing.
            var f = new BasicEdit(PageTitle, Table, Key, fields.ToArray())
            {
                LoadSql = "select T.*,R.Unit_ID,U.Floor_ID from U_Basic_Rent_Record T,E_Basic_Info_Room R,E_Basic_Info_Unit U where T.Room_ID=R.Room_ID and R.Unit_ID=U.Unit_ID and T.Usual_Rent_ID=@id"
            }.By("Rent_");
            return f;
        }
    }
}
