/*
 * Delete-only list of the Wechat_LoginRecord rows for the current community, with newest records
 * first.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>微端登录记录：微端写入的登录记录 Wechat_LoginRecord（本小区），可删除。</summary>
    public class WechatLoginRecord : BasicListPage
    {
        public WechatLoginRecord() : base("微端登录记录", "用户")
        {
            Table = "Wechat_LoginRecord"; Key = "LoginRecord_ID";
            // Add and edit are hidden because these rows are written by the WeChat side; only
            // deletion remains.
            btnadd.Visible = btnedit.Visible = false;
        }

        protected override DataTable GetData()
        {
            // The search keyword matches only LoginRecord_Name.
            return Query("select LoginRecord_ID,LoginRecord_Name as '用户',LoginRecord_OpenID as 'OpenID',LoginRecord_Date as '登录时间' from Wechat_LoginRecord where Community_ID=@c and LoginRecord_Name like @k order by LoginRecord_ID Desc");
        }
    }
}
