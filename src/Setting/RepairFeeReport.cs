namespace PropertyMS.Setting
{
    /// <summary>
    /// 工费汇总表：按工费类型汇总工单数和工费金额
    /// </summary>
    public class RepairFeeReport : RepairReportShell
    {
        public RepairFeeReport() : base("RepairFeeReport", "工费汇总表", "报修日期") { }

        protected override string GetSql()
        {
            return "select PF.Repair_ParentFee_Name '一级类型',F.Repair_Fee_Name '工费类型',COUNT(R.Usual_Repair_ID) '工单数',SUM(R.Repair_Fee_Money) '工费金额'"
                + " from U_Basic_Repair_Record R inner join U_Basic_Repair_Fee F on R.Repair_Fee_ID=F.Repair_Fee_ID left join U_Basic_Repair_ParentFee PF on F.Repair_ParentFee_ID=PF.Repair_ParentFee_ID"
                + " where R.Community_ID=@CID and R.Usual_Repair_Update>=@SDate and R.Usual_Repair_Update<=@EDate"
                + " group by PF.Repair_ParentFee_Name,F.Repair_Fee_Name order by PF.Repair_ParentFee_Name,F.Repair_Fee_Name";
        }
    }
}
