/*
 * Supplies the settlement-detail query that ReportViewerItem runs, under the same title as its
 * shell.
 */
namespace PropertyMS.Setting
{
    public class BillItemReportItem : ReportViewerItem
    {
        public BillItemReportItem()
        {
            ReportTitle = "结算明细查询";
        }

        protected override string DataSql()
        {
            // RoomCols, PaidFrom, ItemFilter() and ReceiptFilter() are spliced in verbatim.
            // PaidFrom must supply the from clause that defines aliases B and X. Style 23 cuts the
            // date to yyyy-mm-dd.
            return "select B.Charge_Record_No as '收据编号', CONVERT(varchar(10), B.Charge_Record_Date, 23) as '收费日期', " + RoomCols + ", X.Charging_Item_Name as '收费项目', X.Account_Month as '账务月份'"
                + ", X.Fee_Receivable as '应收金额', X.Fee_LateAmount as '滞纳金', X.Fee_Discount as '优惠金额', X.Fee_Amount as '结算金额', B.Charge_Record_User as '收款员'"
                + PaidFrom + ItemFilter() + ReceiptFilter() + " order by B.Charge_Record_Date, B.Charge_Record_No";
        }
    }
}
