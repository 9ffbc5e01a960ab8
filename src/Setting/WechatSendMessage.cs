/*
 * Lists one community's push records and, through the add button, pushes a notice to every
 * WeChat-bound owner. SendEdit saves the record, queues one message row per binding and sets Sent.
 * openwindow then reads the community's Setting_Url and points the hidden browser at the send page
 * there, so navigation happens only after the rows exist. Editing is hidden, so a saved record's
 * text is not changed through this page.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 通知推送：给本小区绑定了微信的业主（Wechat_RoomOpenid）发通知。每次推送记一行 Wechat_SendRecord，
    /// 并给每个绑定写一条 Wechat_MessageList（类型 Message1，未发送），再由隐藏的浏览器打开微端的 MessageSendProperty.aspx 让微端发出。
    /// </summary>
    public class WechatSendMessage : BasicListPage
    {
        public WechatSendMessage() : base("通知推送", "通知标题")
        {
            Table = "Wechat_SendRecord"; Key = "SendRecord_ID";
            btnadd.Text = "推送";
            btnedit.Visible = false;
            // The browser is never shown; it is used only to request the send page, and is added
            // to Controls so that it belongs to this page.
            webBrowser1 = new WebBrowser { Name = "webBrowser1", Visible = false };
            Controls.Add(webBrowser1);
        }

        private WebBrowser webBrowser1;
        /// <summary>
        /// Set by NewEdit each time a form is created, so openwindow can read the Sent flag of the
        /// form it has just shown.
        /// </summary>
        private SendEdit last;

        protected override DataTable GetData()
        {
            return Query("select SendRecord_ID,SendRecord_Title as '通知标题',SendRecord_Content as '通知内容',SendRecord_Count as '推送人数',SendRecord_User as '操作员',SendRecord_Date as '推送时间' " +
                "from Wechat_SendRecord where Community_ID=@c and SendRecord_Title like @k order by SendRecord_ID Desc");
        }

        protected override BasicEdit NewEdit() { return last = new SendEdit(); }

        protected override void openwindow(string opentype)
        {
            // Cleared first so that a form left over from an earlier open, or no form at all,
            // cannot trigger a send.
            last = null;
            base.openwindow(opentype);
            // Navigation follows only a successful new push; a cancelled form, an edit of an
            // existing record or the no-binding warning leaves Sent false.
            if (last == null || !last.Sent) return;
            string HostUrl = Convert.ToString(SQLHelper.ExcuteScalar("select Setting_Url from Wechat_Setting where Community_ID=@c", new SqlParameter("@c", Main.CommunityID)));
            // The address is the community's Setting_Url, then the fixed page path, with the
            // community id passed as PCID.
            webBrowser1.Navigate(HostUrl + "/Message/MessageSendProperty.aspx?PCID=" + Main.CommunityID);
        }

        /// <summary>
        /// Edit form for one push record; adding a record also fans the notice out to every binding
        /// in the community.
        /// </summary>
        private class SendEdit : BasicEdit
        {
            public bool Sent;

            public SendEdit()
            {
                Setup("通知推送", "Wechat_SendRecord", "SendRecord_ID", new Fld("SendRecord_Title", "通知标题", 'T', true), new Fld("SendRecord_Content", "通知内容", 'M', true));
                Owned().By("SendRecord_");
            }

            protected override bool SaveData()
            {
                // Editing an existing record saves only the record itself; no messages are queued
                // again.
                if (FormType != "新增") return base.SaveData();
                // The bindings are fetched before saving, so a community without any fails without
                // writing a record; the join to E_Basic_Info_Room limits them to this community's
                // rooms.
                DataTable dt = SQLHelper.GetDatatable("select RO.Room_ID,RO.RoomOpenid_OpenID from Wechat_RoomOpenid RO inner join E_Basic_Info_Room RM on RO.Room_ID=RM.Room_ID where RM.Community_ID=@c",
                    new SqlParameter("@c", Main.CommunityID));
                if (dt.Rows.Count == 0) return Warn("本小区还没有业主绑定微信，无法推送！");
                // The message rows and the count update below use EditID after this save as the id
                // of the record just written.
                base.SaveData();
                // One row per binding, not per room. Key1 holds the content, Key2 the push time as
                // text, LinkID the record id, and SendStatus starts at 0.
                foreach (DataRow r in dt.Rows)
                    SQLHelper.ExcuteScalar("insert into Wechat_MessageList(MessageList_MessageType,MessageList_CommunityID,MessageList_RoomID,MessageList_OpenID,MessageList_FirstTitle,MessageList_Key1,MessageList_Key2,MessageList_LinkID,MessageList_Remark,MessageList_SendStatus) " +
                        "values('Message1',@c,@r,@o,@t,@n,@d,@l,'',0)", new SqlParameter("@c", Main.CommunityID), new SqlParameter("@r", r[0]), new SqlParameter("@o", r[1]),
                        new SqlParameter("@t", Value("SendRecord_Title")), new SqlParameter("@n", Value("SendRecord_Content")),
                        new SqlParameter("@d", DateTime.Now.ToString("yyyy-MM-dd HH:mm")), new SqlParameter("@l", EditID));
                // The count is the number of bindings found; for example, 3 bindings spread over 2
                // rooms give 3.
                SQLHelper.ExcuteScalar("update Wechat_SendRecord set SendRecord_Count=@n where SendRecord_ID=@id", new SqlParameter("@n", dt.Rows.Count), new SqlParameter("@id", EditID));
                return Sent = true;
            }
        }
    }
}
