/*
 * Lists which charging items are assigned to which rooms in the current community, searchable by
 * room code, owner or item name. Assignments are added in bulk over a chosen floor, unit or room
 * scope. Editing is hidden, so rows are only added or deleted. In the nested add form, the unit
 * and room combos load from their Parent field's value. SaveData counts the rooms in scope that
 * lack the item and warns when there are none; otherwise it inserts one row per such room in a
 * single statement.
 */
using System.Data;
using System.Data.SqlClient;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>分配收费项目：E_Basic_Distribut_Charging（房间 ← 收费项目）。新增按 小区/楼座/单元/房间 范围分配，已分配的跳过。</summary>
    public class DistributChargingManage : BasicListPage
    {
        public DistributChargingManage() : base("分配收费项目", "房间/业主/收费项目")
        {
            Table = "E_Basic_Distribut_Charging"; Key = "Distribut_Charg_ID";
            btnedit.Visible = false;
        }

        protected override DataTable GetData()
        {
            return Query("select D.Distribut_Charg_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主',I.Charging_Item_Name as '收费项目' " +
                "from E_Basic_Distribut_Charging D,E_Basic_Info_Room R,E_Basic_Info_Unit U,E_Basic_Info_Floor F,E_Basic_Charging_Item I " +
                "where D.Room_ID=R.Room_ID and R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID and D.Charging_Item_ID=I.Charging_Item_ID and R.Community_ID=@c " +
                "and (R.Room_Code like @k or R.Room_Owner like @k or I.Charging_Item_Name like @k) order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc,I.Charging_Item_Ord Asc");
        }

        protected override BasicEdit NewEdit() { return new DistributChargingAdd(); }

        private class DistributChargingAdd : BasicEdit
        {
            public DistributChargingAdd()
            {
                Setup("分配收费项目", "E_Basic_Distribut_Charging", "Distribut_Charg_ID",
                    new Fld("Charging_Item_ID", "收费项目", 'C', true, "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Community_ID=@c and Charging_Item_Status=1 and Charging_Item_ID_Contact=0 and Charging_Item_HouseLeaseTag<>1 order by Charging_Item_Ord Asc"),
                    new Fld("Floor_ID", "楼座", 'C', false, "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=@c order by Floor_Ord Asc"),
                    new Fld("Unit_ID", "单元", 'C', false, "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=@p order by Unit_Ord Asc") { Parent = "Floor_ID" },
                    new Fld("Room_ID", "房间", 'C', false, "select Room_ID,Room_Code from E_Basic_Info_Room where Unit_ID=@p order by Room_Floor Asc,Room_Code Asc") { Parent = "Unit_ID" });
            }

            /// <summary>给范围内（未选楼座即全小区）还没有该项目的房间各加一行。</summary>
            protected override bool SaveData()
            {
                // A scope value of '0' switches that filter off. Example: choosing floor 3 and
                // leaving unit and room at '0' covers every room on floor 3. The insert below uses
                // the same conditions and parameters.
                int n = SQLHelper.ExcuteScalar<int>("select count(*) from E_Basic_Info_Room R where R.Community_ID=@c and (@f='0' or R.Floor_ID=@f) and (@u='0' or R.Unit_ID=@u) and (@r='0' or R.Room_ID=@r) " +
                    "and not exists (select 1 from E_Basic_Distribut_Charging D where D.Room_ID=R.Room_ID and D.Charging_Item_ID=@i)", Ps());
                if (n == 0) return Warn("所选范围内没有需要分配的房间！");
                // Charging_Type_ID is copied from the item. The not exists clause skips rooms that
                // already hold the item, so saving the same scope twice adds no duplicates.
                SQLHelper.ExcuteScalar("insert into E_Basic_Distribut_Charging(Room_ID,Charging_Item_ID,Charging_Type_ID,Community_ID) " +
                    "select R.Room_ID,I.Charging_Item_ID,I.Charging_Type_ID,R.Community_ID from E_Basic_Info_Room R,E_Basic_Charging_Item I where I.Charging_Item_ID=@i and R.Community_ID=@c " +
                    "and (@f='0' or R.Floor_ID=@f) and (@u='0' or R.Unit_ID=@u) and (@r='0' or R.Room_ID=@r) " +
                    "and not exists (select 1 from E_Basic_Distribut_Charging D where D.Room_ID=R.Room_ID and D.Charging_Item_ID=@i)", Ps());
                return true;
            }

            private SqlParameter[] Ps()
            {
                // A new array is built per call because one SqlParameter cannot belong to two
                // commands' parameter collections.
                return new[] { new SqlParameter("@c", Main.CommunityID), new SqlParameter("@i", Value("Charging_Item_ID")), new SqlParameter("@f", Value("Floor_ID")),
                    new SqlParameter("@u", Value("Unit_ID")), new SqlParameter("@r", Value("Room_ID")) };
            }
        }
    }
}
