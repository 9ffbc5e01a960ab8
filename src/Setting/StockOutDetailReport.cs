/*
 * Outbound detail report: StockOutDetailReport is the query page whose 统计 creates
 * StockOutDetailReportItem. The item holds one row per outbound bill line, and StockReportViewer
 * runs it and displays it.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>出库明细表：查询页，统计结果为 StockOutDetailReportItem。</summary>
    public class StockOutDetailReport : StockReportPage
    {
        public StockOutDetailReport()
        {
            Text = ReportTitle = "出库明细表";
        }

        protected override Form NewItem()
        {
            return new StockOutDetailReportItem();
        }
    }

    /// <summary>出库明细表的报表窗体（模板 Report\StockOutDetailReportItem.grf）。</summary>
    public class StockOutDetailReportItem : StockReportViewer
    {
        public StockOutDetailReportItem()
        {
            Text = ReportTitle = "出库明细表";
            // Bill lines are inner-joined to their bill, so lines without a bill are dropped,
            // while lookups use left joins. "{Community}" is left for the viewer to complete.
            // @StockID=0 disables the warehouse filter. Both date bounds are inclusive. Sorting by
            // date, bill code, then line ID keeps each bill's lines together in entry order.
            DataSql = "select TB.Out_Bill_Code '单据编号',TB.Out_Bill_Date '业务日期',TC.Stock_Name '仓库',OT.Stock_OutType_Name '出库类型',CM.Community_Name '领用小区',RR.Usual_Repair_Code '报修单号',TB.Out_Bill_Name '领用人',TD.Product_Code '产品编号',TD.Product_Name '产品名称',TD.Product_Model '规格型号',TF.Product_Logo_Name '品牌',TE.Product_Unit_Name '计量单位',TA.Out_BillItem_Price '单价',TA.Out_BillItem_Count '数量',TA.Out_BillItem_Money '金额',AP.Approval_Status_Name '审核状态',TA.Out_BillItem_Mark '备注' from Stock_Out_BillItem TA inner join Stock_Out_Bill TB on TA.Out_Bill_ID=TB.Out_Bill_ID left join Stock_Stock TC on TB.Stock_ID=TC.Stock_ID left join Stock_Product TD on TA.Product_ID=TD.Product_ID left join Stock_Product_Unit TE on TD.Product_Unit_ID=TE.Product_Unit_ID left join Stock_Product_Logo TF on TD.Product_Logo_ID=TF.Product_Logo_ID left join Sys_Approval_Status AP on TB.Approval_Status_ID=AP.Approval_Status_ID left join Sys_Stock_OutType OT on TB.Stock_OutType_ID=OT.Stock_OutType_ID left join E_Basic_Info_Community CM on TB.Out_Bill_Community=CM.Community_ID left join U_Basic_Repair_Record RR on TB.Usual_Repair_ID=RR.Usual_Repair_ID where TB.Community_ID{Community} and (@StockID=0 or TB.Stock_ID=@StockID) and TB.Out_Bill_Date>=@SDate and TB.Out_Bill_Date<=@EDate order by TB.Out_Bill_Date Asc,TB.Out_Bill_Code Asc,TA.Out_BillItem_ID Asc";
        }
    }
}
