/*
 * Lists one community's convenience services with their category names in ServeInfo_Ord order, and
 * builds the add and edit form, whose category field is filled from this community's
 * Wechat_ServeType rows.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>便民服务管理：微端里的便民服务条目（分类、名称、电话、地址、说明），表 Wechat_ServeInfo（本小区）。</summary>
    public class WechatServeInfoManage : BasicListPage
    {
        public WechatServeInfoManage() : base("便民服务管理", "服务名称")
        {
            Table = "Wechat_ServeInfo"; Key = "ServeInfo_ID";
        }

        protected override DataTable GetData()
        {
            // The left join keeps a service whose ServeType_ID matches no category, showing an
            // empty category name; @k is matched against the service name, not the category.
            return Query("select ServeInfo_ID,ST.ServeType_Name as '分类',ServeInfo_Name as '服务名称',ServeInfo_Tel as '电话',ServeInfo_Address as '地址',ServeInfo_Content as '说明',ServeInfo_Ord as '排序' " +
                "from Wechat_ServeInfo SI left join Wechat_ServeType ST on SI.ServeType_ID=ST.ServeType_ID where SI.Community_ID=@c and ServeInfo_Name like @k order by ServeInfo_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key,
                new Fld("ServeType_ID", "分类", 'C', true, "select ServeType_ID,ServeType_Name from Wechat_ServeType where Community_ID=@c order by ServeType_Ord Asc"),
                new Fld("ServeInfo_Name", "服务名称", 'T', true), new Fld("ServeInfo_Tel", "电话", 'T', true), new Fld("ServeInfo_Address", "地址"),
                new Fld("ServeInfo_Content", "说明", 'M'), new Fld("ServeInfo_Ord", "排序", 'I', true)).Owned();
        }
    }
}
