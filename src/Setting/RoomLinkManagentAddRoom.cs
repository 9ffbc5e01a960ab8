/*
 * Lists the community's rooms with building, unit, owner, phone and area, filtered by one keyword
 * matched against building, unit, room and owner. It copies the selected rows into a DataTable
 * that belongs to the calling RoomLinkManagentAddEdit. The caller must set mydtAddRoomDetail and
 * make that dialog the Owner before the 添加 click. The handler writes into the table and casts
 * Owner to refresh it.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>为关联房间选房间：选中的房间加到调用者的 mydtAddRoomDetail（已有的跳过），再刷新调用者。</summary>
    public class RoomLinkManagentAddRoom : BasicListPage
    {
        /// <summary>
        /// Rows are copied column by column by name, so this table needs every column GetData
        /// returns. A missing column throws during the copy, and Room_ID is also needed for the
        /// duplicate check.
        /// </summary>
        public DataTable mydtAddRoomDetail;
        private Button btnsave;

        public RoomLinkManagentAddRoom() : base("关联房间", "楼座/单元/房间/业主")
        {
            // The base page's add, edit and delete buttons are hidden, leaving the 添加 button made
            // by Btn as the only action.
            btnadd.Visible = btnedit.Visible = btndelete.Visible = false;
            btnsave = Btn("btnsave", "添加", Properties.Resources.按钮新增, btnsave_Click);
            btnsave.Enabled = true;
            ClientSize = new Size(900, 500);
        }

        protected override DataTable GetData()
        {
            // Floor_Ord, Unit_Ord and Room_Floor are selected along with the visible columns.
            // Rooms sort by building order, then unit order, then floor, then code.
            DataTable dt = Query("select R.Room_ID,F.Floor_Ord,U.Unit_Ord,R.Room_Floor,F.Floor_Name as '楼座',U.Unit_Name as '单元',R.Room_Code as '房间',R.Room_Owner as '业主'," +
                "R.Tel as '电话',R.Building_Area as '面积',R.Room_Mark as '备注' from E_Basic_Info_Room R,E_Basic_Info_Unit U,E_Basic_Info_Floor F where R.Unit_ID=U.Unit_ID and U.Floor_ID=F.Floor_ID " +
                "and R.Community_ID=@c and (F.Floor_Name like @k or U.Unit_Name like @k or R.Room_Code like @k or R.Room_Owner like @k) order by F.Floor_Ord Asc,U.Unit_Ord Asc,R.Room_Floor Asc,R.Room_Code Asc");
            return dt;
        }

        private void btnsave_Click(object sender, System.EventArgs e)
        {
            InitForm.AddLog("关联房间", "添加房间");
            if (dtgv.SelectedRows.Count == 0)
            {
                MessageBox.Show("请选中要添加的房间！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            foreach (DataGridViewRow r in dtgv.SelectedRows)
            {
                DataRow src = ((DataRowView)r.DataBoundItem).Row;
                // Skips rooms already in the target. The filter reads Room_ID=<value>, for example
                // Room_ID=42, so picking room 42 twice adds it once.
                if (mydtAddRoomDetail.Select("Room_ID=" + src["Room_ID"]).Length > 0) continue;
                DataRow n = mydtAddRoomDetail.NewRow();
                foreach (DataColumn c in src.Table.Columns) n[c.ColumnName] = src[c];
                mydtAddRoomDetail.Rows.Add(n);
            }
            ((RoomLinkManagentAddEdit)Owner).Refresh_Method();
            Close();
        }
    }
}
