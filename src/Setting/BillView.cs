/*
 * Builds and shows a printable fee bill for one room, with a QR code for online payment. On load,
 * the fields the report needs are filled first: owner or tenant name, room code, community name
 * and company name. The caller must set RoomID and ItemID before the form loads. GetData then
 * queries the receivable rows named in ItemID, optionally merges consecutive periodic rows via
 * MergeDetail, and stores the result in ListDT. GetReport passes ReportInitialize and
 * ReportList_FetchRecord to the report as callbacks, and they read those fields and ListDT. Last,
 * one time-based tag is put into the QR link and written onto the same receivable rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;
using System.Data;
using grproLib;
using AxgrproLib;
using AxgrdesLib;
using ThoughtWorks.QRCode.Codec;
using System.Configuration;
namespace PropertyMS.Setting
{
	public partial class BillView : System.Windows.Forms.Form
	{
        /// <summary>
        /// Shared query buffer: GetData builds its statement here, and GetParkFeeBool later
        /// overwrites it once per row during merging, after GetData's query has already run.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Inserted as a bare literal after "Room_ID =" in GetOwnerRent, so it must hold the room's
        /// numeric ID as text before Load runs.
        /// </summary>
        public string RoomID = "";
        /// <summary>
        /// Rows printed by the report; set only by GetData or MergeDetail, and read by the
        /// ReportList_FetchRecord callback.
        /// </summary>
        private DataTable ListDT;
        private string CommunityName = "";
        private string RegCompanyName = "";
        private string RoomCode = "";
        private string OwnerName = "";
        /// <summary>
        /// One report object serves the whole form; it is set up through GetReport, filled by the
        /// callbacks, and printed by BtnPrinte_Click.
        /// </summary>
        private grproLib.GridppReport Report = new grproLib.GridppReportClass();
        private System.Windows.Forms.Button BtnPrinte;
        private System.Windows.Forms.Button btnclose;
        private AxgrproLib.AxGRDisplayViewer axGRDisplayViewer1;
        private System.Windows.Forms.PictureBox PicCode;
        private System.Windows.Forms.CheckBox CmbRentName;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Placed directly after "in" in both GetData and SetFeeTag, so it must be a parenthesised
        /// ID list such as "(12,15)".
        /// </summary>
        public string ItemID = "";

        public BillView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: every field and ListDT that the report callbacks read is filled
        /// before GetReport. The tag is computed once, so the QR link and the database update carry
        /// the same value.
        /// </summary>
        private void UserInfoAddEdit_Load(object sender, EventArgs e)
        {
            GetRentStatus();
            GetOwnerRent();
            GetParameter_Community();
            GetParameter_Company();
            GetData();
            GetReport();
            string FeeTag ="";
            // ToFileTime returns a long count of 100-nanosecond ticks, so the tag is a string of
            // decimal digits that differs on each load.
            FeeTag = System.DateTime.Now.ToFileTime().ToString();
            SetImgCode(FeeTag);
            SetFeeTag(FeeTag);
        }

        /// <summary>
        /// Copies the "RentNameFirst" setting into the hidden checkbox: only "1" checks it. If the
        /// entry is missing, it is created with "2", which GetOwnerRent also treats as owner-first.
        /// </summary>
        private void GetRentStatus()
        {
            //常规配置文件检测
            if (System.Configuration.ConfigurationManager.ConnectionStrings["RentNameFirst"] != null)
            {
                if (System.Configuration.ConfigurationManager.ConnectionStrings["RentNameFirst"].ConnectionString == "1")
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
                //修改处理
                SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "2");
            }
        }

        /// <summary>
        /// 获取打印模板
        /// </summary>
        private void ReportList_FetchRecord()
        {
            // Called back by the report when it needs its rows; it hands the whole of ListDT to
            // the report.
            DataTable Report_DT = this.ListDT;

            GridReportHelper.FillRecordToReport(Report, Report_DT);
        }

        /// <summary>
        /// 生成报表：载入模板，挂接初始化和取数事件，交给显示控件
        /// </summary>
        private void GetReport()
        {
            // The template file "BillView.grf" is loaded here; both callbacks depend on the fields
            // set earlier in the Load handler.
            GridReportHelper.Show(Report, axGRDisplayViewer1, "BillView.grf", ReportInitialize, ReportList_FetchRecord);
        }
        /// <summary>
        ///加载报表模板
        /// </summary>
        private void ReportInitialize()
        {
            //参数设置  
            Report.ParameterByName("小区名称").AsString = this.CommunityName;
            // These names must match the parameters defined in the template; the values come from
            // GetOwnerRent, GetParameter_Community and GetParameter_Company.
            Report.ParameterByName("物业公司").AsString = this.RegCompanyName;
            Report.ParameterByName("房间编号").AsString = this.RoomCode;
            Report.ParameterByName("业主姓名").AsString = this.OwnerName;
            //二维码显示设置
            Report.ControlByName("PictureBox2").Visible = false;
        }

        /// <summary>
        ///获取打印数据
        /// </summary>
        private void GetData()
        {
            // Selects the receivables whose IDs are in ItemID and left-joins the charge record,
            // two payment-method lookups (TC for method 1, TD for method 2), charging item to
            // type, and room to unit to floor to community. The left joins keep every receivable
            // even when a linked row is missing; such columns then come back null.
            sqlstr = "";
            // 费用周期 joins the start and end dates, each formatted with style 111 as year/month/day
            // text, with a hyphen between them.
            sqlstr += "select TA.Charging_Item_Name '收费项目',CONVERT(varchar(100), Account_SDate, 111) + '-' + CONVERT(varchar(100), Account_EDate, 111) as '费用周期'";
            sqlstr += ",Start_Reading '起码',This_Reading '止码',Meter_Amount '用量',Charging_Item_Price '单价',Fee_Receivable '应收金额',Fee_Rate / 100 '折扣',Fee_Discount '优惠',Fee_Amount '结算金额'";
            sqlstr += ",Community_Name '收据标题',Floor_Name '楼座',Unit_Name '单元',Room_Code '房间',Room_Owner '业主',Building_Area '建筑面积',Tel '业主电话'";
            sqlstr += ",Charge_Record_No '单据编号',TC.ReceiveMoney_Name '收款方式1',Charge_Record1_Money '收款金额1',TD.ReceiveMoney_Name '收款方式2',Charge_Record2_Money '收款金额2'";
            sqlstr += ",Charge_Record_Balance '余额抵扣',Charge_Record_OutMoney '收款结余',Charge_Record_User '收款人',Charge_Record_Date '收款日期',Community_Tel '服务电话',Charge_Record_Mark '备注'";
            // Fee_Discount is selected twice. MergeDetail adds up 优惠 across merged rows but
            // compares 初始优惠, so 初始优惠 keeps each row's own value as a match key.
            sqlstr += ",CONVERT(varchar(100), Account_SDate, 111) '周期开始日期',CONVERT(varchar(100), Account_EDate, 111) '周期截止日期',Charging_Type_Name '费用类型',Fee_Discount '初始优惠',Fee_LateAmount '滞纳金',Parking_Item_ID";
            // Status 1 prints as '已作废'; any other value, null included, prints a single space.
            sqlstr += ",case Charge_Record_Status when 1 then '已作废' else ' ' end as '单据状态'";
            sqlstr += " from(";
            sqlstr += "select Accounts_Receivable_ID, Room_ID, Charging_Item_Name, Account_SDate, Account_EDate, Start_Reading, This_Reading, Meter_Amount";
            sqlstr += ", Charging_Item_Price, Fee_Receivable, Fee_Rate, Fee_Discount, Fee_Amount, Fee_LateAmount, Parking_Item_ID, Charge_Record_ID, Charging_Item_ID";
            sqlstr += " from E_Fee_Accounts_Receivable";
            sqlstr += " where Accounts_Receivable_ID in " + ItemID;
            sqlstr += ") as TA left join (";
            sqlstr += "select Charge_Record_ID, Charge_Record_Date, Charge_Record1_Money, Charge_Record2_Money, Charge_Record_Balance, Charge_Record_No, Charge_Record_Mark";
            sqlstr += ", ReceiveMoney1_ID, ReceiveMoney2_ID, Charge_Record_OutMoney, Charge_Record_Status, Charge_Record_User";
            sqlstr += " from E_Fee_Charge_Record";
            sqlstr += ") as TB on TA.Charge_Record_ID = TB.Charge_Record_ID left join(";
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
            sqlstr += " order by Accounts_Receivable_ID Asc";

            // This raw result is either merged or used as-is, depending on the "MergeDetail"
            // setting below.
            DataTable Report_DT2 = SQLHelper.GetDatatable(sqlstr);


            //常规配置文件检测 MergeDetail
            if (System.Configuration.ConfigurationManager.ConnectionStrings["MergeDetail"] != null)
            {
                //合并账单单据操作
                //配置文件合并显示判断
                if (System.Configuration.ConfigurationManager.ConnectionStrings["MergeDetail"].ConnectionString == "Yes")
                {
                    // Only the exact value "Yes" merges; any other value prints one line per
                    // receivable. A missing entry is created as "Yes", and merging happens on that
                    // run too.
                    MergeDetail(Report_DT2);
                }
                else
                {
                    this.ListDT = Report_DT2;
                }
            }
            else
            {
                //创建该配置
                SQLHelper.UpdateConnectionStringsConfig("MergeDetail", "Yes");
                //开启该功能
                MergeDetail(Report_DT2);
            }
        }

        /// <summary>
        /// Sorts by 费用类型, then 收费项目, then 周期截止日期. Each row is then either appended to DtSec or
        /// folded into an earlier DtSec row whose period touches its own. Folding extends the
        /// period and adds 应收金额, 优惠, 结算金额 and 滞纳金. Other columns such as 起码, 止码, 用量 and 单价 keep the
        /// first row's values.
        /// </summary>
        private void MergeDetail(DataTable DtDT)
        {
            DataView dv;
            dv = DtDT.DefaultView;
            dv.Sort = "费用类型 Asc,收费项目 Asc,周期截止日期 Asc";
            // ToTable gives a new table in the sorted order, and the loop walks that copy rather
            // than the table it was passed.
            DtDT = dv.ToTable();

            //建立合并账单变量
            DataTable DtSec = new DataTable();
            // Clone copies only the columns, so DtSec starts empty with the same schema and
            // ImportRow can copy rows into it.
            DtSec = DtDT.Clone();
            //DtSec 用于接收DtDT的归类结果
            if (DtDT.Rows.Count > 0)
            {
                for (int i = 0; i < DtDT.Rows.Count; i++)
                {
                    // True only when the item's Charging_ParkFeeType is "2"; each row costs one
                    // database query.
                    bool ParkFee = false;
                    //检查类型 收费项目,周期费用,计费面积(两两进行比较)以确定周期合并
                    ParkFee = GetParkFeeBool(DtDT.Rows[i]["收费项目"].ToString(), DtDT.Rows[i]["Parking_Item_ID"].ToString());
                    // Rows that are neither 周期费用 nor such a parking fee are always appended
                    // unmerged.
                    if (DtDT.Rows[i]["费用类型"].ToString() != "周期费用" && !ParkFee)//非周期费用不进行循环归集
                    {
                        DtSec.ImportRow(DtDT.Rows[i]);
                    }
                    else
                    {
                        // An empty DtSec means there is nothing to merge with, so the first
                        // periodic row is always stored as-is.
                        if (DtSec.Rows.Count > 0)
                        {
                            int RowCount = DtSec.Rows.Count;
                            int MatchingLine = -1;
                            //存储保留当前相同项目
                            //行存在内容后的逻辑操作
                            DateTime DateMinlin = DateTime.Now;
                            DateTime DateMaxlin = DateTime.Now;
                            // Checks every stored row. If more than one fits, the last one found
                            // wins, because MatchingLine and the dates are overwritten on each
                            // hit.
                            for (int j = 0; j < RowCount; j++)
                            {
                                //判断是否为周期费用或者停车费
                                if (DtSec.Rows[j]["费用类型"].ToString() == "周期费用" || DtSec.Rows[j]["Parking_Item_ID"].ToString() != "")
                                {
                                    //用于匹配的数据集合
                                    string DData1 = DtSec.Rows[j]["收费项目"].ToString();
                                    string DData2 = DtSec.Rows[j]["折扣"].ToString();
                                    string DData3 = DtSec.Rows[j]["初始优惠"].ToString();
                                    // The date columns are parsed from their text with the current
                                    // culture; rows whose dates cannot be parsed make
                                    // Convert.ToDateTime throw.
                                    DateTime DData4 = Convert.ToDateTime(DtSec.Rows[j]["周期开始日期"].ToString());
                                    DateTime DData5 = Convert.ToDateTime(DtSec.Rows[j]["周期截止日期"].ToString());
                                    string DData6 = DtSec.Rows[j]["费用类型"].ToString();
                                    string DData7 = DtSec.Rows[j]["Parking_Item_ID"].ToString();
                                    string DData8 = DtSec.Rows[j]["单价"].ToString();

                                    //用于匹配的数据集合
                                    string DData9 = DtDT.Rows[i]["收费项目"].ToString();
                                    string DData10 = DtDT.Rows[i]["折扣"].ToString();
                                    string DData11 = DtDT.Rows[i]["初始优惠"].ToString();
                                    DateTime DData12 = Convert.ToDateTime(DtDT.Rows[i]["周期开始日期"].ToString());
                                    DateTime DData13 = Convert.ToDateTime(DtDT.Rows[i]["周期截止日期"].ToString());
                                    string DData14 = DtDT.Rows[i]["费用类型"].ToString();
                                    string DData15 = DtDT.Rows[i]["Parking_Item_ID"].ToString();
                                    string DData16 = DtDT.Rows[i]["单价"].ToString();


                                    // Six values must be equal as text: item, discount, initial
                                    // discount, type, parking ID and price. The dates are then
                                    // checked separately for adjacency.
                                    if (DData1 == DData9 && DData2 == DData10 && DData3 == DData11 && DData6 == DData14 && DData7 == DData15 && DData8 == DData16)//收费项目,周期费用,计费面积 完全相同的合并
                                    {
                                        //如果开始日期等于截止日期的情况下进行合并 类似10-11 && 12-13的情况
                                        if (DData4 == DData13.AddDays(1))
                                        {
                                            // The stored row starts the day after the current row
                                            // ends. For example, stored days 11–20 and current
                                            // days 1–10 give a merged range of 1–20 (current
                                            // start, stored end).
                                            MatchingLine = j;
                                            DateMinlin = DData12;
                                            DateMaxlin = DData5;
                                        }
                                        else if (DData5.AddDays(1) == DData12)
                                        {
                                            // The stored row ends the day before the current row
                                            // starts. For example, stored days 1–10 and current
                                            // days 11–20 give 1–20. Since rows are sorted by end
                                            // date, this is the usual case. Overlapping or gapped
                                            // periods match neither case and stay separate.
                                            MatchingLine = j;
                                            DateMinlin = DData4;
                                            DateMaxlin = DData13;
                                        }
                                        else
                                        {
                                        }
                                    }
                                    else
                                    {

                                    }

                                }
                                else
                                {
                                }
                            }

                            //接收循环判断的最终结果 若为-1则证明不需要合并 直接加入
                            //进行合并操作
                            if (MatchingLine != -1)
                            {
                                //合并费用周期
                                DtSec.Rows[MatchingLine]["费用周期"] = DateMinlin.ToShortDateString() + "-" + DateMaxlin.ToShortDateString();
                                //合并应收金额
                                DtSec.Rows[MatchingLine]["应收金额"] = Convert.ToDecimal(DtSec.Rows[MatchingLine]["应收金额"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["应收金额"].ToString());
                                //合并开始时间
                                DtSec.Rows[MatchingLine]["周期开始日期"] = DateMinlin;
                                //合并结束时间
                                DtSec.Rows[MatchingLine]["周期截止日期"] = DateMaxlin;
                                //合并优惠金额
                                DtSec.Rows[MatchingLine]["优惠"] = Convert.ToDecimal(DtSec.Rows[MatchingLine]["优惠"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["优惠"].ToString());
                                //合并结算金额
                                DtSec.Rows[MatchingLine]["结算金额"] = Convert.ToDecimal(DtSec.Rows[MatchingLine]["结算金额"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["结算金额"].ToString());
                                //合并滞纳金
                                DtSec.Rows[MatchingLine]["滞纳金"] = Convert.ToDecimal(DtSec.Rows[MatchingLine]["滞纳金"].ToString()) + Convert.ToDecimal(DtDT.Rows[i]["滞纳金"].ToString());
                            }
                            else//不相同则进行存储
                            {
                                // No adjacent match was found, so the row becomes a new line. When
                                // a match was found, the block above rewrote 费用周期 with
                                // ToShortDateString, which follows the current culture rather than
                                // the query's style-111 text.
                                DtSec.ImportRow(DtDT.Rows[i]);
                            }
                        }
                        else//为第一行则默认存储
                        {
                            DtSec.ImportRow(DtDT.Rows[i]);
                        }
                    }
                }
            }
            // Empty input leaves an empty table with the full column set, so the report still gets
            // its schema.
            this.ListDT = DtSec;
        }

        /// <summary>
        /// The parameter ItemID hides the field of the same name inside this method. For parking
        /// rows, the text from the first "(" on is cut off, so "Parking(A12)" becomes "Parking". A
        /// "(" at position 0 is left in place because the test is &gt; 0.
        /// </summary>
        private bool GetParkFeeBool(string ItemName, string ItemID)
        {
            //ItemName为包括车位编号的收费项目 
            if (ItemID != "")
            {
                if (ItemName.IndexOf("(") > 0)
                {
                    ItemName = ItemName.Substring(0, ItemName.IndexOf("("));
                }
            }

            // Single quotes in the name are doubled so they stay inside the string literal; the
            // lookup is limited to the current community.
            sqlstr = "select Charging_ParkFeeType from E_Basic_Charging_Item where Charging_Item_Name='" + ItemName.Replace("'", "''") + "' and Community_ID=" + Main.CommunityID;
            DataTable PfDt = SQLHelper.GetDatatable(sqlstr);
            // No matching item counts as not a parking fee; only the value "2" counts as one.
            if (PfDt.Rows.Count>0)
            {
                if (PfDt.Rows[0]["Charging_ParkFeeType"].ToString() == "2")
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
        /// Left-joins the room to its rent records and keeps the row with the highest
        /// Usual_Rent_ID. A room with no rent record still returns one row, with a null Rent_Name
        /// that ToString turns into "".
        /// </summary>
        private void GetOwnerRent()
        {
            string sqlstr = "";
            sqlstr += "select top 1 Room_Code,Room_Owner,Usual_Rent_ID,Rent_Name";
            sqlstr += " from(";
            sqlstr += "select Room_ID, Room_Code, Room_Owner";
            sqlstr += " from E_Basic_Info_Room";
            sqlstr += " where Room_ID = " + RoomID;
            sqlstr += ") as TA left join (";
            sqlstr += "select Room_ID, Usual_Rent_ID, Rent_Name";
            sqlstr += " from U_Basic_Rent_Record";
            sqlstr += ") as TB on TA.Room_ID = TB.Room_ID";
            sqlstr += " order by Usual_Rent_ID Desc";
            DataTable Report_DT= SQLHelper.GetDatatable(sqlstr);
            if (Report_DT.Rows.Count > 0)
            {
                RoomCode = Report_DT.Rows[0]["Room_Code"].ToString();

                // With "1", a non-empty tenant name is shown in place of the owner's. Any other
                // value shows the owner. A missing entry shows the owner and creates the entry as
                // "2".
                if (System.Configuration.ConfigurationManager.ConnectionStrings["RentNameFirst"] != null)
                {
                    if (System.Configuration.ConfigurationManager.ConnectionStrings["RentNameFirst"].ConnectionString == "1")
                    {
                        if (Report_DT.Rows[0]["Rent_Name"].ToString() != "")
                        {
                            OwnerName = Report_DT.Rows[0]["Rent_Name"].ToString();
                        }
                        else
                        {
                            OwnerName = Report_DT.Rows[0]["Room_Owner"].ToString();
                        }
                    }
                    else
                    {
                        OwnerName = Report_DT.Rows[0]["Room_Owner"].ToString();
                    }
                }
                else
                {
                    OwnerName = Report_DT.Rows[0]["Room_Owner"].ToString();
                    SQLHelper.UpdateConnectionStringsConfig("RentNameFirst", "2");
                }
            }
        }

        private void GetParameter_Community()
        {
            // Fills only CommunityName for the report; if no community row exists it stays "".
            string sqlstr = "";
            sqlstr += "select Community_Name, Community_Tel from E_Basic_Info_Community";
            sqlstr += " where Community_ID = " + Main.CommunityID;
            DataTable Report_DT2 = SQLHelper.GetDatatable(sqlstr);
            if (Report_DT2.Rows.Count > 0)
            {
                CommunityName = Report_DT2.Rows[0]["Community_Name"].ToString();
            }

        }

        private void GetParameter_Company()
        {
            string sqlstr = "";
            // Takes the company from the Sys_Basic_Reg row with the highest Reg_ID.
            sqlstr += "select top 1 Reg_Company from Sys_Basic_Reg order by Reg_ID Desc";
            DataTable Report_DT2 = SQLHelper.GetDatatable(sqlstr);
            if (Report_DT2.Rows.Count > 0)
            {
                RegCompanyName = Report_DT2.Rows[0]["Reg_Company"].ToString();
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            //日志记录
            InitForm.AddLog("预览账单", "关闭");
            // The close is logged before the form closes.
            this.Close();
        }

        private void CmbRentName_Click(object sender, EventArgs e)
        {
            // Stores "1" or "2" for the next time the form opens; OwnerName for the current bill
            // was already read during Load.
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
            //日志记录
            InitForm.AddLog("预览账单", "打印");
            // The print is logged before printing.
            Report.Print(true);
        }

        private void BtnDisplay_Click(object sender, EventArgs e)
        {
            //日志记录
            InitForm.AddLog("预览账单", "打印预览");
            Report.PrintPreview(true);
        }

        //获取在线付款配置
        private DataTable GetWeChatDT()
        {
            // Returns every setting column for the current community; SetImgCode reads only
            // Setting_Url from the first row.
            string SQLStr ="";
            SQLStr = "select * from Wechat_Setting where Community_ID=" + Main.CommunityID;

            DataTable wechatDT = SQLHelper.GetDatatable(SQLStr);
            return wechatDT;
        }

        private void SetFeeTag(string FeeTag)
        {
            string SQLStr = "";
            // Writes the same tag that went into the QR link onto each selected receivable of the
            // current community. This runs even when no QR code could be built.
            SQLStr = "update E_Fee_Accounts_Receivable set Wechat_OrderID='"+FeeTag+"' where Accounts_Receivable_ID in " + ItemID + " and Community_ID=" + Main.CommunityID ?? "";
            SQLHelper.Getcmd(SQLStr);

        }

        //生成二维码
        private void SetImgCode(string FeeTag)
        {
            // The link is Setting_Url plus "/Charge/ChargeSelect.aspx", with the community ID and
            // FeeTag as query values. With no settings row or an empty URL, a warning is shown and
            // PicCode stays blank.
            string QrCodeStr="";
            DataTable WCDT = GetWeChatDT();
            if (WCDT.Rows.Count>0)
            {
                if (WCDT.Rows[0]["Setting_Url"].ToString()!="")
                {
                    QrCodeStr = WCDT.Rows[0]["Setting_Url"].ToString() + "/Charge/ChargeSelect.aspx?CID=" + Main.CommunityID + "&FeeTag=" + FeeTag;
                    // Passed to QrCodeBitmap as the encoder's scale and version.
                    int size = 4;
                    int version = 0;
                    string link = QrCodeStr;
                    Image img = QrCodeBitmap(link, size, version);
                    PicCode.Image = img;
                }
                else
                {
                    MessageBox.Show("未配置微信参数，无法生成二维码", "消息提示",MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                }
            }
            else
            {
                MessageBox.Show("未获取到微信配置参数，无法生成二维码", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
            }
        }
        
        //生成二维码
        private Image QrCodeBitmap(string link, int size, int version)
        {
            // Encodes the whole link in byte mode with error-correction level M and scales each
            // module by size pixels.
            QRCodeEncoder qrEncoder = new QRCodeEncoder();
            qrEncoder.QRCodeEncodeMode = QRCodeEncoder.ENCODE_MODE.BYTE;
            qrEncoder.QRCodeScale = size;
            qrEncoder.QRCodeVersion = version;
            qrEncoder.QRCodeErrorCorrect = QRCodeEncoder.ERROR_CORRECTION.M;
            Image image;
            image = qrEncoder.Encode(link);
            return image;
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // Frees the designer's component container on explicit disposal, then lets the base
            // form release the controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyMS.Setting.BillView));
            this.axGRDisplayViewer1 = new AxgrproLib.AxGRDisplayViewer();
            this.BtnPrinte = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.PicCode = new System.Windows.Forms.PictureBox();
            this.CmbRentName = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCode)).BeginInit();
            this.SuspendLayout();
            // 
            // axGRDisplayViewer1
            // 
            this.axGRDisplayViewer1.Enabled = true;
            this.axGRDisplayViewer1.Location = new System.Drawing.Point(10, 135);
            this.axGRDisplayViewer1.Name = "axGRDisplayViewer1";
            this.axGRDisplayViewer1.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axGRDisplayViewer1.OcxState")));
            this.axGRDisplayViewer1.Size = new System.Drawing.Size(864, 380);
            this.axGRDisplayViewer1.TabIndex = 5;
            // 
            // BtnPrinte
            // 
            this.BtnPrinte.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPrinte.Image = global::PropertyMS.Properties.Resources.按钮打印;
            this.BtnPrinte.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrinte.Location = new System.Drawing.Point(685, 538);
            this.BtnPrinte.Name = "BtnPrinte";
            this.BtnPrinte.Size = new System.Drawing.Size(65, 27);
            this.BtnPrinte.TabIndex = 3;
            this.BtnPrinte.Text = "打印";
            this.BtnPrinte.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.BtnPrinte.UseVisualStyleBackColor = true;
            this.BtnPrinte.Click += new System.EventHandler(this.BtnPrinte_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(774, 538);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // PicCode
            // 
            this.PicCode.Location = new System.Drawing.Point(669, 10);
            this.PicCode.Name = "PicCode";
            this.PicCode.Size = new System.Drawing.Size(170, 170);
            this.PicCode.TabIndex = 8;
            this.PicCode.TabStop = false;
            // 
            // CmbRentName
            // 
            this.CmbRentName.AutoSize = true;
            this.CmbRentName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CmbRentName.Location = new System.Drawing.Point(542, 541);
            this.CmbRentName.Name = "CmbRentName";
            this.CmbRentName.Size = new System.Drawing.Size(123, 21);
            this.CmbRentName.TabIndex = 7;
            this.CmbRentName.Text = "租客姓名优先显示";
            this.CmbRentName.UseVisualStyleBackColor = true;
            this.CmbRentName.Visible = false;
            this.CmbRentName.Click += new System.EventHandler(this.CmbRentName_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBox1.Location = new System.Drawing.Point(420, 9);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(241, 69);
            this.textBox1.TabIndex = 9;
            this.textBox1.Text = "使用微信扫描右侧二维码可进行在线支付";
            // 
            // BillView
            // 
            this.AcceptButton = this.BtnPrinte;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(884, 578);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.PicCode);
            this.Controls.Add(this.CmbRentName);
            this.Controls.Add(this.axGRDisplayViewer1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.BtnPrinte);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BillView";
            this.Text = "查看单据";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDisplayViewer1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
