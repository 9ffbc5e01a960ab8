/*
 * Defines the inbound detail report: a query page whose NewItem returns the viewer form, and that
 * viewer, which holds the detail SQL. The SQL joins each inbound bill line to its bill, stock,
 * product, unit, brand, approval status, trading partner and inbound type.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>入库明细表：查询页，统计结果为 StockInDetailReportItem。</summary>
    public class StockInDetailReport : StockReportPage
    {
        public StockInDetailReport()
        {
            Text = ReportTitle = "入库明细表";
        }

        protected override Form NewItem()
        {
            return new StockInDetailReportItem();
        }
    }

    /// <summary>入库明细表的报表窗体（模板 Report\StockInDetailReportItem.grf）。</summary>
    public class StockInDetailReportItem : StockReportViewer
    {
        public StockInDetailReportItem()
        {
            Text = ReportTitle = "入库明细表";
            // {Community} is literal text that must be replaced with a condition before the SQL
            // can run. @StockID = 0 selects every stock, both date bounds are inclusive, and lines
            // are ordered by bill date, bill code and line ID.
            DataSql = "select TB.In_Bill_Code '单据编号',TB.In_Bill_Date '业务日期',TC.Stock_Name '仓库',SC.Custom_Name '往来单位',IT.In_Type_Name '入库类型',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',TA.In_BillItem_Price '单价',TA.In_BillItem_Count '数量',TA.In_BillItem_Money '金额',AP.Approval_Status_Name '审核状态',TA.In_BillItem_Mark '备注' from Stock_In_BillItem TA inner join Stock_In_Bill TB on TA.In_Bill_ID=TB.In_Bill_ID left join Stock_Stock TC on TB.Stock_ID=TC.Stock_ID left join Stock_Product TD on TA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID left join Sys_Approval_Status AP on TB.Approval_Status_ID=AP.Approval_Status_ID left join Stock_Custom SC on TB.Custom_ID=SC.Custom_ID left join Stock_In_Type IT on TB.In_Type_ID=IT.In_Type_ID where TB.Community_ID{Community} and (@StockID=0 or TB.Stock_ID=@StockID) and TB.In_Bill_Date>=@SDate and TB.In_Bill_Date<=@EDate order by TB.In_Bill_Date Asc,TB.In_Bill_Code Asc,TA.In_BillItem_ID Asc";
        }
    }
}
