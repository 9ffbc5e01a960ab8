/*
 * Lists only the payment methods linked to the current community, showing the WeChat flag as 是/否
 * and ordering by ReceiveMoney_Ord. The nested editor saves the base row and, when adding, links
 * it to Main.CommunityID. Deleting clears the links before the base row is removed.
 */
using System.Data;
using System.Data.SqlClient;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 收款方式：E_Basic_ReceiveMoney，本小区可用的方式记在 Rel_Basic_ReceiveMoney_Community（收银台只列这些）。
    /// 新增的方式即在本小区可用；已被收款记录使用的方式不能删除。
    /// </summary>
    public class ReceiveMoney : BasicListPage
    {
        public ReceiveMoney() : base("收款方式", "收款方式名称")
        {
            Table = "E_Basic_ReceiveMoney"; Key = "ReceiveMoney_ID";
            // A method counts as in use if a charge record names it in either of its two payment
            // columns.
            Refs = new[] { new[] { "E_Fee_Charge_Record", "ReceiveMoney1_ID" }, new[] { "E_Fee_Charge_Record", "ReceiveMoney2_ID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select ReceiveMoney_ID,ReceiveMoney_Name as '收款方式',case ReceiveMoney_WechatTag when 1 then '是' else '否' end as '微信支付',ReceiveMoney_Ord as '排序' " +
                "from E_Basic_ReceiveMoney where ReceiveMoney_ID in (select ReceiveMoney_ID from Rel_Basic_ReceiveMoney_Community where Community_ID=@c) and ReceiveMoney_Name like @k order by ReceiveMoney_Ord Asc");
        }

        protected override BasicEdit NewEdit() { return new ReceiveMoneyEdit(); }

        /// <summary>
        /// Clears this method's link rows for every community, not just the current one, before the
        /// base delete runs.
        /// </summary>
        protected override void DeleteRow(string id)
        {
            SQLHelper.ExcuteScalar("delete from Rel_Basic_ReceiveMoney_Community where ReceiveMoney_ID=@id", new SqlParameter("@id", id));
            base.DeleteRow(id);
        }

        private class ReceiveMoneyEdit : BasicEdit
        {
            public ReceiveMoneyEdit()
            {
                Setup("收款方式", "E_Basic_ReceiveMoney", "ReceiveMoney_ID", new Fld("ReceiveMoney_Name", "收款方式", 'T', true),
                    new Fld("ReceiveMoney_WechatTag", "微信支付", 'C', true, "0:否,1:是"), new Fld("ReceiveMoney_Ord", "排序", 'I', true));
                Unique = new[] { "ReceiveMoney_Name" };
            }

            protected override bool SaveData()
            {
                // The mode is read before the base save. The link insert uses EditID, so it needs
                // EditID to hold the new row's ID once base.SaveData returns.
                bool add = FormType == "新增";
                base.SaveData();
                if (add) SQLHelper.ExcuteScalar("insert into Rel_Basic_ReceiveMoney_Community(ReceiveMoney_ID,Community_ID) values(@id,@c)",
                    new SqlParameter("@id", EditID), new SqlParameter("@c", Main.CommunityID));
                return true;
            }
        }
    }
}
