/*
 * Lists menu and permission rows, with each row's parent name joined from the same table. Add and
 * edit open MenuButtonAddEdit with the form type and ID, and deleting a row removes its role links
 * first and then the row itself.
 */
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 菜单按钮：菜单与权限码行（Sys_Basic_MenuButton，Main 的左侧面板、顶部菜单与 Login 的权限都读它）的列表，新增/修改/删除，
    /// 权限码 "MenuButton-btnadd/-btnedit/-btndelete"。改动在重新登录后生效。
    /// </summary>
    public class MenuButton : SettingListPage
    {
        public MenuButton()
            : base("菜单按钮", "名称/编码", "MenuButton_ID", "select M.MenuButton_ID,M.MenuButton_Name as '名称',M.MenuButton_Value as '编码'," +
                "P.MenuButton_Name as '上级',M.MenuButton_Panel as '面板',M.MenuButton_Form as '窗体',M.MenuButton_Index as '排序'," +
                "case when M.MenuButton_Enable=1 then '启用' else '停用' end as '状态' from Sys_Basic_MenuButton M left join Sys_Basic_MenuButton P " +
                "on M.MenuButton_ParentID=P.MenuButton_ID where (M.MenuButton_Name like @Key or M.MenuButton_Value like @Key) order by M.MenuButton_ID Asc",
                "delete from Rel_Basic_Role_MenuButton where MenuButton_ID=@ID;delete from Sys_Basic_MenuButton where MenuButton_ID=@ID")
        {
        }

        /// <summary>
        /// The dialog gets FormType and EditID before it is shown, because its Load reads them.
        /// </summary>
        protected override Form NewEdit(string formType, string editID) { return new MenuButtonAddEdit { FormType = formType, EditID = editID }; }

        // 有下级的行不能删除
        protected override string CannotDelete(DataGridViewRow row)
        {
            // The check returning true gives null. Otherwise the message names the row through the
            // 名称 column, so the list query must keep that alias.
            return Checkinfo.CheckExistDelete("Sys_Basic_MenuButton", "MenuButton_ParentID", row.Cells["MenuButton_ID"].Value.ToString()) ? null
                : "“" + row.Cells["名称"].Value + "”下还有下级菜单，无法删除！";
        }
    }
}
