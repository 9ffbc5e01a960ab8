/*
 * Configures the shared log page for Sys_Basic_LoginRecord: no community filter, a date range
 * whose end is exclusive, and one keyword matched against user name or computer.
 */
namespace PropertyMS.Setting
{
    /// <summary>
    /// 账号登录记录：Login 写入的 Sys_Basic_LoginRecord 行，按日期与用户名/电脑查询，分页显示（新的在前）。
    /// </summary>
    public class LoginRecordManage : SettingLogPage
    {
        public LoginRecordManage()
            : base("账号登录记录", "用户名/电脑", "LoginRecord_ID", "User_Name as '用户名',LoginRecord_Date as '登录时间',LoginRecord_Computer as '登录电脑'",
                  " from Sys_Basic_LoginRecord where LoginRecord_Date>=@Start and LoginRecord_Date<@End " +
                  "and (User_Name like @Key or LoginRecord_Computer like @Key)")
        {
        }
    }
}
