/*
 * Drives the WeChat portal admin pages of the main form against the shared database. Each test
 * first inserts the rows it needs through AppFixture, then opens a page through Open, acts on its
 * grid and edit actions, and checks both the messages returned and the table rows left behind.
 * NewRooms builds the floor, unit and room chain that the room-related tests need, and Shows scans
 * a page's grid for one cell value. All tests use one AppFixture through the "App" collection.
 * Checks therefore filter on the values each test inserted instead of counting whole tables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static PropertyMS.Tests.Pages;

namespace PropertyMS.Tests
{
    /// <summary>WeChat portal pages: rows the portal would write are put into the database, the pages show and remove them.</summary>
    [Collection("App")]
    public class WechatTests
    {
        /// <summary>
        /// Collection fixture shared by every test in "App"; only its Main form and static database
        /// helpers are used here.
        /// </summary>
        private readonly AppFixture app;

        /// <summary>
        /// xUnit passes in the collection's single fixture instance.
        /// </summary>
        public WechatTests(AppFixture app) { this.app = app; }

        /// <summary>A floor with one unit and n rooms of community 1; returns the floor name and the Room_IDs.</summary>
        private static string NewRooms(int n, out List<string> rooms)
        {
            // Floor_Ord is fixed at 99. Each call creates a new floor and unit, so rooms from
            // different calls never share a floor.
            string floor = U("楼");
            // Insert returns the new row's id as an int, which the next statements use as a
            // foreign key.
            int fid = AppFixture.Insert("insert into E_Basic_Info_Floor(Community_ID,Floor_Name,Floor_Ord) values(1,'" + floor + "',99)");
            int uid = AppFixture.Insert("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(" + fid + ",'1单元',1)");
            rooms = new List<string>();
            // Room codes are '10' followed by i. For n=3 this gives 101, 102 and 103, and the
            // returned list keeps that order, so rooms[0] is room 101.
            for (int i = 1; i <= n; i++)
                rooms.Add(AppFixture.Insert("insert into E_Basic_Info_Room(Community_ID,Floor_ID,Unit_ID,Room_Code,Room_Owner) values(1," + fid + "," + uid + ",'10" + i + "','" + U("业主") + "')").ToString());
            return floor;
        }

        private static Form Open(Main main, string cls, string title)
        {
            // Tests call Open only after seeding, so the refresh below loads the rows they just
            // inserted.
            var page = Ui.OpenPage(main, cls, title);
            // The page's own Refresh_Method is invoked by name so its grid reflects the current
            // database contents.
            Ui.Run(() => Ui.Call(page, "Refresh_Method"));
            return page;
        }

        /// <summary>
        /// Compares the string forms of the cells. A value must be given as it prints, and an
        /// unknown column name makes the DataRow indexer throw ArgumentException.
        /// </summary>
        private static bool Shows(Form page, string column, string value) { return Grid(page).Rows.Cast<DataRow>().Any(r => r[column].ToString() == value); }

        [Fact]
        public void Setting_SetsPortalAddress()
        {
            // The current portal address identifies the community 1 settings row to select in the
            // grid.
            string url = AppFixture.Scalar("select Setting_Url from Wechat_Setting where Community_ID=1").ToString();
            var page = Open(app.Main, "WechatSetting", "微信配置");
            Select(page, "微端地址", url);
            // An empty Setting_Url must be rejected with a prompt. The row is selected again
            // afterwards, so the valid edit also starts from the selected settings row.
            Assert.Contains("请输入微端地址！", Edit(page, "btnedit", "Setting_Url", ""));
            Select(page, "微端地址", url);
            Assert.Contains("保存成功！", Edit(page, "btnedit", "Setting_Url", url, "Setting_AppID", "wx0001"));
            // Confirms the AppID was written to the database, not just shown.
            Assert.Equal("wx0001", AppFixture.Scalar("select Setting_AppID from Wechat_Setting where Community_ID=1"));
        }

        [Fact]
        public void PicManage_AddsPicture()
        {
            string title = U("轮播");
            var page = Open(app.Main, "WechatPicManage", "微端轮播图");
            // The first attempt leaves Pic_Url empty to hit the page's validation. The second
            // supplies it and must save.
            Assert.Contains("请输入图片地址！", Edit(page, "btnadd", "Pic_Title", title, "Pic_Url", "", "Pic_Ord", "1"));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "Pic_Title", title, "Pic_Url", "http://x/1.jpg", "Pic_Ord", "1"));
            Assert.True(Shows(page, "图片标题", title));
        }

        [Fact]
        public void PropertyCard_AddsCard()
        {
            string name = U("物业公司");
            var page = Open(app.Main, "WechatPropertyCardManage", "物业名片");
            // Card_Tel is required. An empty value must produce the phone prompt even when the
            // name is filled.
            Assert.Contains("请输入电话！", Edit(page, "btnadd", "Card_Name", name, "Card_Tel", ""));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "Card_Name", name, "Card_Tel", "0571-1234", "Card_Content", "简介"));
            Assert.True(Shows(page, "名称", name));
        }

        [Fact]
        public void ServeType_AddsCategory()
        {
            string name = U("家政");
            var page = Open(app.Main, "WechatServeTypeManage", "便民服务分类");
            // An empty category name is refused before the valid save.
            Assert.Contains("请输入分类名称！", Edit(page, "btnadd", "ServeType_Name", "", "ServeType_Ord", "1"));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "ServeType_Name", name, "ServeType_Ord", "1"));
            Assert.True(Shows(page, "分类名称", name));
        }

        [Fact]
        public void ServeInfo_AddsEntryOfCategory_CategoryInUseNotDeleted()
        {
            string type = U("维修"), name = U("开锁");
            // The category is inserted directly so its id is known and can be passed as
            // ServeType_ID.
            int tid = AppFixture.Insert("insert into Wechat_ServeType(Community_ID,ServeType_Name,ServeType_Ord) values(1,'" + type + "',1)");
            var page = Open(app.Main, "WechatServeInfoManage", "便民服务管理");
            // Leaving out ServeType_ID must give the choose-category prompt.
            Assert.Contains("请选择分类！", Edit(page, "btnadd", "ServeInfo_Name", name, "ServeInfo_Tel", "110", "ServeInfo_Ord", "1"));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "ServeType_ID", tid, "ServeInfo_Name", name, "ServeInfo_Tel", "110", "ServeInfo_Ord", "1"));
            // The grid shows the category name in 分类, so the page resolves the id to its name.
            Assert.Contains(Grid(page).Rows.Cast<DataRow>(), r => r["服务名称"].ToString() == name && r["分类"].ToString() == type);

            // The category now has exactly one entry, so deleting it must be refused with a
            // reference count of 1.
            var types = Open(app.Main, "WechatServeTypeManage", "便民服务分类");
            Select(types, "分类名称", type);
            Assert.Contains(Delete(types), t => t.Contains("已被引用无法删除： 1 条"));
        }

        [Fact]
        public void RoomBindKeys_GeneratedOncePerRoom()
        {
            NewRooms(2, out var rooms);
            var page = Open(app.Main, "RoomBindManagent", "业主绑定密钥");
            // Only the message shape is checked, because rooms left without keys by other tests
            // may raise the count above 2.
            Assert.Contains(Click(page, "btnadd"), t => t.StartsWith("已为") && t.EndsWith("个房间生成密钥！"));
            string keys = "select count(*) from Wechat_RoomBindKey where Room_ID in (" + string.Join(",", rooms) + ")";
            // Each of the two new rooms received exactly one key.
            Assert.Equal(2, Convert.ToInt32(AppFixture.Scalar(keys)));
            // A second click finds no room without a key, reports 0, and leaves the count at 2.
            Assert.Contains("已为0个房间生成密钥！", Click(page, "btnadd"));
            Assert.Equal(2, Convert.ToInt32(AppFixture.Scalar(keys)));
        }

        [Fact]
        public void RepairerBind_ShowsAndRemovesBinding()
        {
            string name = U("师傅"), openid = U("oRep");
            int rid = AppFixture.Insert("insert into Sys_Basic_Repairer(Community_ID,Repairer_Name,Repairer_Tel) values(1,'" + name + "','139')");
            // The row is inserted directly as a bound repairer so the page has a binding to show.
            AppFixture.Insert("insert into Wechat_RepairerOpenid(Repairer_ID,RepairerOpenid_OpenID,Wechat_BindStatus_ID) values(" + rid + ",'" + openid + "',2)");
            var page = Open(app.Main, "WechatRepairerBind", "维修人员绑定");
            Select(page, "OpenID", openid);
            Delete(page);
            // The test expects Scalar to return null once the row no longer exists.
            Assert.Null(AppFixture.Scalar("select RepairerOpenid_ID from Wechat_RepairerOpenid where RepairerOpenid_OpenID='" + openid + "'"));
            Assert.False(Shows(page, "OpenID", openid));
        }

        [Fact]
        public void UserCodeBind_ShowsAndRemovesBinding()
        {
            string openid = U("oUser");
            AppFixture.Insert("insert into Wechat_UserOpenid(User_ID,Community_ID,UserOpenid_OpenID,UserOpenid_Date) values(1,1,'" + openid + "',GETDATE())");
            var page = Open(app.Main, "WechatUserCodeBind", "物业账号绑定");
            // User_ID 1 must be shown under the account name admin, so the grid joins the user
            // table.
            Assert.Contains(Grid(page).Rows.Cast<DataRow>(), r => r["OpenID"].ToString() == openid && r["账号"].ToString() == "admin");
            Select(page, "OpenID", openid);
            Delete(page);
            Assert.Null(AppFixture.Scalar("select UserOpenid_ID from Wechat_UserOpenid where UserOpenid_OpenID='" + openid + "'"));
        }

        [Fact]
        public void RoomBind_ShowsAndRemovesOwnerBinding()
        {
            NewRooms(1, out var rooms);
            string openid = U("oRoom");
            AppFixture.Insert("insert into Wechat_RoomOpenid(Room_ID,RoomOpenid_OpenID,RoomOpenid_Date) values(" + rooms[0] + ",'" + openid + "',GETDATE())");
            var page = Open(app.Main, "WechatRoomBind", "房间业主绑定");
            Select(page, "OpenID", openid);
            // Removing an owner binding reports 解绑成功.
            Assert.Contains("解绑成功！", Delete(page));
            Assert.Null(AppFixture.Scalar("select RoomOpenid_ID from Wechat_RoomOpenid where RoomOpenid_OpenID='" + openid + "'"));
        }

        [Fact]
        public void LoginRecord_ShowsAndDeletes()
        {
            string who = U("张");
            AppFixture.Insert("insert into Wechat_LoginRecord(Community_ID,LoginRecord_OpenID,LoginRecord_Name,LoginRecord_Date) values(1,'o1','" + who + "',GETDATE())");
            var page = Open(app.Main, "WechatLoginRecord", "微端登录记录");
            Select(page, "用户", who);
            Delete(page);
            Assert.False(Shows(page, "用户", who));
        }

        [Fact]
        public void SendMessage_QueuesNoticeForBoundOwners_ShownInSendRecord()
        {
            NewRooms(2, out var rooms);
            string openid = U("oOwner"), title = U("停水通知");
            // Only rooms[0] is bound, so exactly one queued message is expected for this openid.
            // rooms[1] has no openid and gets none.
            AppFixture.Insert("insert into Wechat_RoomOpenid(Room_ID,RoomOpenid_OpenID,RoomOpenid_Date) values(" + rooms[0] + ",'" + openid + "',GETDATE())");
            var page = Open(app.Main, "WechatSendMessage", "通知推送");
            // Empty content is refused before the valid save.
            Assert.Contains("请输入通知内容！", Edit(page, "btnadd", "SendRecord_Title", title, "SendRecord_Content", ""));
            Assert.Contains("保存成功！", Edit(page, "btnadd", "SendRecord_Title", title, "SendRecord_Content", "明天停水"));
            Assert.True(Shows(page, "通知标题", title));
            var msg = AppFixture.Query("select MessageList_RoomID,MessageList_Key1,MessageList_SendStatus from Wechat_MessageList where MessageList_MessageType='Message1' and MessageList_OpenID='" + openid + "'");
            Assert.Equal(1, msg.Rows.Count);
            // Index 1 is MessageList_Key1 in the select list above; it carries the notice content.
            Assert.Equal("明天停水", msg.Rows[0][1]);

            var record = Open(app.Main, "WechatSendRecord", "通知记录");
            // A freshly queued message shows the status 未发送.
            Assert.Contains(Grid(record).Rows.Cast<DataRow>(), r => r["通知标题"].ToString() == title && r["状态"].ToString() == "未发送");
        }

        [Fact]
        public void SendRecord_DeletesRecord()
        {
            NewRooms(1, out var rooms);
            string title = U("通知");
            // The row is inserted with MessageList_SendStatus 1, which the record page is expected
            // to show as 已发送.
            AppFixture.Insert("insert into Wechat_MessageList(MessageList_MessageType,MessageList_CommunityID,MessageList_RoomID,MessageList_OpenID,MessageList_FirstTitle,MessageList_SendStatus) values('Message1',1," + rooms[0] + ",'o','" + title + "',1)");
            var page = Open(app.Main, "WechatSendRecord", "通知记录");
            Assert.Contains(Grid(page).Rows.Cast<DataRow>(), r => r["通知标题"].ToString() == title && r["状态"].ToString() == "已发送");
            Select(page, "通知标题", title);
            Delete(page);
            Assert.False(Shows(page, "通知标题", title));
        }

        [Fact]
        public void RoomBindReport_CountsBindingsPerFloor()
        {
            string floor = NewRooms(3, out var rooms);
            // Example: rooms[0] gets bindings a and b, rooms[1] gets c, and rooms[2] stays
            // unbound.
            foreach (string o in new[] { "a", "b" })
                AppFixture.Insert("insert into Wechat_RoomOpenid(Room_ID,RoomOpenid_OpenID,RoomOpenid_Date) values(" + rooms[0] + ",'" + o + "',GETDATE())");
            AppFixture.Insert("insert into Wechat_RoomOpenid(Room_ID,RoomOpenid_OpenID,RoomOpenid_Date) values(" + rooms[1] + ",'c',GETDATE())");
            var page = Open(app.Main, "WechatRoomBindReport", "业主绑定统计");
            // Single requires exactly one grid row for this new floor, so the report must group by
            // floor.
            DataRow row = Grid(page).Rows.Cast<DataRow>().Single(r => r["楼座"].ToString() == floor);
            Assert.Equal(3, Convert.ToInt32(row["房间数"]));
            // This counts distinct rooms with at least one binding, so rooms[0] and rooms[1] give
            // 2.
            Assert.Equal(2, Convert.ToInt32(row["已绑定房间数"]));
            // Every binding row counts here: a, b and c give 3.
            Assert.Equal(3, Convert.ToInt32(row["绑定数"]));
        }
    }
}
