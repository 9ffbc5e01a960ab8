/*
 * Declares the room and owner edit form as data. Setup receives the title, table, key and field
 * list, and BasicEdit works from these. The constructor then adds a uniqueness pair, an owned-by
 * prefix and one extra column value.
 */
using System;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 房间业主 新增/修改/查看（E_Basic_Info_Room，EditID = Room_ID）。调用者：RoomManage（三种方式），
    /// HouseLeaseManage（只查看），所以只通过 Refresh_Method 刷新调用者。
    /// </summary>
    public class RoomManageAddEdit : BasicEdit
    {
        public RoomManageAddEdit()
        {
            // Combo fields take either a query or a value:label list such as 1:住宅,0:商铺. Unit_ID
            // names Floor_ID as its Parent and filters its list by @p.
            Setup("业主管理", "E_Basic_Info_Room", "Room_ID",
                new Fld("Floor_ID", "楼座", 'C', true, "select Floor_ID,Floor_Name from E_Basic_Info_Floor where Community_ID=@c order by Floor_Ord Asc"),
                new Fld("Unit_ID", "单元", 'C', true, "select Unit_ID,Unit_Name from E_Basic_Info_Unit where Floor_ID=@p order by Unit_Ord Asc") { Parent = "Floor_ID" },
                new Fld("Room_Code", "房间", 'T', true),
                new Fld("Room_Floor", "楼层", 'I', true),
                new Fld("Building_Area", "建筑面积", 'N', true),
                new Fld("Living_Area", "套内面积", 'N'),
                new Fld("Room_Type", "住宅/商铺", 'C', true, "1:住宅,0:商铺"),
                new Fld("Sale_Type", "计费/不计费", 'C', true, "1:计费,0:不计费"),
                new Fld("Empty_Room", "入住/空置", 'C', true, "1:入住,0:空置"),
                new Fld("LeaseTag_ID", "可租赁/不可租赁", 'C', true, "1:可租赁,2:不可租赁"),
                new Fld("Room_LeasePrice", "租赁单价", 'N'),
                new Fld("Room_Owner", "业主"),
                new Fld("Sex", "性别", 'C', false, "1:男,0:女"),
                new Fld("Tel", "电话"),
                new Fld("ID_Card", "身份证号"),
                new Fld("Check_IN_Date", "入住日期", 'D'),
                new Fld("Charging_Date", "开始计费日期", 'D'),
                new Fld("Room_Mark", "备注", 'M'));
            // Room_Code is listed together with Unit_ID here, so a room code is paired with its
            // unit rather than standing alone.
            Unique = new[] { "Room_Code", "Unit_ID" };
            Owned().By("Room_");
            // Sets HouseLeaseStatus_ID to 1 through Extra, which is not one of the form's fields.
            Extra["HouseLeaseStatus_ID"] = 1;
        }
    }
}
