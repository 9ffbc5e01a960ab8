/*
 * Maintains the community's parking spaces on top of BasicListPage. GetData lists each space with
 * its area, status and fee item names, and NewEdit builds the add/edit form with area and fee item
 * drop-downs. Space codes must be unique, and a new space always gets a fixed status value.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>车位管理：E_Basic_Parking_Item（本小区，新车位为空闲 Parking_Status_ID=1）。有租售记录的车位不能删除。</summary>
    public class ParkingItemManage : BasicListPage
    {
        /// <summary>
        /// Fee items offered in both the lease and the management fee drop-downs: type 0,
        /// HouseLeaseTag not 1, Contact 0, in item sort order.
        /// </summary>
        private const string ParkFee = "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Community_ID=@c and Charging_Type_ID=0 and Charging_Item_HouseLeaseTag<>1 and Charging_Item_ID_Contact=0 order by Charging_Item_Ord Asc";

        public ParkingItemManage() : base("车位管理", "车位编号/区域")
        {
            Table = "E_Basic_Parking_Item"; Key = "Parking_Item_ID";
            Refs = new[] { new[] { "E_Fee_Lease_Parking", "Parking_Item_ID" } };
        }

        protected override DataTable GetData()
        {
            // Left joins keep a space listed, with blanks, even if its area, status or either fee
            // item is missing. @k matches either the space code or the area name.
            return Query("select P.Parking_Item_ID,A.Parking_Area_Name as '车位区域',P.Parking_Item_Code as '车位编号',S.Parking_Status_Name as '状态',P.Parking_Item_Fee as '租赁单价'," +
                "P.Parking_Item_ManageFee as '管理费单价',L.Charging_Item_Name as '租赁费用',M.Charging_Item_Name as '管理费用' from E_Basic_Parking_Item P " +
                "left join E_Basic_Parking_Area A on P.Parking_Area_ID=A.Parking_Area_ID left join Sys_Parking_Status S on P.Parking_Status_ID=S.Parking_Status_ID " +
                "left join E_Basic_Charging_Item L on P.Parking_Item_LeaseID=L.Charging_Item_ID left join E_Basic_Charging_Item M on P.Parking_Item_ManageID=M.Charging_Item_ID " +
                "where P.Community_ID=@c and (P.Parking_Item_Code like @k or A.Parking_Area_Name like @k) order by A.Parking_Area_Ord Asc,P.Parking_Item_Ord Asc,P.Parking_Item_Code Asc");
        }

        protected override BasicEdit NewEdit()
        {
            var f = new BasicEdit(PageTitle, Table, Key,
                new Fld("Parking_Area_ID", "车位区域", 'C', true, "select Parking_Area_ID,Parking_Area_Name from E_Basic_Parking_Area where Community_ID=@c order by Parking_Area_Ord Asc"),
                new Fld("Parking_Item_Code", "车位编号", 'T', true),
                new Fld("Parking_Item_Fee", "租赁单价", 'N', true),
                new Fld("Parking_Item_ManageFee", "管理费单价", 'N', true),
                new Fld("Parking_Item_LeaseID", "租赁费用", 'C', false, ParkFee),
                new Fld("Parking_Item_ManageID", "管理费用", 'C', false, ParkFee),
                new Fld("Parking_Item_Ord", "排序", 'I'))
            { Unique = new[] { "Parking_Item_Code" } }.Owned();
            // Parking_Status_ID is not a form field, so it is supplied through Extra.
            f.Extra["Parking_Status_ID"] = 1;
            return f;
        }
    }
}
