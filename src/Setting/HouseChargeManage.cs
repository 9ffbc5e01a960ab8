/*
 * Lists the current community's top-level house lease charge items, each with the name of its
 * linked refund item, and opens HouseChargeManageAddEdit to add, modify or view one. Delete
 * removes an item together with every item whose Charging_Item_ID_Contact points to it. It refuses
 * when any receivable uses one of them, because receivables reference the item by
 * Charging_Item_ID.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>房屋租赁费用：租金、押金两个项目（各带一个"[退]"项目，由 HouseChargeManageAddEdit 成对保存）。</summary>
    public class HouseChargeManage : LeaseListPage
    {
        public HouseChargeManage() : base("房屋租赁费用")
        {
            Btn("btnadd", "新增", Properties.Resources.按钮新增, (s, e) => { InitForm.AddLog(PageTitle, "新增"); openwindow("新增"); }, "btnadd");
            Btn("btnedit", "修改", Properties.Resources.按钮修改, (s, e) => { InitForm.AddLog(PageTitle, "修改"); if (PickRow(true)) openwindow("修改"); }, "btnedit");
            Btn("btndelete", "删除", Properties.Resources.按钮删除, btndelete_Click, "btndelete");
            CloseButton();
            // Double-click opens view mode and writes no log entry.
            dtgv.DoubleClick += (s, e) => { if (PickRow()) openwindow("查看"); };
        }

        protected override DataTable GetData()
        {
            // T is a refund item whose Charging_Item_ID_Contact equals I's id. HouseLeaseType 1
            // shows as 租金费用 and any other value as 押金费用. Charging_Item_ID_Contact=0 keeps linked
            // refund items out of the main rows.
            return LeaseDb.Table("select I.Charging_Item_ID,I.Charging_Item_Name as '费用名称',case I.Charging_Item_HouseLeaseType when 1 then '租金费用' else '押金费用' end as '费用类型'," +
                "T.Charging_Item_Name as '退费名称',D.Charging_Divide_Name as '费用归属',I.Charging_Item_PointNumber as '小数位数',I.Charging_Item_Mark as '备注',I.Charging_Item_User as '操作员',I.Charging_Item_Date as '操作日期' " +
                "from E_Basic_Charging_Item I left join E_Basic_Charging_Item T on T.Charging_Item_ID_Contact=I.Charging_Item_ID left join E_Basic_Charging_Divide D on I.Charging_Divide_ID=D.Charging_Divide_ID " +
                "where I.Charging_Item_HouseLeaseTag=1 and I.Charging_Item_ID_Contact=0 and I.Community_ID=@p0 order by I.Charging_Item_HouseLeaseType Asc", Main.CommunityID);
        }

        private void openwindow(string type)
        {
            var f = new HouseChargeManageAddEdit { Owner = this, StartPosition = FormStartPosition.CenterScreen, Text = type, FormType = type };
            // Add mode gets no EditID; modify and view get the selected row's item id.
            if (type != "新增") f.EditID = EditID;
            f.ShowDialog();
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            InitForm.AddLog(PageTitle, "删除");
            if (!PickRow(true)) return;
            // @p0 is used twice, so receivables on the item or on any item linked to it block the
            // delete.
            if (LeaseDb.Table("select Accounts_Receivable_ID from E_Fee_Accounts_Receivable where Charging_Item_ID in (select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_ID=@p0 or Charging_Item_ID_Contact=@p0)", EditID).Rows.Count > 0)
            {
                MessageBox.Show("删除失败：该费用已产生账单，不能删除！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // The confirmation comes only after the receivable check has passed.
            if (MessageBox.Show("删除后不可恢复，确定要删除选中的信息吗？", "提示", MessageBoxButtons.OKCancel) != DialogResult.OK) return;
            // The same id condition deletes the item and its linked refund items in one statement.
            LeaseDb.Scalar("delete from E_Basic_Charging_Item where Charging_Item_ID=@p0 or Charging_Item_ID_Contact=@p0", EditID);
            MessageBox.Show("删除成功", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            Refresh_Method();
        }
    }
}
