/*
 * Manages the community's expense categories and supplies the export button shared by the
 * operating list pages. The button is placed into an existing list page's toolbar and is enabled
 * on load only when the user holds the matching permission.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>支出费用管理：本小区的支出费用（E_Operate_OutFee）。已有支出或收支关联的费用不能删除。</summary>
    public class OutFeeManage : BasicListPage
    {
        public OutFeeManage() : base("支出费用管理", "支出费用名称")
        {
            Table = "E_Operate_OutFee"; Key = "OutFee_ID";
            // Each pair names a table and the column in it that references OutFee_ID.
            Refs = new[] { new[] { "E_Operate_Fee", "OutFee_ID" }, new[] { "E_Operate_ChargeOut", "OutFee_ID" } };
            OperatePages.AddExport(this);
        }

        protected override DataTable GetData()
        {
            return Query("select OutFee_ID,OutFee_Name as '支出费用',OutFee_Ord as '排序',OutFee_Mark as '备注' from E_Operate_OutFee where Community_ID=@c and OutFee_Name like @k order by OutFee_Ord Asc");
        }

        protected override BasicEdit NewEdit()
        {
            // Category names must be unique; the sort number is required and orders categories in
            // this list, in the expense picker and in the reports.
            return new BasicEdit(PageTitle, Table, Key, new Fld("OutFee_Name", "支出费用", 'T', true), new Fld("OutFee_Ord", "排序", 'I', true), new Fld("OutFee_Mark", "备注", 'M'))
            { Unique = new[] { "OutFee_Name" } }.Owned();
        }
    }

    /// <summary>运营管理的列表页共用：导出按钮（权限 "窗体名-btnexport"），导出网格的数据。</summary>
    internal static class OperatePages
    {
        internal static void AddExport(BasicListPage page)
        {
            // Relies on the list page having a grid named dtgv and a groupBox1 whose first child
            // is the button bar.
            var grid = (System.Windows.Forms.DataGridView)page.Controls["dtgv"];
            var bar = page.Controls["groupBox1"].Controls[0];
            var b = new System.Windows.Forms.Button { Name = "btnexport", Text = "导出", Image = Properties.Resources.按钮导出, ImageAlign = System.Drawing.ContentAlignment.MiddleLeft,
                TextAlign = System.Drawing.ContentAlignment.MiddleRight, Size = new System.Drawing.Size(70, 29), Enabled = false, UseVisualStyleBackColor = true };
            b.Click += (s, e) => { DAL.InitForm.AddLog(page.Text, "导出"); DAL.ExcelHelper.ToExcel((DataTable)grid.DataSource); };
            bar.Controls.Add(b);
            // Places the button at index 3 of the bar instead of after the last button.
            bar.Controls.SetChildIndex(b, 3);
            // Permission is checked on Load, so the button stays disabled until the page loads,
            // and AddExport has to be called before that.
            page.Load += (s, e) => b.Enabled = Main.HP.ContainsValue(page.Name + "-btnexport");
        }
    }
}
