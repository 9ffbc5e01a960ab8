/*
 * Lists one community's property cards, filtered on Card_Name by the pattern @k and ordered by
 * Card_ID, and builds the form that adds or edits a card.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>物业名片：微端里显示的物业公司名片（名称、电话、地址、简介），表 Wechat_PropertyCard（本小区）。</summary>
    public class WechatPropertyCardManage : BasicListPage
    {
        public WechatPropertyCardManage() : base("物业名片", "名称")
        {
            Table = "Wechat_PropertyCard"; Key = "Card_ID";
        }

        protected override DataTable GetData()
        {
            // Card_ID is selected under its own name, the same one given as Key, while the
            // displayed columns get Chinese aliases.
            return Query("select Card_ID,Card_Name as '名称',Card_Tel as '电话',Card_Address as '地址',Card_Content as '简介' from Wechat_PropertyCard where Community_ID=@c and Card_Name like @k order by Card_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("Card_Name", "名称", 'T', true), new Fld("Card_Tel", "电话", 'T', true),
                new Fld("Card_Address", "地址"), new Fld("Card_Content", "简介", 'M')) { Unique = new[] { "Card_Name" } }.Owned();
        }
    }
}
