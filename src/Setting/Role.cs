using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 角色权限：角色（Sys_Basic_Role）的列表，新增/修改/删除，权限码 "Role-btnadd/-btnedit/-btndelete"。
    /// </summary>
    public class Role : SettingListPage
    {
        public Role()
            : base("角色权限", "角色名称", "Role_ID", "select Role_ID,Role_Name as '角色名称',Role_Remark as '备注' from Sys_Basic_Role " +
                "where Role_Name like @Key order by Role_ID Asc", "delete from Rel_Basic_Role_MenuButton where Role_ID=@ID;delete from Sys_Basic_Role where Role_ID=@ID")
        {
        }

        protected override Form NewEdit(string formType, string editID) { return new RoleAddEdit { FormType = formType, EditID = editID }; }

        // 已有用户使用的角色不能删除
        protected override string CannotDelete(DataGridViewRow row)
        {
            return Checkinfo.CheckExistDelete("Sys_Basic_User", "Role_ID", row.Cells["Role_ID"].Value.ToString()) ? null
                : "角色“" + row.Cells["角色名称"].Value + "”已有用户使用，无法删除！";
        }
    }
}
