/*
 * Lists one community's bindings between staff accounts and OpenIDs with the bind date, newest
 * first; add and edit are hidden, leaving only removal.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>物业账号绑定：物业账号与微信用户的绑定（微端写入 Wechat_UserOpenid），本页查看和解除。</summary>
    public class WechatUserCodeBind : BasicListPage
    {
        public WechatUserCodeBind() : base("物业账号绑定", "账号")
        {
            Table = "Wechat_UserOpenid"; Key = "UserOpenid_ID";
            btnadd.Visible = btnedit.Visible = false;
            btndelete.Text = "解除";
        }

        protected override DataTable GetData()
        {
            // The inner join hides bindings whose User_ID has no account in Sys_Basic_User.
            return Query("select UserOpenid_ID,U.User_Name as '账号',UserOpenid_OpenID as 'OpenID',UserOpenid_Date as '绑定日期' " +
                "from Wechat_UserOpenid UO inner join Sys_Basic_User U on UO.User_ID=U.User_ID where UO.Community_ID=@c and U.User_Name like @k order by UserOpenid_ID Desc");
        }
    }
}
