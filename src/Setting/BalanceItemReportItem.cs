/*
 * Lists balance movements for the current community between @SDate and @EDate, oldest first, with
 * the date text from CONVERT style 120 cut to 19 characters. The left join keeps rows that have no
 * matching charge record, such as imported opening balances stored with Charge_Record_ID 0, and
 * leaves their receipt number empty.
 */
namespace PropertyMS.Setting
{
    public class BalanceItemReportItem : ReportViewerItem
    {
        public BalanceItemReportItem()
        {
            ReportTitle = "余额流水查询";
        }

        protected override string DataSql()
        {
            return "select CONVERT(varchar(19), X.Balance_Detail_Date, 120) as '日期', " + RoomCols + ", X.Business_Type as '业务类型', X.Balance_Detail_Amount as '金额', B.Charge_Record_No as '收据编号', X.Balance_Detail_User as '操作员'"
                + " from E_Fee_Balance_Detail X left join E_Fee_Charge_Record B on B.Charge_Record_ID = X.Charge_Record_ID" + RoomJoin
                + " where X.Community_ID = @CID and X.Balance_Detail_Date >= @SDate and X.Balance_Detail_Date <= @EDate"
                + In("U.Floor_ID", FloorID) + Eq("X.Room_ID", RoomID) + In("X.Balance_Detail_User", UserID) + Eq("X.Charge_Record_ID", ChargeRecordID) + " order by X.Balance_Detail_Date";
        }
    }
}
