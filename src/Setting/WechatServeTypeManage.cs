/*
 * Lists one community's service categories in ServeType_Ord order and builds the form for name and
 * order.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>便民服务分类：表 Wechat_ServeType（本小区）。有服务条目的分类不能删除。</summary>
    public class WechatServeTypeManage : BasicListPage
    {
        public WechatServeTypeManage() : base("便民服务分类", "分类名称")
        {
            Table = "Wechat_ServeType"; Key = "ServeType_ID";
            // Each inner array names a table and the column in it that holds this page's key, here
            // Wechat_ServeInfo.ServeType_ID.
            Refs = new[] { new[] { "Wechat_ServeInfo", "ServeType_ID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select ServeType_ID,ServeType_Name as '分类名称',ServeType_Ord as '排序' from Wechat_ServeType where Community_ID=@c and ServeType_Name like @k order by ServeType_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("ServeType_Name", "分类名称", 'T', true), new Fld("ServeType_Ord", "排序", 'I', true)) { Unique = new[] { "ServeType_Name" } }.Owned();
        }
    }
}
