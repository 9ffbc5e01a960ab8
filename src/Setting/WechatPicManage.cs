/*
 * List and editor for the WeChat home-page carousel images in the current community, sorted by
 * Pic_Ord.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>微端轮播图：微端首页轮播的图片（图片地址、点击打开的链接、排序），表 Wechat_Pic（本小区）。</summary>
    public class WechatPicManage : BasicListPage
    {
        public WechatPicManage() : base("微端轮播图", "图片标题")
        {
            Table = "Wechat_Pic"; Key = "Pic_ID";
        }

        protected override DataTable GetData()
        {
            // Lowest Pic_Ord comes first, and the same order is used for display.
            return Query("select Pic_ID,Pic_Title as '图片标题',Pic_Url as '图片地址',Pic_Link as '链接地址',Pic_Ord as '排序' from Wechat_Pic where Community_ID=@c and Pic_Title like @k order by Pic_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            // Title, image URL and order are required, but the link is optional. Owned() is
            // applied to the editor before it is returned.
            return new BasicEdit(PageTitle, Table, Key, new Fld("Pic_Title", "图片标题", 'T', true), new Fld("Pic_Url", "图片地址", 'T', true),
                new Fld("Pic_Link", "链接地址"), new Fld("Pic_Ord", "排序", 'I', true)).Owned();
        }
    }
}
