/*
 * Lists and edits the family members of one room, with RoomID supplied as the Room_ID filter; the
 * search matches name or phone. The edit form stores sex as 1/0 for male/female and requires name,
 * sex and relation. ForRoom binds the edit form to the room.
 */
using System.Data;
using System.Data.SqlClient;

namespace PropertyMS.Setting
{
    /// <summary>家庭成员：一个房间的 E_Basic_Info_Family（RoomManage 打开，RoomID = Room_ID）。</summary>
    public class FamilyManage : RoomRecordList
    {
        public FamilyManage() : base("家庭成员", "姓名/电话")
        {
            Table = "E_Basic_Info_Family"; Key = "Family_ID";
        }

        protected override DataTable GetData()
        {
            // The case has no else, so sex values other than 1 or 0 show blank.
            return Query("select Family_ID,Family_Name as '姓名',case Family_Sex when 1 then '男' when 0 then '女' end as '性别',Family_Tel as '电话',Family_Card as '身份证号'," +
                "Family_Rel as '与户主关系',Family_Mark as '备注' from E_Basic_Info_Family where Room_ID=@r and (Family_Name like @k or Family_Tel like @k) order by Family_ID Asc",
                new SqlParameter("@r", RoomID));
        }

        protected override BasicEdit NewEdit()
        {
            return ForRoom(new BasicEdit(PageTitle, Table, Key, new Fld("Family_Name", "姓名", 'T', true), new Fld("Family_Sex", "性别", 'C', true, "1:男,0:女"),
                new Fld("Family_Tel", "电话"), new Fld("Family_Card", "身份证号"), new Fld("Family_Rel", "与户主关系", 'T', true), new Fld("Family_Mark", "备注", 'M'))).Owned();
        }
    }
}
