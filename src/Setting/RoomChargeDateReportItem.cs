namespace PropertyMS.Setting
{
    public class RoomChargeDateReportItem : ReportViewerItem
    {
        public RoomChargeDateReportItem()
        {
            ReportTitle = "业主缴费分析";
        }

        protected override string DataSql()
        {
            return "select " + RoomCols + ", COUNT(B.Charge_Record_ID) as '缴费次数'"
                + ", ISNULL(SUM(B.Amount_Money), 0) as '缴费金额', CONVERT(varchar(10), MAX(B.Charge_Record_Date), 23) as '最近缴费日期'"
                + " from E_Basic_Info_Room R left join E_Basic_Info_Unit U on U.Unit_ID = R.Unit_ID left join E_Basic_Info_Floor F on F.Floor_ID = U.Floor_ID"
                + " left join E_Fee_Charge_Record B on B.Room_ID = R.Room_ID and B.Charge_Record_Status = 0 and B.Charge_Record_Date >= @SDate and B.Charge_Record_Date <= @EDate"
                + " where R.Community_ID = @CID" + In("U.Floor_ID", FloorID) + Eq("R.Room_ID", RoomID) + RoomGroup + RoomOrder;
        }
    }
}
