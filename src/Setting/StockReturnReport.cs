/*
 * Query page and report form for the return summary. Return lines in the date range are totalled
 * per stock and product through the shared StockReportViewer pipeline.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>归还汇总表：查询页，统计结果为 StockReturnReportItem。</summary>
    public class StockReturnReport : StockReportPage
    {
        public StockReturnReport()
        {
            Text = ReportTitle = "归还汇总表";
        }

        /// <summary>
        /// Gives the page a fresh summary report form to fill and show.
        /// </summary>
        protected override Form NewItem()
        {
            return new StockReturnReportItem();
        }
    }

    /// <summary>归还汇总表的报表窗体（模板 Report\StockReturnReportItem.grf）。</summary>
    public class StockReturnReportItem : StockReportViewer
    {
        public StockReturnReportItem()
        {
            Text = ReportTitle = "归还汇总表";
            // Rows group by stock name plus product code, name, model, brand and unit. 归还数量 and
            // 归还金额 are sums, while 归还均价 is a plain AVG over lines and is not weighted by quantity.
            // For example, lines priced 10 with quantity 1 and 20 with quantity 9 give 15, not 19.
            DataSql = "select TC.Stock_Name '仓库',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',SUM(TA.Return_BillItem_Amount) '归还数量',AVG(TA.Return_BillItem_Price) '归还均价',SUM(TA.Return_BillItem_Money) '归还金额' from Stock_Return_BillItem TA inner join Stock_Return_Bill TB on TA.Return_Bill_ID=TB.Return_Bill_ID left join Stock_Stock TC on TB.Stock_ID=TC.Stock_ID left join Stock_Product TD on TA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID left join Sys_Approval_Status AP on TB.Approval_Status_ID=AP.Approval_Status_ID where TB.Community_ID{Community} and (@StockID=0 or TB.Stock_ID=@StockID) and TB.Return_Bill_Date>=@SDate and TB.Return_Bill_Date<=@EDate group by TC.Stock_Name,TD.Product_Code,TD.Product_Name,TD.Product_Model,TF.Product_Logo_Name,TE.Product_Unit_Name order by TC.Stock_Name Asc,TD.Product_Code Asc";
        }
    }
}
