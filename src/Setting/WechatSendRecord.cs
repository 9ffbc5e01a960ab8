/*
 * Lists every Message1 row queued for one community with its building, unit, room and owner,
 * newest first; adding and editing are hidden, so rows can only be viewed or deleted.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>通知记录：通知推送写给每个业主的消息（Wechat_MessageList 中类型 Message1 的行，微端发出后置为已发送），可删除。</summary>
    public class WechatSendRecord : BasicListPage
    {
        public WechatSendRecord() : base("通知记录", "通知标题")
        {
            Table = "Wechat_MessageList"; Key = "MessageList_ID";
            btnadd.Visible = btnedit.Visible = false;
        }

        protected override DataTable GetData()
        {
            // Rooms must exist because of the inner join, but a missing unit or building only
            // leaves those columns empty; SendStatus 1 shows as sent and any other value as
            // unsent.
            return Query("select MessageList_ID,FL.Floor_Name as '楼座',UN.Unit_Name as '单元',RM.Room_Code as '房间',RM.Room_Owner as '业主',MessageList_FirstTitle as '通知标题',MessageList_Key1 as '通知内容'," +
                "MessageList_Key2 as '发送时间',case MessageList_SendStatus when 1 then '已发送' else '未发送' end as '状态' " +
                "from Wechat_MessageList ML inner join E_Basic_Info_Room RM on ML.MessageList_RoomID=RM.Room_ID left join E_Basic_Info_Unit UN on RM.Unit_ID=UN.Unit_ID left join E_Basic_Info_Floor FL on UN.Floor_ID=FL.Floor_ID " +
                "where MessageList_MessageType='Message1' and MessageList_CommunityID=@c and MessageList_FirstTitle like @k order by MessageList_ID Desc");
        }
    }
}
