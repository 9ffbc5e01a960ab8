/*
 * Lists, adds and edits the current community's parking areas through the shared BasicListPage
 * machinery, supplying only the table, key, query and edit fields.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>车位区域：E_Basic_Parking_Area（本小区）。有车位的区域不能删除。</summary>
    public class ParkingAreaManage : BasicListPage
    {
        public ParkingAreaManage() : base("车位区域", "区域名称")
        {
            Table = "E_Basic_Parking_Area"; Key = "Parking_Area_ID";
            Refs = new[] { new[] { "E_Basic_Parking_Item", "Parking_Area_ID" } };
        }

        protected override DataTable GetData()
        {
            // The query text expects @c for the community and @k for the name match; rows come
            // back in area sort order.
            return Query("select Parking_Area_ID,Parking_Area_Name as '区域名称',Parking_Area_Ord as '排序' from E_Basic_Parking_Area where Community_ID=@c and Parking_Area_Name like @k order by Parking_Area_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("Parking_Area_Name", "区域名称", 'T', true), new Fld("Parking_Area_Ord", "排序", 'I', true)) { Unique = new[] { "Parking_Area_Name" } }.Owned();
        }
    }
}
