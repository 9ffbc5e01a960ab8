/*
 * Lists one community's WeChat settings (address, AppID, AppSecret) and builds their edit form;
 * only the address is required, and it is declared unique.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>微信配置：本小区微端的地址（Setting_Url，账单二维码、报修通知、公告页用它）和公众号密钥，表 Wechat_Setting。</summary>
    public class WechatSetting : BasicListPage
    {
        public WechatSetting() : base("微信配置", "微端地址")
        {
            Table = "Wechat_Setting"; Key = "Setting_ID";
        }

        protected override DataTable GetData()
        {
            // Other pages read Setting_Url from this table by community; the notice push, for
            // example, builds its send-page address from it.
            return Query("select Setting_ID,Setting_Url as '微端地址',Setting_AppID as 'AppID',Setting_AppSecret as 'AppSecret' from Wechat_Setting where Community_ID=@c and Setting_Url like @k order by Setting_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("Setting_Url", "微端地址", 'T', true), new Fld("Setting_AppID", "AppID"),
                new Fld("Setting_AppSecret", "AppSecret")) { Unique = new[] { "Setting_Url" } }.Owned();
        }
    }
}
