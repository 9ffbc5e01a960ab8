/*
 * Builds the deposit analysis query: deposit fees of charging type 5 with item, receipt number,
 * date, amount and a refunded/not-refunded status, narrowed by the base class's floor, room,
 * deposit-status and receipt filters.
 */
namespace PropertyMS.Setting
{
    public class DepositReportItem : ReportViewerItem
    {
        public DepositReportItem()
        {
            ReportTitle = "押金分析表";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", X.Charging_Item_Name as '押金项目', B.Charge_Record_No as '收据编号', CONVERT(varchar(10), B.Charge_Record_Date, 23) as '收取日期', X.Fee_Amount as '押金金额'"
                + ", case X.Receive_Fee_Refund when 1 then '已退' else '未退' end as '状态'"
                + PaidFrom + " and I.Charging_Type_ID = 5" + In("U.Floor_ID", FloorID) + Eq("X.Room_ID", RoomID) + Eq("X.Receive_Fee_Refund", DepositStatusID) + ReceiptFilter()
                + RoomOrder + ", B.Charge_Record_Date";
        }
    }
}
