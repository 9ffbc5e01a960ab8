/*
 * Query page and report form for the return detail list, one row per returned item line. The page
 * only creates the report form; the form only sets its title and the SQL that StockReportViewer
 * runs with the shared filters.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>归还明细表：查询页，统计结果为 StockReturnDetailReportItem。</summary>
    public class StockReturnDetailReport : StockReportPage
    {
        public StockReturnDetailReport()
        {
            Text = ReportTitle = "归还明细表";
        }

        /// <summary>
        /// The page calls this to get the report form it fills with filters and shows.
        /// </summary>
        protected override Form NewItem()
        {
            return new StockReturnDetailReportItem();
        }
    }

    /// <summary>归还明细表的报表窗体（模板 Report\StockReturnDetailReportItem.grf）。</summary>
    public class StockReturnDetailReportItem : StockReportViewer
    {
        public StockReturnDetailReportItem()
        {
            Text = ReportTitle = "归还明细表";
            // Item lines inner-join their bill, so each row belongs to a bill. The lookup tables
            // use left joins, so a missing stock, product, unit, brand, status or borrow bill
            // leaves that column null instead of dropping the row. Both dates are inclusive. Rows
            // sort by date, then bill code, then item ID, which keeps a bill's lines together.
            DataSql = "select TB.Return_Bill_Code '单据编号',TB.Return_Bill_Date '业务日期',BB.Borrow_Bill_Code '借用单号',TC.Stock_Name '仓库',TB.Return_Bill_User '归还人',TB.Return_Bill_Tel '联系电话',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',TA.Return_BillItem_Price '单价',TA.Return_BillItem_Amount '数量',TA.Return_BillItem_Money '金额',AP.Approval_Status_Name '审核状态',TA.Return_BillItem_Mark '备注' from Stock_Return_BillItem TA inner join Stock_Return_Bill TB on TA.Return_Bill_ID=TB.Return_Bill_ID left join Stock_Stock TC on TB.Stock_ID=TC.Stock_ID left join Stock_Product TD on TA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID left join Sys_Approval_Status AP on TB.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Borrow_Bill BB on TB.Borrow_Bill_ID=BB.Borrow_Bill_ID where TB.Community_ID{Community} and (@StockID=0 or TB.Stock_ID=@StockID) and TB.Return_Bill_Date>=@SDate and TB.Return_Bill_Date<=@EDate order by TB.Return_Bill_Date Asc,TB.Return_Bill_Code Asc,TA.Return_BillItem_ID Asc";
        }
    }
}
