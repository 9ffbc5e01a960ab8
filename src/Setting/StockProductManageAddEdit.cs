/*
 * Shows one stock product for viewing, editing or adding, and writes it back to the Stock_Product
 * table. On load the brand, unit and status lists are bound from their lookup tables first, so
 * that getdata can then select stored IDs in them; FormType decides whether a record is loaded by
 * EditID or a new "P" code is generated. Saving runs checknull and a duplicate-code check, then
 * builds an INSERT or UPDATE by string concatenation, with every text value passed through Esc and
 * every number or ID through Num. When exactly one row is affected, the owner form named by
 * RequestType is refreshed and this form closes. Child dialogs for type, brand and unit open
 * modally with this form as owner.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;


namespace PropertyMS.Setting
{
    public partial class StockProductManageAddEdit : Form
    {
        /// <summary>
        /// Product_ID of the record to load and update, passed through Num into each WHERE clause;
        /// stays empty when adding.
        /// </summary>
        public string EditID = "";          //修改物品ID
        /// <summary>
        /// Product_Type_ID written on save; set by getdata from the loaded row, and checknull
        /// rejects saving while it is empty.
        /// </summary>
        public string TypeID = "";          //物品类别ID
        public string TypeName = "";        //物品类别名
        /// <summary>
        /// Compared against "查看" (view), "修改" (edit) and "新增" (add). initwindow treats any other
        /// value as add, but btnsave_Click treats any value other than "新增" as an update.
        /// </summary>
        public string FormType = "";        //窗体类型
        /// <summary>
        /// Only the value "StockProductSelect" is tested, in refreshwindow, to pick which owner
        /// form type to refresh.
        /// </summary>
        public string RequestType = "";     //按钮调用方式值       

        /// <summary>
        /// Shared by ProduceCode, getdata, GetTypeName, updatedata and adddata, each of which
        /// overwrites it before running its query; the Bind methods declare their own local of the
        /// same name instead.
        /// </summary>
        string sqlstr = "";                 //声明SQL语句

        public StockProductManageAddEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The combos must be bound before initwindow, because getdata sets SelectedValue and that
        /// needs a DataSource. ChkAuto starts checked from the designer; when getdata finds a row
        /// it unchecks it, which fires ChkAuto_CheckedChanged and makes TxtCode editable, so the
        /// lock below applies only while auto-coding is still on.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            BindCmbStatus();
            BindCmbLogo();
            BindCmbUnit();
            initwindow();

            if (ChkAuto.Checked)
            {
                TxtCode.ReadOnly = true;
            }
        }

        /// <summary>
        /// View mode loads the record and disables saving; edit mode loads it with saving enabled;
        /// every other FormType value gets a freshly generated code and no load.
        /// </summary>
        private void initwindow()
        {
            if (FormType == "查看")
            {
                btnsave.Enabled = false;
                getdata();
            }
            else if (FormType == "修改")
            {
                getdata();
            }
            else
            {
                ProduceCode();
            }
        }

        //刷新数据
        public void Refresh_Method()
        {
            // Public so it can be called from outside this form; it only copies the TypeName field
            // into the read-only type box and does not touch TypeID.
            TxtType.Text = TypeName;
        }

        //产品编号自动产生 P000001
        private void ProduceCode()
        {
            // Stays as the default when no "P" code exists yet, giving P000001.
            string strcode = "000001";
            // Takes the newest "P" code by highest Product_ID, not the highest code, so a manually
            // entered larger code does not move the sequence.
            sqlstr = "select Top 1 Product_Code from Stock_Product where Product_Code Like 'P%' order by Product_ID Desc";
            DataTable dtmax = SQLHelper.GetDatatable(sqlstr);
            if (dtmax.Rows.Count > 0)
            {
                // Keeps the last six characters, parses them and adds one; the stored code needs
                // at least six trailing characters that are all digits, or Substring or the
                // conversion throws.
                int intcode = Convert.ToInt32(dtmax.Rows[0][0].ToString().Substring(dtmax.Rows[0][0].ToString().Length - 6, 6)) + 1;
                // Left-pads to six digits, e.g. P000041 gives 41 + 1 = 42, which falls in the
                // under-100 branch and becomes "0000" + 42 = "000042".
                if (intcode < 10)
                {
                    strcode = "00000" + intcode;
                }
                else if (intcode < 100)
                {
                    strcode = "0000" + intcode;
                }
                else if (intcode < 1000)
                {
                    strcode = "000" + intcode;
                }
                else if (intcode < 10000)
                {
                    strcode = "00" + intcode;
                }
                else if (intcode < 100000)
                {
                    strcode = "0" + intcode;
                }
                else
                {
                    // At 1000000 or more the number is used unpadded, so after P999999 the result
                    // is P1000000, eight characters, which checknull then rejects.
                    strcode = "" + intcode;
                }
            }
            TxtCode.Text = "P" + strcode;
        }
        //状态下拉框绑定
        private void BindCmbStatus()
        {
            // Unlike brand and unit, no placeholder row is inserted here, so the first status in
            // ID order is selected by default.
            string sqlstr = "select Status_ID,Status_Name from Sys_Status order by Status_ID Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            CmbStatus.DataSource = dt;
            CmbStatus.DisplayMember = "Status_Name";
            CmbStatus.ValueMember = "Status_ID";
        }
        //品牌下拉框绑定
        private void BindCmbLogo()
        {
            string sqlstr = "select Product_Logo_ID,Product_Logo_Name from Stock_Product_Logo order by Product_Logo_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Adds a placeholder row with ID "0" at the top so nothing real is preselected;
            // checknull treats ID "0" as no brand chosen.
            DataRow dr = dt.NewRow();
            dr["Product_Logo_ID"] = "0";
            dr["Product_Logo_Name"] = "选择品牌";
            dt.Rows.InsertAt(dr, 0);
            // Replacing the DataSource resets the selection, which is why CmbLogo_Click saves and
            // restores it around a rebind.
            CmbLogo.DataSource = dt;
            CmbLogo.DisplayMember = "Product_Logo_Name";
            CmbLogo.ValueMember = "Product_Logo_ID";
        }
        //计量单位下拉框绑定
        private void BindCmbUnit()
        {
            string sqlstr = "select Product_Unit_ID,Product_Unit_Name from Stock_Product_Unit order by Product_Unit_Ord Asc";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            // Same placeholder scheme as the brand list: ID "0" at index 0 means no unit chosen.
            DataRow dr = dt.NewRow();
            dr["Product_Unit_ID"] = "0";
            dr["Product_Unit_Name"] = "选择计量单位";
            dt.Rows.InsertAt(dr, 0);
            CmbUnit.DataSource = dt;
            CmbUnit.DisplayMember = "Product_Unit_Name";
            CmbUnit.ValueMember = "Product_Unit_ID";
        }
        //获取物品数据
        protected void getdata()
        {
            // EditID goes through Num, so a numeric ID is inlined bare and anything else becomes a
            // quoted, escaped literal.
            sqlstr = "select Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Tag,Product_Unit_ID,Product_Upper,Product_Lower,Product_InPrice,Product_OutPrice,Product_Mark,Status_ID" +
                     " from Stock_Product where Product_ID=" + Num(EditID) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Unchecked before the code is written, so the CheckedChanged handler only unlocks
                // TxtCode and the stored code is kept rather than replaced by a generated one.
                ChkAuto.Checked = false;
                TxtCode.Text = dt.Rows[0]["Product_Code"].ToString();
                TxtName.Text = dt.Rows[0]["Product_Name"].ToString();
                // The type name is fetched with a second query, and that call overwrites the
                // shared sqlstr field.
                TxtType.Text = GetTypeName(dt.Rows[0]["Product_Type_ID"].ToString());
                TypeID = dt.Rows[0]["Product_Type_ID"].ToString();
                CmbStatus.SelectedValue = dt.Rows[0]["Status_ID"];   //Mono 按值的类型匹配（int 列）
                TxtModel.Text = dt.Rows[0]["Product_Model"].ToString();
                CmbUnit.SelectedValue = dt.Rows[0]["Product_Unit_ID"];   //Mono 按值的类型匹配（int 列）
                CmbLogo.SelectedValue = dt.Rows[0]["Product_Logo_ID"];   //Mono 按值的类型匹配（int 列）
                TxtUpper.Text = dt.Rows[0]["Product_Upper"].ToString();
                TxtLower.Text = dt.Rows[0]["Product_Lower"].ToString();
                TxtInPrice.Text = dt.Rows[0]["Product_InPrice"].ToString();
                TxtOutPrice.Text = dt.Rows[0]["Product_OutPrice"].ToString();
                TxtTag.Text = dt.Rows[0]["Product_Tag"].ToString();
                TxtMark.Text = dt.Rows[0]["Product_Mark"].ToString();
            }
            else
            {
            }
        }
        //根据物品类别id,获取物品类别名字
        private string GetTypeName(string TypeID)
        {
            string TypeName = "";
            sqlstr = "select Product_Type_Name from Stock_Product_Type where Product_Type_ID=" + Num(TypeID) + "";
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                TypeName = dt.Rows[0][0].ToString();
            }
            return TypeName;
        }
        //窗体退出
        private void btnclose_Click(object sender, EventArgs e)
        {
            // Writes a log entry through InitForm.AddLog before closing.
            InitForm.AddLog("产品资料", "关闭");
            this.Close();
        }
        //保存
        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("产品资料", "保存");
            // Only the exact value "新增" inserts; an empty FormType therefore goes to updatedata
            // and uses EditID.
            if (FormType == "新增")
            {
                adddata();
            }
            else
            {
                updatedata();
            }
        }
        //字符串转义
        private static string Esc(string value)
        {
            // Doubles each single quote so the text can sit inside a '…' SQL literal, e.g. O'Neil
            // becomes O''Neil; null yields an empty string.
            return value == null ? "" : value.Replace("'", "''");
        }
        //数值处理
        private static string Num(string value)
        {
            // TryParse uses the current culture, and the result is written back with the invariant
            // culture, so under a culture that uses a comma, "1,5" parses to 1.5 and is emitted as
            // 1.5 for the SQL text.
            decimal d;
            if (decimal.TryParse(value, out d))
            {
                return d.ToString(CultureInfo.InvariantCulture);
            }
            // Text that is not a number is quoted and escaped instead, e.g. abc becomes 'abc', so
            // the database receives a string literal.
            return "'" + Esc(value) + "'";
        }
        //更新物品信息
        protected void updatedata()
        {
            // Steps run in order: field checks, then a duplicate-code check that excludes this
            // Product_ID, then the UPDATE; any failure stops with a message and leaves the form
            // open.
            if (checknull())
            {
                if (Checkinfo.checkrepeatstringupdate("Stock_Product", "Product_ID", EditID, "Product_Code", TxtCode.Text.Trim().ToString()) == 0)
                {
                    // Four variants cover the stock upper and lower boxes; a blank box is left out
                    // of the SET list, so the stored limit for that column keeps its current
                    // value.
                    if (TxtUpper.Text.Trim().ToString() != "" && TxtLower.Text.Trim().ToString() != "")
                    {
                        // UserDate is set by the database clock via CONVERT style 120, and
                        // UserName comes from Main.UserName.
                        sqlstr = "update Stock_Product set Product_Type_ID=" + Num(TypeID) + "" +
                         ",Product_Code='" + Esc(TxtCode.Text.Trim().ToString()) + "',Product_Name='" + Esc(TxtName.Text.Trim().ToString()) + "'" +
                         ",Product_Logo_ID=" + Num(CmbLogo.SelectedValue.ToString()) + "" +
                         ",Product_Model='" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                         ",Product_Tag='" + Esc(TxtTag.Text.Trim().ToString()) + "'" +
                         ",Product_Unit_ID=" + Num(CmbUnit.SelectedValue.ToString()) + "" +
                         ",Product_InPrice=" + Num(TxtInPrice.Text.Trim().ToString()) + "" +
                         ",Product_OutPrice=" + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                         ",Product_Upper=" + Num(TxtUpper.Text.Trim().ToString()) + "" +
                         ",Product_Lower=" + Num(TxtLower.Text.Trim().ToString()) + "" +
                         ",Product_Mark='" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                         ",Status_ID=" + Num(CmbStatus.SelectedValue.ToString()) + "" +
                         ",UserName='" + Esc(Main.UserName) + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Product_ID=" + Num(EditID) + "";
                    }
                    else if (TxtUpper.Text.Trim().ToString() != "" && TxtLower.Text.Trim().ToString() == "")
                    {
                        sqlstr = "update Stock_Product set Product_Type_ID=" + Num(TypeID) + "" +
                         ",Product_Code='" + Esc(TxtCode.Text.Trim().ToString()) + "',Product_Name='" + Esc(TxtName.Text.Trim().ToString()) + "'" +
                         ",Product_Logo_ID=" + Num(CmbLogo.SelectedValue.ToString()) + "" +
                         ",Product_Model='" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                         ",Product_Tag='" + Esc(TxtTag.Text.Trim().ToString()) + "'" +
                         ",Product_Unit_ID=" + Num(CmbUnit.SelectedValue.ToString()) + "" +
                         ",Product_InPrice=" + Num(TxtInPrice.Text.Trim().ToString()) + "" +
                         ",Product_OutPrice=" + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                         ",Product_Upper=" + Num(TxtUpper.Text.Trim().ToString()) + "" +
                         ",Product_Mark='" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                         ",Status_ID=" + Num(CmbStatus.SelectedValue.ToString()) + "" +
                         ",UserName='" + Esc(Main.UserName) + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Product_ID=" + Num(EditID) + "";
                    }
                    else if (TxtUpper.Text.Trim().ToString() == "" && TxtLower.Text.Trim().ToString() != "")
                    {
                        sqlstr = "update Stock_Product set Product_Type_ID=" + Num(TypeID) + "" +
                         ",Product_Code='" + Esc(TxtCode.Text.Trim().ToString()) + "',Product_Name='" + Esc(TxtName.Text.Trim().ToString()) + "'" +
                         ",Product_Logo_ID=" + Num(CmbLogo.SelectedValue.ToString()) + "" +
                         ",Product_Model='" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                         ",Product_Tag='" + Esc(TxtTag.Text.Trim().ToString()) + "'" +
                         ",Product_Unit_ID=" + Num(CmbUnit.SelectedValue.ToString()) + "" +
                         ",Product_InPrice=" + Num(TxtInPrice.Text.Trim().ToString()) + "" +
                         ",Product_OutPrice=" + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                         ",Product_Lower=" + Num(TxtLower.Text.Trim().ToString()) + "" +
                         ",Product_Mark='" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                         ",Status_ID=" + Num(CmbStatus.SelectedValue.ToString()) + "" +
                         ",UserName='" + Esc(Main.UserName) + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Product_ID=" + Num(EditID) + "";
                    }
                    else
                    {
                        sqlstr = "update Stock_Product set Product_Type_ID=" + Num(TypeID) + "" +
                         ",Product_Code='" + Esc(TxtCode.Text.Trim().ToString()) + "',Product_Name='" + Esc(TxtName.Text.Trim().ToString()) + "'" +
                         ",Product_Logo_ID=" + Num(CmbLogo.SelectedValue.ToString()) + "" +
                         ",Product_Model='" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                         ",Product_Tag='" + Esc(TxtTag.Text.Trim().ToString()) + "'" +
                         ",Product_Unit_ID=" + Num(CmbUnit.SelectedValue.ToString()) + "" +
                         ",Product_InPrice=" + Num(TxtInPrice.Text.Trim().ToString()) + "" +
                         ",Product_OutPrice=" + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                         ",Product_Mark='" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                         ",Status_ID=" + Num(CmbStatus.SelectedValue.ToString()) + "" +
                         ",UserName='" + Esc(Main.UserName) + "',UserDate=CONVERT(varchar(100), GETDATE(), 120) where Product_ID=" + Num(EditID) + "";
                    }

                    int result = SQLHelper.Getcmd(sqlstr);
                    // Only exactly one affected row counts as success; zero or several rows both
                    // show the failure message.
                    if (result == 1)
                    {
                        MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // The owner is refreshed before Close so its list shows the saved row.
                        refreshwindow();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("修改失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("编号已存在，请修改后再保存!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //新增物品信息
        protected void adddata()
        {
            // Same order as updatedata, but the duplicate check covers every existing row, since
            // there is no own row to exclude.
            if (checknull())
            {
                if (Checkinfo.checkrepeatstringadd("Stock_Product", "Product_Code", TxtCode.Text.Trim().ToString()) == 0)
                {
                    // A blank upper or lower box drops that column from both the column list and
                    // the values, so it is not written by this insert.
                    if (TxtUpper.Text.Trim().ToString() != "" && TxtLower.Text.Trim().ToString() != "")
                    {
                        sqlstr = "insert into Stock_Product(Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Tag,Product_Unit_ID,Product_InPrice,Product_OutPrice,Product_Upper,Product_Lower,Product_Mark,Status_ID,UserName,UserDate)values("
                        + Num(TypeID) + ",'" + Esc(TxtCode.Text.Trim().ToString()) + "','" + Esc(TxtName.Text.Trim().ToString()) + "'," + Num(CmbLogo.SelectedValue.ToString()) + ",'" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                        ",'" + Esc(TxtTag.Text.Trim().ToString()) + "'," + Num(CmbUnit.SelectedValue.ToString()) + "," + Num(TxtInPrice.Text.Trim().ToString()) + "," + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                        "," + Num(TxtUpper.Text.Trim().ToString()) + "," + Num(TxtLower.Text.Trim().ToString()) + ",'" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                        "," + Num(CmbStatus.SelectedValue.ToString()) + ",'" + Esc(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";
                    }
                    else if (TxtUpper.Text.Trim().ToString() != "" && TxtLower.Text.Trim().ToString() == "")
                    {
                        sqlstr = "insert into Stock_Product(Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Tag,Product_Unit_ID,Product_InPrice,Product_OutPrice,Product_Upper,Product_Mark,Status_ID,UserName,UserDate)values("
                        + Num(TypeID) + ",'" + Esc(TxtCode.Text.Trim().ToString()) + "','" + Esc(TxtName.Text.Trim().ToString()) + "'," + Num(CmbLogo.SelectedValue.ToString()) + ",'" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                        ",'" + Esc(TxtTag.Text.Trim().ToString()) + "'," + Num(CmbUnit.SelectedValue.ToString()) + "," + Num(TxtInPrice.Text.Trim().ToString()) + "," + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                        "," + Num(TxtUpper.Text.Trim().ToString()) + ",'" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                        "," + Num(CmbStatus.SelectedValue.ToString()) + ",'" + Esc(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";
                    }
                    else if (TxtUpper.Text.Trim().ToString() == "" && TxtLower.Text.Trim().ToString() != "")
                    {
                        sqlstr = "insert into Stock_Product(Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Tag,Product_Unit_ID,Product_InPrice,Product_OutPrice,Product_Lower,Product_Mark,Status_ID,UserName,UserDate)values("
                        + Num(TypeID) + ",'" + Esc(TxtCode.Text.Trim().ToString()) + "','" + Esc(TxtName.Text.Trim().ToString()) + "'," + Num(CmbLogo.SelectedValue.ToString()) + ",'" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                        ",'" + Esc(TxtTag.Text.Trim().ToString()) + "'," + Num(CmbUnit.SelectedValue.ToString()) + "," + Num(TxtInPrice.Text.Trim().ToString()) + "," + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                        "," + Num(TxtLower.Text.Trim().ToString()) + ",'" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                        "," + Num(CmbStatus.SelectedValue.ToString()) + ",'" + Esc(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";
                    }
                    else
                    {
                        sqlstr = "insert into Stock_Product(Product_Type_ID,Product_Code,Product_Name,Product_Logo_ID,Product_Model,Product_Tag,Product_Unit_ID,Product_InPrice,Product_OutPrice,Product_Mark,Status_ID,UserName,UserDate)values("
                        + Num(TypeID) + ",'" + Esc(TxtCode.Text.Trim().ToString()) + "','" + Esc(TxtName.Text.Trim().ToString()) + "'," + Num(CmbLogo.SelectedValue.ToString()) + ",'" + Esc(TxtModel.Text.Trim().ToString()) + "'" +
                        ",'" + Esc(TxtTag.Text.Trim().ToString()) + "'," + Num(CmbUnit.SelectedValue.ToString()) + "," + Num(TxtInPrice.Text.Trim().ToString()) + "," + Num(TxtOutPrice.Text.Trim().ToString()) + "" +
                        ",'" + Esc(TxtMark.Text.Trim().ToString()) + "'" +
                        "," + Num(CmbStatus.SelectedValue.ToString()) + ",'" + Esc(Main.UserName) + "',CONVERT(varchar(100), GETDATE(), 120))";
                    }

                    int result = SQLHelper.Getcmd(sqlstr);
                    if (result == 1)
                    {
                        MessageBox.Show("新增成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        refreshwindow();
                        this.Close();
                    }
                    else
                    {
                        MessageBox.Show("失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                else
                {
                    MessageBox.Show("编号已存在，请修改后再保存!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        //验证为空处理
        private bool checknull()
        {
            // Only codes that start with "P" are limited to seven characters: P0000001 is
            // rejected, while a longer code with another first letter passes this check. An empty
            // code skips this branch and is caught by the next one.
            if (TxtCode.Text.Trim().ToString().Length > 7 && TxtCode.Text.Trim().ToString().Substring(0, 1).ToString() == "P")
            {
                MessageBox.Show("编码长度不能大于7位!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (TxtCode.Text.Trim().ToString() == "")
            {
                MessageBox.Show("编码不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (TxtName.Text.Trim().ToString() == "")
            {
                MessageBox.Show("名称不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (TypeID == "")
            {
                MessageBox.Show("所属类别不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbStatus.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("状态不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbLogo.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("品牌不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else if (CmbUnit.SelectedValue.ToString() == "0")
            {
                MessageBox.Show("计量单位不能为空!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            else
            {
                return true;
            }
        }
        //刷新数据
        void refreshwindow()
        {
            // Owner must be a StockProductSelect when RequestType is "StockProductSelect" and a
            // StockProductManage otherwise; any other owner makes the cast throw.
            if (RequestType == "StockProductSelect")
            {
                StockProductSelect Pform = (StockProductSelect)this.Owner; //获取父窗体对象
                Pform.Refresh_Method(); //调用父窗体里的公共方法刷新
            }
            else
            {
                StockProductManage Pform = (StockProductManage)this.Owner; //获取父窗体对象
                Pform.Refresh_Method(); //调用父窗体里的公共方法刷新
            }
        }
        //自动编码
        private void ChkAuto_CheckedChanged(object sender, EventArgs e)
        {
            // Checking regenerates the code from the database and locks the box; unchecking only
            // unlocks it and keeps the current text. getdata also triggers this by unchecking.
            if (ChkAuto.Checked)
            {
                TxtCode.ReadOnly = true;
                ProduceCode();
            }
            else
            {
                TxtCode.ReadOnly = false;
            }
        }

        private void TxtUpper_KeyPress(object sender, KeyPressEventArgs e)
        {
            // When InitForm.CheckPoint returns true the key is dropped by marking the event
            // handled; the same filter guards both price boxes.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        private void TxtLower_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        private void TxtName_Leave(object sender, EventArgs e)
        {
            // Only in add mode is the tag refilled from the name through InitForm.GetSpellCode,
            // overwriting any typed tag; view and edit keep the stored tag.
            if (TxtName.Text.Trim().ToString() != "" && FormType != "查看"&& FormType != "修改")
            {
                TxtTag.Text = InitForm.GetSpellCode(TxtName.Text.Trim().ToString());
            }
        }

        private void TxtInPrice_Leave(object sender, EventArgs e)
        {
            // A blank price is reset to 0.00 on leaving, so the box never stays empty and Num
            // always gets a number.
            if (TxtInPrice.Text.Trim().ToString() == "")
            {
                TxtInPrice.Text = "0.00";
            }
            else
            {
            }
        }

        private void TxtOutPrice_Leave(object sender, EventArgs e)
        {
            if (TxtOutPrice.Text.Trim().ToString() == "")
            {
                TxtOutPrice.Text = "0.00";
            }
            else
            {
            }
        }

        private void TxtInPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Same key filter as the stock limit boxes.
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        private void TxtOutPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (InitForm.CheckPoint(sender, e))
            {
                e.Handled = true;
            }
        }

        private void TxtInPrice_Enter(object sender, EventArgs e)
        {
            // Clears a zero price on entry so typing starts fresh, e.g. "0.00" is cleared while
            // "0.5" stays; together with the Leave handler a blank box returns to 0.00. The text
            // must parse as a decimal here or Convert.ToDecimal throws.
            if (TxtInPrice.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtInPrice.Text.Trim().ToString()) == 0)
                {
                    TxtInPrice.Text = "";
                }
            }
        }

        private void TxtOutPrice_Enter(object sender, EventArgs e)
        {
            if (TxtOutPrice.Text.Trim().ToString() != "")
            {
                if (Convert.ToDecimal(TxtOutPrice.Text.Trim().ToString()) == 0)
                {
                    TxtOutPrice.Text = "";
                }
            }
        }

        private void BtnAddLogo_Click(object sender, EventArgs e)
        {
            // Opens the brand add dialog modally with this form as owner; the new brand appears
            // once the brand combo is clicked and rebinds.
            ProductLogoManageAddEdit frm = new ProductLogoManageAddEdit();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.LinkStatus = "1";
            frm.Text = "新增";
            frm.FormType = "新增";
            frm.ShowDialog();
        }

        private void BtnAddUnit_Click(object sender, EventArgs e)
        {
            // Same pattern as the brand dialog, for units; CmbUnit_Click picks up the new entry.
            ProductUnitManageAddEdit frm = new ProductUnitManageAddEdit();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.LinkStatus = "1";
            frm.Text = "新增";
            frm.FormType = "新增";
            frm.ShowDialog();
        }

        private void CmbLogo_Click(object sender, EventArgs e)
        {
            // Remembers the chosen ID, reloads the list so newly added brands show up, then
            // reselects the saved ID, because rebinding moves the selection back to the
            // placeholder.
            object sel = CmbLogo.SelectedValue;
            BindCmbLogo();
            if (sel != null)
            {
                CmbLogo.SelectedValue = sel;
            }
        }

        private void CmbUnit_Click(object sender, EventArgs e)
        {
            // Same reload-and-reselect sequence as the brand combo.
            object sel = CmbUnit.SelectedValue;
            BindCmbUnit();
            if (sel != null)
            {
                CmbUnit.SelectedValue = sel;
            }
        }

        private void BtnProductType_Click(object sender, EventArgs e)
        {
            // Opens the type picker modally with this form as owner; since TxtType is read-only,
            // this dialog is the only control on the form for choosing a type.
            StockProductTypeCheck frm = new StockProductTypeCheck();
            frm.Owner = this;
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowDialog();
        }

    }
}
