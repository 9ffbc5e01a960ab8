namespace PropertyMS.Setting
{
    /// <summary>
    /// 工费明细表：每张已录入工费的工单
    /// </summary>
    public class RepairFeeItemReport : RepairReportShell
    {
        public RepairFeeItemReport() : base("RepairFeeItemReport", "工费明细表", "报修日期") { }

        protected override string GetSql()
        {
            return "select R.Usual_Repair_Code '工单编号',Fl.Floor_Name '楼座',U.Unit_Name '单元',Rm.Room_Code '房间',Rm.Room_Owner '业主',R.Usual_Repair_Update '报修日期',P.Repairer_Name '维修员',"
                + "PF.Repair_ParentFee_Name '一级类型',F.Repair_Fee_Name '工费类型',R.Repair_Fee_Money '工费金额',S.Repair_Status_Name '维修状态'"
                + " from U_Basic_Repair_Record R inner join U_Basic_Repair_Fee F on R.Repair_Fee_ID=F.Repair_Fee_ID left join U_Basic_Repair_ParentFee PF on F.Repair_ParentFee_ID=PF.Repair_ParentFee_ID"
                + " left join E_Basic_Info_Room Rm on R.Room_ID=Rm.Room_ID left join E_Basic_Info_Unit U on Rm.Unit_ID=U.Unit_ID left join E_Basic_Info_Floor Fl on U.Floor_ID=Fl.Floor_ID"
                + " left join Sys_Basic_Repairer P on R.Repairer_ID=P.Repairer_ID left join Sys_Repair_Status S on R.Usual_Repair_Status=S.Repair_Status_ID"
                + " where R.Community_ID=@CID and R.Usual_Repair_Update>=@SDate and R.Usual_Repair_Update<=@EDate order by R.Usual_Repair_ID Asc";
        }
    }
}
