/*
 * Defines the borrowing detail report: a query page whose NewItem returns the viewer form, and
 * that viewer, which holds the detail SQL. The SQL joins each borrow bill line to its bill, stock,
 * product, unit, brand, approval status and return status.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>借用明细表：查询页，统计结果为 StockBorrowDetailReportItem。</summary>
    public class StockBorrowDetailReport : StockReportPage
    {
        public StockBorrowDetailReport()
        {
            Text = ReportTitle = "借用明细表";
        }

        protected override Form NewItem()
        {
            return new StockBorrowDetailReportItem();
        }
    }

    /// <summary>借用明细表的报表窗体（模板 Report\StockBorrowDetailReportItem.grf）。</summary>
    public class StockBorrowDetailReportItem : StockReportViewer
    {
        public StockBorrowDetailReportItem()
        {
            Text = ReportTitle = "借用明细表";
            // {Community} stays as literal text in this string, so it has to be replaced with a
            // condition before the SQL can run. @StockID = 0 selects every stock, the date range
            // includes both @SDate and @EDate, and lines are ordered by date, bill code and line
            // ID.
            DataSql = "select TB.Borrow_Bill_Code '单据编号',TB.Borrow_Bill_Date '业务日期',TC.Stock_Name '仓库',TB.Borrow_Bill_User '借用人',TB.Borrow_Bill_Tel '联系电话',RS.Stock_ReturnStatus_Name '借用状态',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',TA.Borrow_BillItem_Price '单价',TA.Borrow_BillItem_Amount '数量',TA.Borrow_BillItem_Money '金额',AP.Approval_Status_Name '审核状态',TA.Borrow_BillItem_Mark '备注' from Stock_Borrow_BillItem TA inner join Stock_Borrow_Bill TB on TA.Borrow_Bill_ID=TB.Borrow_Bill_ID left join Stock_Stock TC on TB.Stock_ID=TC.Stock_ID left join Stock_Product TD on TA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID left join Sys_Approval_Status AP on TB.Approval_Status_ID=AP.Approval_Status_ID left join Sys_Stock_ReturnStatus RS on TB.Stock_ReturnStatus_ID=RS.Stock_ReturnStatus_ID where TB.Community_ID{Community} and (@StockID=0 or TB.Stock_ID=@StockID) and TB.Borrow_Bill_Date>=@SDate and TB.Borrow_Bill_Date<=@EDate order by TB.Borrow_Bill_Date Asc,TB.Borrow_Bill_Code Asc,TA.Borrow_BillItem_ID Asc";
        }
    }
}
