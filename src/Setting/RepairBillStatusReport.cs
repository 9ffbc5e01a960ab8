/*
 * Builds the SQL for a repair report that groups the community's work orders in a date range by
 * status, with their count and fee total.
 */
namespace PropertyMS.Setting
{
    /// <summary>
    /// 工单状态分析：按维修状态统计工单数、金额及其中已查验、已评价的工单数
    /// </summary>
    public class RepairBillStatusReport : RepairReportShell
    {
        public RepairBillStatusReport() : base("RepairBillStatusReport", "工单状态分析", "报修日期") { }

        protected override string GetSql()
        {
            // Confirmations and evaluations are cut to distinct order IDs before joining, so an
            // order with several counts once and its fee isn't summed twice; the left joins keep
            // orders that have none.
            return "select S.Repair_Status_Name '维修状态',COUNT(R.Usual_Repair_ID) '工单数',SUM(R.Repair_Fee_Money) '工单金额',"
                + "SUM(case when C.Usual_Repair_ID is null then 0 else 1 end) '已查验',SUM(case when E.Usual_Repair_ID is null then 0 else 1 end) '已评价'"
                + " from U_Basic_Repair_Record R left join Sys_Repair_Status S on R.Usual_Repair_Status=S.Repair_Status_ID"
                + " left join (select distinct Usual_Repair_ID from U_Basic_Repair_Confirm) C on R.Usual_Repair_ID=C.Usual_Repair_ID"
                + " left join (select distinct Usual_Repair_ID from U_Basic_Repair_Evaluate) E on R.Usual_Repair_ID=E.Usual_Repair_ID"
                + " where R.Community_ID=@CID and R.Usual_Repair_Update>=@SDate and R.Usual_Repair_Update<=@EDate"
                + " group by R.Usual_Repair_Status,S.Repair_Status_Name order by R.Usual_Repair_Status";
        }
    }
}
