/*
 * Builds the operating balance query: one row per expense category of the community, with income
 * from paid charges mapped to it, expense entered against it, and their difference.
 */
namespace PropertyMS.Setting
{
    public class OperateBalanceReportItem : ReportViewerItem
    {
        public OperateBalanceReportItem()
        {
            ReportTitle = "运营收支分析";
        }

        protected override string DataSql()
        {
            // ISNULL turns an empty sum into 0, so categories with no activity still show; for
            // example, income 500 and expense 320 give a balance of 180. OutFee_Ord is carried
            // through the inner query only for sorting.
            return "select [支出费用], [收入金额], [支出金额], [收入金额] - [支出金额] as '结余' from (select O.OutFee_Name as '支出费用', O.OutFee_Ord"
                + ", ISNULL((select SUM(X.Fee_Amount) from E_Fee_Accounts_Receivable X inner join E_Fee_Charge_Record B on B.Charge_Record_ID = X.Charge_Record_ID"
                + " inner join E_Operate_ChargeOut L on L.Charging_Item_ID = X.Charging_Item_ID where L.OutFee_ID = O.OutFee_ID and X.Receive_Fee_Status = 1 and X.Receive_Fee_Void = 0"
                + " and B.Charge_Record_Status = 0 and B.Charge_Record_Date >= @SDate and B.Charge_Record_Date <= @EDate), 0) as '收入金额'"
                + ", ISNULL((select SUM(E.OperateFee_Amount) from E_Operate_Fee E where E.OutFee_ID = O.OutFee_ID and E.OperateFee_PayDate >= @SDate and E.OperateFee_PayDate <= @EDate), 0) as '支出金额'"
                + " from E_Operate_OutFee O where O.Community_ID = @CID) T order by OutFee_Ord";
        }
    }
}
