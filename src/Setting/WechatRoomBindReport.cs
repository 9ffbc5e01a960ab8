/*
 * For each building of one community, in Floor_Ord order, reports its room count, how many of
 * those rooms have a WeChat binding and how many bindings they hold; all edit buttons are hidden.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>业主绑定统计：每个楼座的房间数、已绑定微信的房间数和绑定数（Wechat_RoomOpenid）。</summary>
    public class WechatRoomBindReport : BasicListPage
    {
        /// <summary>
        /// Shared tail of the correlated subqueries; it refers to FL from the outer query, so it is
        /// valid only inside the select built in GetData.
        /// </summary>
        private const string Rooms = "from E_Basic_Info_Room R inner join E_Basic_Info_Unit UN on R.Unit_ID=UN.Unit_ID where UN.Floor_ID=FL.Floor_ID";

        public WechatRoomBindReport() : base("业主绑定统计", "楼座")
        {
            btnadd.Visible = btnedit.Visible = btndelete.Visible = false;
        }

        protected override DataTable GetData()
        {
            // A room bound by two OpenIDs counts once in 已绑定房间数 but twice in 绑定数, so 绑定数 can
            // exceed the room count.
            return Query("select Floor_ID,Floor_Name as '楼座',(select count(*) " + Rooms + ") as '房间数'," +
                "(select count(*) " + Rooms + " and R.Room_ID in (select Room_ID from Wechat_RoomOpenid)) as '已绑定房间数'," +
                "(select count(*) from Wechat_RoomOpenid RO where RO.Room_ID in (select R.Room_ID " + Rooms + ")) as '绑定数' " +
                "from E_Basic_Info_Floor FL where Community_ID=@c and Floor_Name like @k order by Floor_Ord Asc");
        }
    }
}
