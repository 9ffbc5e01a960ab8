/*
 * Lists and edits the move-in and move-out records of one room. Saving a new move-in first logs a
 * move-out for the room's current owner, then stores the move-in, then copies the newcomer's
 * details onto the room, so the room row always names the latest owner.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 迁入迁出（新业主迁入）：一个房间的 E_Basic_Move_Record（RoomManage 打开，RoomID = Room_ID）。
    /// 新增“迁入”时，原业主记一条“迁出”，房间的业主资料换成新业主。
    /// </summary>
    public class MoveRecordManage : RoomRecordList
    {
        public MoveRecordManage() : base("新业主迁入", "姓名/电话")
        {
            Table = "E_Basic_Move_Record"; Key = "Move_InOut_ID";
        }

        protected override DataTable GetData()
        {
            // Newest records come first; Move_Sex maps 1 and 0 to a label and any other value
            // shows blank, and style 111 prints the date as yyyy/mm/dd.
            return Query("select Move_InOut_ID,Move_Type as '类型',Move_Name as '姓名',case Move_Sex when 1 then '男' when 0 then '女' end as '性别',Move_Tel as '联系电话'," +
                "Move_ID_Card as '身份证号',CONVERT(varchar(100),Move_InOut_Date,111) as '迁入/迁出日期',Move_Mark as '备注',Move_User as '操作人',Move_Date as '操作日期' " +
                "from E_Basic_Move_Record where Room_ID=@r and (Move_Name like @k or Move_Tel like @k) order by Move_InOut_ID Desc", new SqlParameter("@r", RoomID));
        }

        protected override BasicEdit NewEdit() { return ForRoom(new MoveEdit()).By("Move_"); }

        private class MoveEdit : BasicEdit
        {
            public MoveEdit()
            {
                Setup("新业主迁入", "E_Basic_Move_Record", "Move_InOut_ID", new Fld("Move_Type", "类型", 'C', true, "迁入:迁入,迁出:迁出"),
                    new Fld("Move_Name", "姓名", 'T', true), new Fld("Move_Sex", "性别", 'C', true, "1:男,0:女"), new Fld("Move_Tel", "联系电话"),
                    new Fld("Move_ID_Card", "身份证号"), new Fld("Move_InOut_Date", "迁入/迁出日期", 'D'), new Fld("Move_Mark", "备注", 'M'));
            }

            protected override bool SaveData()
            {
                // Only a newly added move-in changes the room's owner; edits and move-out entries
                // take the plain save at the end.
                if (FormType == "新增" && (string)Value("Move_Type") == "迁入")
                {
                    var id = new SqlParameter("@r", Extra["Room_ID"]);
                    // The current owner must be read before the room row is overwritten below, or
                    // the move-out would record the new owner.
                    DataTable old = SQLHelper.GetDatatable("select Room_Owner,Sex,Tel,ID_Card from E_Basic_Info_Room where Room_ID=@r", id);
                    // A room with no owner yet, or no matching room row, gets no move-out record;
                    // the move-out reuses the move-in date and the signed-in user's name.
                    if (old.Rows.Count > 0 && old.Rows[0]["Room_Owner"].ToString() != "")
                        SQLHelper.ExcuteScalar("insert into E_Basic_Move_Record(Room_ID,Move_Type,Move_Name,Move_Sex,Move_Tel,Move_ID_Card,Move_InOut_Date,Move_Mark,Move_User,Move_Date) " +
                            "values(@r,'迁出',@n,@s,@t,@i,@d,'',@u,@now)", new SqlParameter("@r", Extra["Room_ID"]),
                            new SqlParameter("@n", old.Rows[0]["Room_Owner"]), new SqlParameter("@s", old.Rows[0]["Sex"]), new SqlParameter("@t", old.Rows[0]["Tel"]),
                            new SqlParameter("@i", old.Rows[0]["ID_Card"]), new SqlParameter("@d", Value("Move_InOut_Date")), new SqlParameter("@u", Main.UserName), new SqlParameter("@now", DateTime.Now));
                    base.SaveData();
                    // Check_IN_Date takes the move-in date, so the room's check-in date follows
                    // the new owner.
                    SQLHelper.ExcuteScalar("update E_Basic_Info_Room set Room_Owner=@n,Sex=@s,Tel=@t,ID_Card=@i,Check_IN_Date=@d where Room_ID=@r",
                        new SqlParameter("@n", Value("Move_Name")), new SqlParameter("@s", Value("Move_Sex")), new SqlParameter("@t", Value("Move_Tel")),
                        new SqlParameter("@i", Value("Move_ID_Card")), new SqlParameter("@d", Value("Move_InOut_Date")), new SqlParameter("@r", Extra["Room_ID"]));
                    return true;
                }
                return base.SaveData();
            }
        }
    }
}
