/*
 * Lists and edits the current community's buildings through BasicListPage. The constructor names
 * the table and key, and Refs names the unit and room tables whose Floor_ID points here. The edit
 * form uses the name and sort-order fields, and Floor_Name is listed as unique.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>楼座管理：E_Basic_Info_Floor（本小区）。有单元的楼座不能删除。</summary>
    public class FloorManage : BasicListPage
    {
        public FloorManage() : base("楼座管理", "楼座名称")
        {
            Table = "E_Basic_Info_Floor"; Key = "Floor_ID";
            Refs = new[] { new[] { "E_Basic_Info_Unit", "Floor_ID" }, new[] { "E_Basic_Info_Room", "Floor_ID" } };
        }

        protected override DataTable GetData()
        {
            // The list is ordered by Floor_Ord, not by name.
            return Query("select Floor_ID,Floor_Name as '楼座名称',Floor_Ord as '排序' from E_Basic_Info_Floor where Community_ID=@c and Floor_Name like @k order by Floor_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("Floor_Name", "楼座名称", 'T', true), new Fld("Floor_Ord", "排序", 'I', true)) { Unique = new[] { "Floor_Name" } }.Owned();
        }
    }
}
