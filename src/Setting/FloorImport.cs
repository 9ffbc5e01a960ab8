/*
 * Imports building rows through ImportDialog, passing the title, the template name, the single
 * rejection reason 重复, and the columns 楼座 and 排序. A row passes RowOk only when its sort order is
 * an integer. CheckRow then returns 重复 for a name already in the current community, or null
 * together with an insert action.
 */
using PropertyMS.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class FloorImport : ImportDialog
    {
        public FloorImport() : base("楼座资料导入", "楼座模板", new[] { "重复" }, "楼座", "排序")
        {
        }

        protected override bool RowOk(DataRow r)
        {
            // Only the parse result counts; the parsed value is not used.
            return int.TryParse(r["排序"].ToString(), out int ord);
        }

        /// <summary>
        /// 楼座名称在本小区内已存在的不导入
        /// </summary>
        protected override string CheckRow(DataGridViewCellCollection cells, out Action insert)
        {
            string name = cells["楼座"].Value.ToString();
            // The out parameter must be set on every path, so the insert delegate is built before
            // the duplicate check. It converts 排序 only when it is invoked.
            insert = () => SQLHelper.ExcuteScalar("insert into E_Basic_Info_Floor(Floor_Name,Floor_Ord,Community_ID) values(@Name,@Ord,@CommunityID)",
                new SqlParameter("@Name", name),
                new SqlParameter("@Ord", Convert.ToInt32(cells["排序"].Value.ToString())),
                new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            // The duplicate check is limited to Community_ID.
            return Checkinfo.checkrepeatstringadd2("E_Basic_Info_Floor", "Floor_Name", name, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0 ? null : "重复";
        }
    }
}
