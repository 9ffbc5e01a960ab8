/*
 * Configures the shared log page for E_Basic_Log: current community, a date range whose end is
 * exclusive, and one keyword matched against user, page or action.
 */
namespace PropertyMS.Setting
{
    /// <summary>
    /// 操作日志：本小区 InitForm.AddLog 写入的 E_Basic_Log 行，按日期与操作人/页面/操作查询，分页显示（新的在前）。
    /// </summary>
    public class LogManage : SettingLogPage
    {
        public LogManage()
            : base("操作日志", "操作人/页面/操作", "Log_ID", "Log_UserName as '操作人',Log_Date as '操作时间',Log_Page as '操作页面',Log_Button as '操作'",
                  " from E_Basic_Log where Community_ID=@Community and Log_Date>=@Start and Log_Date<@End " +
                  "and (Log_UserName like @Key or Log_Page like @Key or Log_Button like @Key)")
        {
        }
    }
}
