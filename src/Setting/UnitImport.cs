/*
 * Imports units from a sheet with the columns 楼座, 单元 and 排序. Rows fail when 排序 is not an integer.
 * CheckRow then marks a row 楼座错误 when the floor is not found in the current community, or 重复 when
 * that floor already has the name. Only rows with no mark get their deferred insert action run.
 */
using PropertyMS.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class UnitImport : ImportDialog
    {
        public UnitImport() : base("单元资料导入", "单元模板", new[] { "重复", "楼座错误" }, "楼座", "单元", "排序")
        {
        }

        protected override bool RowOk(DataRow r)
        {
            // 排序 must parse as an int; the insert action relies on this when it converts the
            // value.
            return int.TryParse(r["排序"].ToString(), out int ord);
        }

        /// <summary>
        /// 楼座须已存在，单元名称在该楼座内已存在的不导入
        /// </summary>
        protected override string CheckRow(DataGridViewCellCollection cells, out Action insert)
        {
            string floorid = GetID("select Floor_ID from E_Basic_Info_Floor where Floor_Name=@Name and Community_ID=@CommunityID", cells["楼座"].Value.ToString());
            string name = cells["单元"].Value.ToString();
            // The insert is built as a lambda, so Convert.ToInt32(floorid) runs only when the
            // action is invoked. An empty floorid can therefore still reach the 楼座错误 return.
            insert = () => SQLHelper.ExcuteScalar("insert into E_Basic_Info_Unit(Floor_ID,Unit_Name,Unit_Ord) values(@FloorID,@Name,@Ord)",
                new SqlParameter("@FloorID", Convert.ToInt32(floorid)),
                new SqlParameter("@Name", name),
                new SqlParameter("@Ord", Convert.ToInt32(cells["排序"].Value.ToString())));
            // This check must stay before the duplicate test, because Convert.ToInt32("") throws
            // FormatException.
            if (floorid == "") return "楼座错误";
            // A name is a duplicate only within the same floor, so one unit name can be imported
            // under several floors.
            return Checkinfo.checkrepeatstringadd2("E_Basic_Info_Unit", "Unit_Name", name, "Floor_ID", Convert.ToInt32(floorid)) == 0 ? null : "重复";
        }
    }
}
