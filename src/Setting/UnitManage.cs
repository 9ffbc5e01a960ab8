/*
 * List and editor for units in the current community, reached through each unit's floor.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>单元管理：E_Basic_Info_Unit（本小区楼座下）。有房间的单元不能删除。</summary>
    public class UnitManage : BasicListPage
    {
        public UnitManage() : base("单元管理", "楼座/单元名称")
        {
            Table = "E_Basic_Info_Unit"; Key = "Unit_ID";
            // Deleting a unit is refused while any E_Basic_Info_Room row references its Unit_ID.
            Refs = new[] { new[] { "E_Basic_Info_Room", "Unit_ID" } };
        }

        protected override DataTable GetData()
        {
            // The implicit join limits units to floors in community @c. Rows sort by floor order,
            // then unit order.
            return Query("select U.Unit_ID,F.Floor_Name as '楼座',U.Unit_Name as '单元名称',U.Unit_Ord as '排序' from E_Basic_Info_Unit U,E_Basic_Info_Floor F " +
                "where U.Floor_ID=F.Floor_ID and F.Community_ID=@c and (F.Floor_Name like @k or U.Unit_Name like @k) order by F.Floor_Ord Asc,U.Unit_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            // Uniqueness covers Unit_Name together with Floor_ID, so the same name is allowed
            // under different floors. The floor choices are restricted to community @c.
            return new BasicEdit(PageTitle, Table, Key,
                new Fld("Floor_ID", "楼座", 'C', true, "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=@c order by Floor_Ord Asc"),
                new Fld("Unit_Name", "单元名称", 'T', true), new Fld("Unit_Ord", "排序", 'I', true)) { Unique = new[] { "Unit_Name", "Floor_ID" } };
        }
    }
}
