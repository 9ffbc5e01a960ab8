/*
 * Lists the current community's room links, searchable by title, newest first, and opens the
 * add/edit dialog for the selected one. It uses BasicListPage for search, refresh and delete.
 * Table, Key and Refs tell the base class which table and key it works on, and which table refers
 * to a link. DeleteRow first clears the link's room items, then hands the delete to the base.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>关联房间：本小区的 E_Basic_Room_Link（房间在 E_Basic_Room_LinkItem），新增/修改/查看由 RoomLinkManagentAddEdit 完成。已有关联收款的不能删除。</summary>
    public class RoomLinkManagent : BasicListPage
    {
        public RoomLinkManagent() : base("关联房间", "关联名称")
        {
            Table = "E_Basic_Room_Link"; Key = "Room_Link_ID";
            Refs = new[] { new[] { "E_Fee_Charge_RecordLink", "Room_Link_ID" } };
        }

        protected override DataTable GetData()
        {
            // The room count comes from a correlated subquery over E_Basic_Room_LinkItem, so a
            // link without items shows 0. The @c and @k parameters are left to Query to fill in.
            return Query("select L.Room_Link_ID,L.Room_Link_Title as '关联名称',(select count(*) from E_Basic_Room_LinkItem I where I.Room_Link_ID=L.Room_Link_ID) as '房间数'," +
                "L.Room_Link_Mark as '备注',L.Room_Link_User as '操作员',L.Room_Link_Date as '操作日期' from E_Basic_Room_Link L where L.Community_ID=@c and L.Room_Link_Title like @k order by L.Room_Link_ID Desc");
        }

        protected override void openwindow(string opentype)
        {
            // Edit and view need a selected row, and an empty EditID means none is selected. 新增
            // goes ahead with an empty EditID.
            if (opentype != "新增" && EditID == "")
            {
                MessageBox.Show("请选中一行后再点击操作", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            new RoomLinkManagentAddEdit { Owner = this, StartPosition = FormStartPosition.CenterScreen, Text = opentype, FormType = opentype, EditID = opentype == "新增" ? "" : EditID }.ShowDialog();
            // Runs after the modal dialog closes, so the list reloads whatever the dialog did.
            Refresh_Method();
        }

        protected override void DeleteRow(string id)
        {
            // The link's item rows are removed before the base call deletes the link row itself.
            SQLHelper.ExcuteScalar("delete from E_Basic_Room_LinkItem where Room_Link_ID=@id", new SqlParameter("@id", id));
            base.DeleteRow(id);
        }
    }
}
