namespace PropertyMS.Setting
{
    /// <summary>
    /// 业主评价分析：按维修员统计评价数、平均分、好评（4-5分）和差评（1-2分）数
    /// </summary>
    public class RepairEvaluateReport : RepairReportShell
    {
        public RepairEvaluateReport() : base("RepairEvaluateReport", "业主评价分析", "评价日期") { }

        protected override string GetSql()
        {
            return "select P.Repairer_Name '维修员',COUNT(E.Repair_Evaluate_ID) '评价数',AVG(CAST(E.Repair_Evaluate_Score as decimal(10,2))) '平均分',"
                + "SUM(case when E.Repair_Evaluate_Score>=4 then 1 else 0 end) '好评数',SUM(case when E.Repair_Evaluate_Score<=2 then 1 else 0 end) '差评数'"
                + " from U_Basic_Repair_Evaluate E left join U_Basic_Repair_Record R on E.Usual_Repair_ID=R.Usual_Repair_ID left join Sys_Basic_Repairer P on R.Repairer_ID=P.Repairer_ID"
                + " where E.Community_ID=@CID and E.Repair_Evaluate_Date>=@SDate and E.Repair_Evaluate_Date<=@EDate"
                + " group by P.Repairer_Name order by P.Repairer_Name";
        }
    }
}
