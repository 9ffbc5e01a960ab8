/*
 * List page for program users, showing role and status with add, edit and delete. Editing opens
 * UserInfoAddEdit, and deletion refuses the logged-in account.
 */
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 用户账号：程序用户（Sys_Basic_User）的列表，新增/修改/删除，权限码 "UserInfo-btnadd/-btnedit/-btndelete"。
    /// </summary>
    public class UserInfo : SettingListPage
    {
        /// <summary>
        /// The delete statement removes the user's community links first and then the user row, so
        /// no links are left pointing to a deleted user.
        /// </summary>
        public UserInfo()
            : base("用户账号", "用户名", "User_ID", "select U.User_ID,U.User_Name as '用户名',R.Role_Name as '角色'," +
                "case when U.User_Enable=1 then '启用' else '停用' end as '状态' from Sys_Basic_User U left join Sys_Basic_Role R " +
                "on U.Role_ID=R.Role_ID where U.User_Name like @Key order by U.User_ID Asc",
                "delete from Rel_Basic_User_Community where User_ID=@ID;delete from Sys_Basic_User where User_ID=@ID")
        {
        }

        protected override Form NewEdit(string formType, string editID) { return new UserInfoAddEdit { FormType = formType, EditID = editID }; }

        // 不能删除当前登录的用户
        protected override string CannotDelete(DataGridViewRow row)
        {
            // The ID is compared as a string with Main.UserID. When the user may be deleted the
            // method returns null; otherwise it returns the message to show.
            return row.Cells["User_ID"].Value.ToString() == Main.UserID ? "不能删除当前登录的用户！" : null;
        }
    }
}
