/*
 * Stock balance report: StockReport is the query page, and its 统计 creates StockReportItem. That
 * item lists each warehouse/product account with the period's approved inbound and outbound counts
 * and current stock value.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>库存报表：查询页，统计结果为 StockReportItem。</summary>
    public class StockReport : StockReportPage
    {
        public StockReport()
        {
            Text = ReportTitle = "库存报表";
        }

        protected override Form NewItem()
        {
            return new StockReportItem();
        }
    }

    /// <summary>库存报表的报表窗体（模板 Report\StockReportItem.grf）。</summary>
    public class StockReportItem : StockReportViewer
    {
        public StockReportItem()
        {
            Text = ReportTitle = "库存报表";
            // The two subqueries sum only bills with Approval_Status_ID=1 for the same warehouse
            // and product inside the inclusive date range, and ISNULL turns "no bills" into 0.
            // 库存数量 and 平均单价 are current Stock_Account values, not limited by date. 库存金额 rounds
            // Num×Price, for example 12×3.456=41.472 → 41.47. The inner join drops accounts
            // without a warehouse. @StockID=0 lists all warehouses.
            DataSql = "select TC.Stock_Name '仓库',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',(select ISNULL(SUM(I.In_BillItem_Count),0) from Stock_In_BillItem I inner join Stock_In_Bill B on I.In_Bill_ID=B.In_Bill_ID where B.Stock_ID=SA.Stock_ID and I.Product_ID=SA.Product_ID and B.Approval_Status_ID=1 and B.In_Bill_Date>=@SDate and B.In_Bill_Date<=@EDate) '本期入库',(select ISNULL(SUM(I.Out_BillItem_Count),0) from Stock_Out_BillItem I inner join Stock_Out_Bill B on I.Out_Bill_ID=B.Out_Bill_ID where B.Stock_ID=SA.Stock_ID and I.Product_ID=SA.Product_ID and B.Approval_Status_ID=1 and B.Out_Bill_Date>=@SDate and B.Out_Bill_Date<=@EDate) '本期出库',SA.Account_Num '库存数量',SA.Account_Price '平均单价',CONVERT(decimal(19,2),SA.Account_Num*SA.Account_Price) '库存金额' from Stock_Account SA inner join Stock_Stock TC on SA.Stock_ID=TC.Stock_ID left join Stock_Product TD on SA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID where TC.Community_ID{Community} and (@StockID=0 or SA.Stock_ID=@StockID) order by TC.Stock_Name Asc,TD.Product_Code Asc";
        }
    }
}
