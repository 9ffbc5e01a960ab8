/*
 * Shows a printable receipt for one charge record. On load it reads the room, owner or tenant
 * name, community name and property company into fields, and builds the receipt's detail table in
 * ListDT. It then hands the report to the viewer, which calls back ReportInitialize for header
 * parameters and ReportList_FetchRecord for rows, so all data must be loaded first. Cycle-fee and
 * parking-fee lines can be merged into one line per item when their periods adjoin. Print and
 * preview both raise the record's print counter before output.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Data;
using grproLib;
using System.Configuration;
using PropertyMS.Properties;

namespace PropertyMS.Setting
{
    public partial class Bill : Form
    {
        public Bill()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shared query buffer reused by GetData, GetParkFeeBool and AddPrintNum; GetParkFeeBool
        /// overwrites it during merging, which is harmless only because GetData has already run its
        /// query by then.
        /// </summary>
        string sqlstr = "";
        /// <summary>
        /// Spliced directly into SQL as a number, so it must be set to a valid record ID before the
        /// form loads.
        /// </summary>
        public string EditID = "";//当前选中交易记录ID

        /// <summary>
        /// In the shown code only "Seal" changes the output, by showing the stamp picture.
        /// </summary>
        public string SeeType = "";//类型：Null、Stop、Seal,查看类型为staff的都是null

        string CommunityName = "";//小区名称
        string RegCompanyName = "";//物业公司名称
        string RoomCode = "";//房间编号
        string OwnerName = "";//业主姓名
        string BillCode = "";//单据编号
        /// <summary>
        /// One report object per form, used for display, printing and preview.
        /// </summary>
        GridppReport Report = new GridppReportClass();
        /// <summary>
        /// Filled by GetData or MergeDetail and read by the fetch-record callback; it is still null
        /// until GetData has run.
        /// </summary>
        DataTable ListDT;//收银台数据

        private Button BtnPrinte;
        private Button btnclose;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private Button BtnDisplay;
        private CheckBox CmbRentName;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: every query that fills a report field must run before GetReport, because
        /// ReportInitialize and the fetch callback only read fields already set.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            GetRentStatus();
            GetOwnerRent();
            GetParameter_Community();
            GetParameter_Company();
            GetData();
            GetReport();
        }
        //租客姓名优先显示
        private void GetRentStatus()
        {
            // A missing "RentNameFirst" entry is treated as unchecked and is written back as "2";
            // only "1" turns tenant-first on.
            if (ConfigurationManager.ConnectionStrings["RentNameFirst"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["RentNameFirst"].ConnectionString == "1")
                {
                    CmbRentName.Checked = true;
                }
                else
                {
                    CmbRentName.Checked = false;
                }
            }
            else
            {
                CmbRentName.Checked = false;
                SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "2");
            }
        }
        /// <summary>
        /// 填充报表数据
        /// </summary>
        private void ReportList_FetchRecord()//FetchRecord事件中返回给Data字段以相应的数据
        {
            // Passes the prepared table, merged or not, to the report for its detail rows.
            DataTable DT = ListDT;
            GridReportHelper.FillRecordToReport(Report, DT);
        }
        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // Must stay last in the load sequence, since the callbacks it registers read
            // CommunityName, OwnerName, RoomCode and ListDT.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "Bill.grf", ReportInitialize, ReportList_FetchRecord);
        }
        /// <summary>
        /// 初始化报表
        /// </summary>
        private void ReportInitialize()
        {
            // These four values come from GetParameter_Community, GetParameter_Company and
            // GetOwnerRent; any that found no row stays an empty string.
            Report.ParameterByName("小区名称").AsString = CommunityName;//参数：小区名称
            Report.ParameterByName("物业公司").AsString = RegCompanyName;//参数：物业公司
            Report.ParameterByName("房间编号").AsString = RoomCode;//参数：房间编号
            Report.ParameterByName("业主姓名").AsString = OwnerName;//参数：业主姓名

            // The stamp stays at the template's default visibility for every other SeeType.
            if (SeeType == "Seal")
            {
                Report.ControlByName("PictureBox2").Visible = true;//印章
            }
        }
        /// <summary>
        /// 获取收银记录信息
        /// </summary>
        private void GetData()
        {
            //筛选当前交易记录ID的所有收费明细记录
            sqlstr = "";
            // Style 111 gives yyyy/mm/dd dates, so the period reads start-end with slashes inside
            // each date.
            sqlstr += "select TA.Charging_Item_Name '收费项目',CONVERT(varchar(100), Account_SDate, 111) + '-' + CONVERT(varchar(100), Account_EDate, 111) as '费用周期'";//收费项目+费用周期
            // Fee_Rate is stored as a percentage, so 95 becomes 0.95 here.
            sqlstr += ",Start_Reading '起码',This_Reading '止码',Meter_Amount '用量',Charging_Item_Price '单价',Fee_Receivable '应收金额',Fee_Rate / 100 '折扣',Fee_Discount '优惠',Fee_Amount '结算金额'";//详细金额
            sqlstr += ",Community_Name '收据标题',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Room_Owner '业主',Building_Area '建筑面积',Tel '业主电话'";//基本属性
            sqlstr += ",Charge_Record_No '单据编号',TC.ReceiveMoney_Name '收款方式1',Charge_Record1_Money '收款金额1',TD.ReceiveMoney_Name '收款方式2',Charge_Record2_Money '收款金额2'";//交款方式
            sqlstr += ",Charge_Record_Balance '余额抵扣',Charge_Record_OutMoney '收款结余',Charge_Record_User '收款人',Charge_Record_Date '收款日期',Community_Tel '服务电话',Charge_Record_Mark '备注'";//交易属性
            // Fee_Discount is selected a second time so MergeDetail can sum 优惠 while keeping this
            // unchanged copy as part of the merge match key.
            sqlstr += ",CONVERT(varchar(100), Account_SDate, 111) '周期开始日期',CONVERT(varchar(100), Account_EDate, 111) '周期截止日期',Charging_Type_Name '费用类型',Fee_Discount '初始优惠',Fee_LateAmount '滞纳金',Parking_Item_ID";//合并使用
            // Status 1 marks the whole receipt as voided; any other value prints a blank.
            sqlstr += ",case Charge_Record_Status when 1 then '已作废' else ' ' end as '单据状态'";
            sqlstr += " from(";
            sqlstr += "select Accounts_Receivable_ID, Room_ID, Charging_Item_Name, Account_SDate, Account_EDate, Start_Reading, This_Reading, Meter_Amount";
            sqlstr += ", Charging_Item_Price, Fee_Receivable, Fee_Rate, Fee_Discount, Fee_Amount, Fee_LateAmount, Parking_Item_ID, Charge_Record_ID, Charging_Item_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Charge_Record_ID = " + EditID;
            // Every join is a left join, so a receivable line still appears when its payment
            // method, item, type or room lookup is missing, with those columns null.
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, Charge_Record_Date, Charge_Record1_Money, Charge_Record2_Money, Charge_Record_Balance, Charge_Record_No, Charge_Record_Mark";
            sqlstr += ", ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_OutMoney, Charge_Record_Status, Charge_Record_User";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
            // The same lookup table is joined twice, once for each of the two payment-method IDs.
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TC on TB.ReceiveMoney1_ID = TC.ReceiveMoney_ID left join(";
            sqlstr += "select ReceiveMoney_ID, ReceiveMoney_Name from E_Basic_ReceiveMoney";
            sqlstr += ") as TD on TB.ReceiveMoney2_ID = TD.ReceiveMoney_ID left join(";
            sqlstr += "select Charging_Item_ID, Charging_Type_ID from E_Basic_Charging_Item";
            sqlstr += ") as TE on TA.Charging_Item_ID = TE.Charging_Item_ID left join(";
            sqlstr += "select Charging_Type_ID, Charging_Type_Name from E_Basic_Charging_Type";
            sqlstr += ") as TF on TE.Charging_Type_ID = TF.Charging_Type_ID left join(";
            sqlstr += "select Room_ID, Room_Code, Room_Owner, Unit_ID, Building_Area, Tel from E_Basic_Info_Room";
            sqlstr += ") as TG on TA.Room_ID = TG.Room_ID left join(";
            sqlstr += "select Unit_ID, Unit_Name, Floor_ID from E_Basic_Info_Unit";
            sqlstr += ") as TH on TG.Unit_ID = TH.Unit_ID left join(";
            sqlstr += "select Floor_ID, Floor_Name, Community_ID from E_Basic_Info_Floor";
            sqlstr += ") as TI on TH.Floor_ID = TI.Floor_ID left join(";
            sqlstr += "select Community_ID, Community_Name, Community_Tel from E_Basic_Info_Community";
            sqlstr += ") as TJ on TI.Community_ID = TJ.Community_ID";
            // Keeps lines in entry order for the unmerged path; MergeDetail re-sorts them.
            sqlstr += " order by Accounts_Receivable_ID Asc";
            DataTable DtDT = SQLHelper.GetDatatable(sqlstr);//从数据库中读取得到的值

            // With no rows BillCode stays empty and the report receives an empty table.
            if (DtDT.Rows.Count > 0)
            {
                BillCode = DtDT.Rows[0]["单据编号"].ToString();//单据编号放入BillCode
            }

            // Merging runs unless "MergeDetail" exists and is something other than "Yes".
            if (ConfigurationManager.ConnectionStrings["MergeDetail"] != null)
            {
                if (ConfigurationManager.ConnectionStrings["MergeDetail"].ConnectionString == "Yes")
                {
                    MergeDetail(DtDT);
                }
                else
                {
                    ListDT = DtDT;
                }
            }
            else
            {
                // A missing entry is created as "Yes", so merging is the default.
                SQLHelper.UpdateConnectionStringsConfig("MergeDetail", "Yes");
                MergeDetail(DtDT);
            }
        }
        /// <summary>
        /// 将同类收费子项合并在一行显示，但并没有从数据库清空
        /// </summary>
        private void MergeDetail(DataTable DtDT)
        {
            DataView dv = DtDT.DefaultView;
            // Sorting by type, item, then end date puts same-item periods next to each other so
            // adjacent ones merge in order.
            dv.Sort = "费用类型 Asc,收费项目 Asc,周期截止日期 Asc";
            // ToTable makes a new sorted table; the parameter now points at it rather than the
            // caller's table.
            DtDT = dv.ToTable();
            DataTable DtEntrust = new DataTable();
            // Clone copies only the schema, so DtEntrust starts with no rows.
            DtEntrust = DtDT.Clone();
            if (DtDT.Rows.Count > 0)
            {
                for (int i = 0; i < DtDT.Rows.Count; ++i)
                {
                    bool ParkBool = false;
                    // Runs one database query per detail row to learn whether the item is a
                    // parking-type fee.
                    ParkBool = GetParkFeeBool(DtDT.Rows[i]["收费项目"].ToString(), DtDT.Rows[i]["Parking_Item_ID"].ToString());
                    //周期费用以外和非个性收费的一律直接追加
                    if (DtDT.Rows[i]["费用类型"].ToString() != "周期费用" && ParkBool == false)
                    {
                        // Lines that are neither cycle fees nor parking-type fees are never
                        // merged.
                        DtEntrust.ImportRow(DtDT.Rows[i]);
                        continue;
                    }
                    //如果没有信息则追加
                    if (DtEntrust.Rows.Count <= 0)
                    {
                        DtEntrust.ImportRow(DtDT.Rows[i]);
                    }
                    else
                    {//如果存在则比对		
                        // Captured once, so a row imported later in this pass is not scanned again
                        // for the current row.
                        int rowsCount = DtEntrust.Rows.Count;
                        int FindID = -1;
                        // Placeholder values; they are only used when FindID is set, and then both
                        // are overwritten.
                        DateTime SameSDate = DateTime.Now;
                        DateTime SameEDate = DateTime.Now;
                        for (int k = 0; k < rowsCount; k++)
                        {
                            // Only earlier cycle-fee rows or rows with a parking item ID can
                            // absorb the current row.
                            if (DtEntrust.Rows[k]["费用类型"].ToString() == "周期费用" || DtEntrust.Rows[k]["Parking_Item_ID"].ToString() != "")
                            {
                                string gro_name = DtEntrust.Rows[k]["收费项目"].ToString();
                                string zhek = DtEntrust.Rows[k]["折扣"].ToString();
                                string youh = DtEntrust.Rows[k]["初始优惠"].ToString();
                                // Dates go through their string form; the SQL returns yyyy/mm/dd
                                // strings, and merged rows hold the DateTime assigned below.
                                DateTime sda = Convert.ToDateTime(DtEntrust.Rows[k]["周期开始日期"].ToString());
                                DateTime eda = Convert.ToDateTime(DtEntrust.Rows[k]["周期截止日期"].ToString());
                                string ftype = DtEntrust.Rows[k]["费用类型"].ToString();
                                string Park = DtEntrust.Rows[k]["Parking_Item_ID"].ToString();

                                string gro_name1 = DtDT.Rows[i]["收费项目"].ToString();
                                string zhek1 = DtDT.Rows[i]["折扣"].ToString();
                                string youh1 = DtDT.Rows[i]["初始优惠"].ToString();
                                DateTime sda1 = Convert.ToDateTime(DtDT.Rows[i]["周期开始日期"].ToString());
                                DateTime eda1 = Convert.ToDateTime(DtDT.Rows[i]["周期截止日期"].ToString());
                                string ftype1 = DtDT.Rows[i]["费用类型"].ToString();
                                string Park1 = DtDT.Rows[i]["Parking_Item_ID"].ToString();
                                //将参数相同的相加
                                if (gro_name == gro_name1 && zhek == zhek1 && youh == youh1 && ftype == ftype1 && Park == Park1)
                                {
                                    //时间决定排列位置
                                    if (sda == eda1.AddDays(1))
                                    {
                                        // Incoming row ends the day before this row starts, so the
                                        // merged period runs from the incoming start to this row's
                                        // end. When several rows qualify, the last one scanned
                                        // wins.
                                        FindID = k;
                                        SameSDate = sda1;
                                        SameEDate = eda;
                                    }
                                    else if (eda.AddDays(1) == sda1)
                                    {
                                        // Incoming row starts the day after this row ends: a row
                                        // for the 1st to the 31st plus one from the next 1st to
                                        // the 30th becomes one row spanning both, with amounts
                                        // like 100 and 120 summed to 220.
                                        FindID = k;
                                        SameSDate = sda;
                                        SameEDate = eda1;
                                    }
                                }
                            }
                        }
                        //出现合并项，采用原来临时项目
                        if (FindID != -1)
                        {
                            // ToShortDateString follows the current culture, so merged periods may
                            // be formatted differently from unmerged ones.
                            DtEntrust.Rows[FindID]["费用周期"] = SameSDate.ToShortDateString() + "-" + SameEDate.ToShortDateString();
                            // Readings, usage and unit price are not summed; only receivable,
                            // discount, settled amount and late fee are.
                            DtEntrust.Rows[FindID]["应收金额"] = Convert.ToDecimal(DtEntrust.Rows[FindID]["应收金额"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["应收金额"].ToString());
                            DtEntrust.Rows[FindID]["周期开始日期"] = SameSDate;//新增，否则应收字段按资料内容写的，不一致
                            DtEntrust.Rows[FindID]["周期截止日期"] = SameEDate;//新增，否则应收字段按资料内容写的，不一致
                            // 优惠 becomes a running total while 初始优惠 stays at the first row's
                            // value, so later rows still match on it.
                            DtEntrust.Rows[FindID]["优惠"] = Convert.ToDecimal(DtEntrust.Rows[FindID]["优惠"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["优惠"].ToString());
                            DtEntrust.Rows[FindID]["结算金额"] = Convert.ToDecimal(DtEntrust.Rows[FindID]["结算金额"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["结算金额"].ToString());
                            DtEntrust.Rows[FindID]["滞纳金"] = Convert.ToDecimal(DtEntrust.Rows[FindID]["滞纳金"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["滞纳金"].ToString());
                        }
                        else//不出现合并项，直接追加
                        {
                            // Same item but no adjoining period leaves the row as its own line.
                            DtEntrust.ImportRow(DtDT.Rows[i]);
                        }
                    }
                }
            }
            //将处理后的收银结果赋于全局变量
            ListDT = DtEntrust;
        }
        /// <summary>
        /// 判断费用分摊记录表个性收费项目名称
        /// </summary>
        /// <param name="ItemName">个性收费项目名称</param>
        /// <returns>True个性收费，False非个性收费</returns>
        private bool GetParkFeeBool(string ItemName, string ItemID)
        {
            //此处是首先用名称进子项入库
            if (ItemID != "")
            {
                // When a parking item ID is present, any text from the first "(" onward is removed
                // to recover the base item name; a "(" at position 0 is kept.
                if (ItemName.IndexOf("(") > 0)
                {
                    ItemName = ItemName.Substring(0, ItemName.IndexOf("("));//此处是用名称进子项入库的处理的方式
                }
            }

            // Single quotes are doubled so the name stays a literal, and the lookup is limited to
            // the current community.
            sqlstr = "select Charging_ParkFeeType from E_Basic_Charging_Item where Charging_Item_Name='" + ItemName.Replace("'", "''") + "' and Community_ID=" + Main.CommunityID;
            DataTable dt = SQLHelper.GetDatatable(sqlstr);
            if (dt.Rows.Count > 0)
            {
                // Only the first matching item row is checked, and only type "2" counts as a
                // parking fee; no match means false.
                if (dt.Rows[0]["Charging_ParkFeeType"].ToString() == "2")
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Fills RoomCode and OwnerName from the room linked to the charge record.
        /// </summary>
        private void GetOwnerRent()
        {
            string sql = "";
            sql += "select top 1 Room_Code,Room_Owner,Usual_Rent_ID,Rent_Name";
            sql += " from(";
            sql += "select Room_ID, Room_Code, Room_Owner";
            sql += " from E_Basic_Info_Room";
            sql += " where Room_ID = (";
            sql += "select Room_ID";
            sql += " from E_Fee_Charge_Record";
            // The subquery must return at most one Room_ID, since it is compared with "=".
            sql += " where Charge_Record_ID = " + EditID + ")";
            sql += ") as TA left join (";
            sql += "select Room_ID, Usual_Rent_ID, Rent_Name";
            sql += " from U_Basic_Rent_Record";
            sql += ") as TB on TA.Room_ID = TB.Room_ID";
            // Highest Usual_Rent_ID first, so top 1 picks that tenant record; the left join still
            // returns the room when it has no tenant.
            sql += " order by Usual_Rent_ID Desc";//按房间找租客
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                RoomCode = dt.Rows[0]["Room_Code"].ToString();
                if (ConfigurationManager.ConnectionStrings["RentNameFirst"] != null)
                {
                    if (ConfigurationManager.ConnectionStrings["RentNameFirst"].ConnectionString == "1")
                    {
                        // A room without a tenant yields a null name, which ToString turns into
                        // "", so the owner is shown instead.
                        if (dt.Rows[0]["Rent_Name"].ToString() != "")
                        {
                            OwnerName = dt.Rows[0]["Rent_Name"].ToString();
                        }
                        else
                        {
                            OwnerName = dt.Rows[0]["Room_Owner"].ToString();
                        }
                    }
                    else
                    {
                        OwnerName = dt.Rows[0]["Room_Owner"].ToString();
                    }
                }
                else
                {
                    OwnerName = dt.Rows[0]["Room_Owner"].ToString();
                    SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "2");
                }
            }
        }
        /// <summary>
        /// 获取小区参数
        /// </summary>
        private void GetParameter_Community()
        {
            string sql = "";
            sql += "select Community_Name, Community_Tel from E_Basic_Info_Community";
            // The header uses the community currently selected in Main, not the one found through
            // the record's room.
            sql += " where Community_ID = " + Main.CommunityID;
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                CommunityName = dt.Rows[0]["Community_Name"].ToString();
            }
        }
        /// <summary>
        /// 获取物业公司参数
        /// </summary>
        private void GetParameter_Company()
        {
            string sql = "";
            // Takes the registration row with the highest Reg_ID.
            sql += "select top 1 Reg_Company from Sys_Basic_Reg order by Reg_ID Desc";
            DataTable dt = SQLHelper.GetDatatable(sql);
            if (dt.Rows.Count > 0)
            {
                RegCompanyName = dt.Rows[0]["Reg_Company"].ToString();
            }
        }
        /// <summary>
        /// 增加打印次数
        /// </summary>
        private void AddPrintNum()
        {
            //防止打印或预览说明保存的交易记录未及时更新出问题
            sqlstr = "update E_Fee_Charge_Record set Print_Record=Print_Record+1 where Charge_Record_ID=" + EditID;
            // Runs before Print or PrintPreview, so a preview that is never printed is still
            // counted.
            SQLHelper.Getcmd(sqlstr);
        }
        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("单据", "关闭");
            this.Close();
        }
        //保存选择状态
        private void CmbRentName_Click(object sender, EventArgs e)
        {
            // Only saves the choice; the receipt already on screen keeps its name until a bill is
            // loaded again.
            if (CmbRentName.Checked)
            {
                SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "1");
            }
            else
            {
                SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "2");
            }
        }
        private void BtnPrinte_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("单据", "打印");
            AddPrintNum();
            Report.Print(true);
        }
        private void BtnDisplay_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("单据", "打印预览");
            AddPrintNum();
            Report.PrintPreview(true);
        }

        /// <summary>
        /// Disposes designer components when disposing is true, then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also wires the Load event that starts the data loading sequence and
        /// the button click handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bill));
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrinte = new System.Windows.Forms.Button();
            this.BtnDisplay = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.CmbRentName = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            this.SuspendLayout();
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(20, 20);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(785, 303);
            this.axGRDisplayViewer1.TabIndex = 5;
            // 
            // BtnPrinte
            // 
            this.BtnPrinte.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrinte.Image = global::PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrinte.Location = new System.Drawing.Point(646, 361);
            this.BtnPrinte.Name = "BtnPrinte";
            this.BtnPrinte.Size = new System.Drawing.Size(65, 27);
            this.BtnPrinte.TabIndex = 3;
            this.BtnPrinte.Text = "打印";
            this.BtnPrinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPrinte.UseVisualStyleBackColor = true;
            this.BtnPrinte.Click += new System.EventHandler(this.BtnPrinte_Click);
            // 
            // BtnDisplay
            // 
            this.BtnDisplay.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnDisplay.Image = global::PropertyMS.Properties.Resources.按钮打印预览;
            this.BtnDisplay.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnDisplay.Location = new System.Drawing.Point(20, 361);
            this.BtnDisplay.Name = "BtnDisplay";
            this.BtnDisplay.Size = new System.Drawing.Size(95, 27);
            this.BtnDisplay.TabIndex = 6;
            this.BtnDisplay.Text = "打印预览";
            this.BtnDisplay.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnDisplay.UseVisualStyleBackColor = true;
            this.BtnDisplay.Click += new System.EventHandler(this.BtnDisplay_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(735, 361);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // CmbRentName
            // 
            this.CmbRentName.AutoSize = true;
            this.CmbRentName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbRentName.Location = new System.Drawing.Point(143, 364);
            this.CmbRentName.Name = "CmbRentName";
            this.CmbRentName.Size = new System.Drawing.Size(123, 21);
            this.CmbRentName.TabIndex = 7;
            this.CmbRentName.Text = "租客姓名优先显示";
            this.CmbRentName.UseVisualStyleBackColor = true;
            this.CmbRentName.Click += new System.EventHandler(this.CmbRentName_Click);
            // 
            // Bill
            // 
            this.AcceptButton = this.BtnPrinte;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(825, 412);
            this.Controls.Add(this.CmbRentName);
            this.Controls.Add(this.BtnDisplay);
            this.Controls.Add(this.axGRDisplayViewer1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.BtnPrinte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Bill";
            this.Text = "查看单据";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
