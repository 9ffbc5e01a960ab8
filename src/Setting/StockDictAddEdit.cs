/*
 * A generic add/edit dialog for simple lookup tables, driven by Table, IDField, Fields and Fixed,
 * which the caller sets before Load. Load builds one labelled text box or drop-down per field,
 * then loads the existing row unless adding. Saving requires a non-empty first field that is
 * unique among rows with other IDs and the same Fixed values. It then runs an insert or an update
 * built from the same field list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 仓存基础资料的新增/修改窗体（品牌、计量单位、入库类型、结算方式、仓库、往来单位等）：按 Fields 逐行生成输入框
    /// （第三项为下拉框 SQL：ID 列, 名称列），第一项为名称（必填、不重复）。保存后若 LinkStatus 不是 "1" 则刷新 Owner 列表。
    /// </summary>
    public class StockDictAddEdit : Form
    {
        /// <summary>
        /// EditID must parse as an integer whenever FormType is not "新增".
        /// </summary>
        public string EditID = "";
        public string FormType = "";
        public string LinkStatus = "";      //"1"：从产品资料的"+"按钮打开，不刷新列表
        internal string PageTitle = "";
        internal string Table = "";
        internal string IDField = "";
        internal string[][] Fields = new string[0][];        //{列名, 标签[, 下拉框SQL]}
        internal string[][] Fixed = new string[0][];         //新增时附带的列 {列名, 值}
        private readonly List<Control> inputs = new List<Control>();
        private Button btnsave, btnclose;

        public StockDictAddEdit()
        {
            BackColor = Color.White;
            Font = new Font("微软雅黑", 9F);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Load += Dict_Load;
        }

        private void Dict_Load(object sender, EventArgs e)
        {
            Name = GetType().Name;
            // Rows are spaced 32 pixels apart starting at y=15. With three fields, y ends at 111,
            // so the buttons sit at y=116 and the client height is 161.
            int y = 15;
            foreach (string[] f in Fields)
            {
                Controls.Add(new Label { Text = f[1] + "：", Location = new Point(15, y + 4), Size = new Size(80, 20), TextAlign = ContentAlignment.MiddleRight });
                Control c;
                if (f.Length > 2)
                {
                    ComboBox cmb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
                    // The first column of the drop-down SQL becomes the value and the second the
                    // display text, so that SQL must return at least two columns.
                    DataTable dt = SQLHelper.GetDatatable(f[2]);
                    cmb.DataSource = dt;
                    cmb.ValueMember = dt.Columns[0].ColumnName;
                    cmb.DisplayMember = dt.Columns[1].ColumnName;
                    c = cmb;
                }
                else c = new TextBox();
                c.Name = f[0];
                c.Location = new Point(100, y);
                c.Size = new Size(220, 25);
                Controls.Add(c);
                inputs.Add(c);
                y += 32;
            }
            btnsave = new Button { Name = "btnsave", Text = "保存", Location = new Point(150, y + 5), Size = new Size(75, 30) };
            btnclose = new Button { Name = "btnclose", Text = "关闭", Location = new Point(245, y + 5), Size = new Size(75, 30) };
            btnsave.Click += btnsave_Click;
            btnclose.Click += (s, a) => { InitForm.AddLog(PageTitle, "关闭"); Close(); };
            Controls.Add(btnsave);
            Controls.Add(btnclose);
            AcceptButton = btnsave;
            ClientSize = new Size(345, y + 50);
            // View mode disables saving but still loads the row.
            if (FormType == "查看") btnsave.Enabled = false;
            if (FormType != "新增") getdata();
        }

        private void getdata()
        {
            List<string> cols = new List<string>();
            foreach (string[] f in Fields) cols.Add(f[0]);
            DataTable dt = SQLHelper.GetDatatable("select " + string.Join(",", cols) + " from " + Table + " where " + IDField + "=@ID", new SqlParameter("@ID", Convert.ToInt32(EditID)));
            // If no row matches, the inputs stay empty.
            if (dt.Rows.Count == 0) return;
            for (int i = 0; i < inputs.Count; i++)
            {
                // The columns were selected in Fields order, so column i of the result matches
                // inputs[i].
                if (inputs[i] is ComboBox) ((ComboBox)inputs[i]).SelectedValue = dt.Rows[0][i];
                else inputs[i].Text = dt.Rows[0][i].ToString();
            }
        }

        private object Value(int i)
        {
            // A drop-down with nothing selected is saved as NULL.
            if (inputs[i] is ComboBox) return ((ComboBox)inputs[i]).SelectedValue ?? (object)DBNull.Value;
            string s = inputs[i].Text.Trim();
            // 排序号列为数字列
            if (Fields[i][0].EndsWith("_Ord")) { int n; return int.TryParse(s, out n) ? n : 0; }
            return s;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "保存");
            string name = inputs[0].Text.Trim();
            if (name == "")
            {
                MessageBox.Show(Fields[0][1] + "不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // When adding, @ID is 0, so the duplicate check excludes only a row whose ID is 0.
            List<SqlParameter> ps = new List<SqlParameter> { new SqlParameter("@ID", FormType == "新增" ? 0 : Convert.ToInt32(EditID)) };
            for (int i = 0; i < Fields.Length; i++) ps.Add(new SqlParameter("@p" + i, Value(i)));
            string where = Fields[0][0] + "=@p0 and " + IDField + "<>@ID";
            // Fixed columns narrow the duplicate check, so the same name can exist under a
            // different Fixed value; for example, Fixed {Kind, 2} adds "and Kind=@Kind".
            foreach (string[] f in Fixed) { where += " and " + f[0] + "=@" + f[0]; ps.Add(new SqlParameter("@" + f[0], f[1])); }
            if (SQLHelper.GetDatatable("select " + IDField + " from " + Table + " where " + where, ps.ToArray()).Rows.Count > 0)
            {
                MessageBox.Show(Fields[0][1] + "已存在!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            List<string> cols = new List<string>(), vals = new List<string>(), sets = new List<string>();
            for (int i = 0; i < Fields.Length; i++) { cols.Add(Fields[i][0]); vals.Add("@p" + i); sets.Add(Fields[i][0] + "=@p" + i); }
            foreach (string[] f in Fixed) { cols.Add(f[0]); vals.Add("@" + f[0]); }
            // An update sets only the Fields columns; Fixed values are written only on insert.
            string sql = FormType == "新增"
                ? "insert into " + Table + "(" + string.Join(",", cols) + ") values(" + string.Join(",", vals) + ")"
                : "update " + Table + " set " + string.Join(",", sets) + " where " + IDField + "=@ID";
            SQLHelper.ExcuteScalar(sql, ps.ConvertAll(p => (SqlParameter)((ICloneable)p).Clone()).ToArray());   //参数已属于上一条命令
            MessageBox.Show(FormType == "新增" ? "新增成功!" : "修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // An owner that is not a StockListPage also gets no refresh.
            if (LinkStatus != "1" && Owner is StockListPage) ((StockListPage)Owner).Refresh_Method();
            Close();
        }
    }
}
