/*
 * Lists one community's repairer-to-OpenID bindings for viewing and removal; the add and edit
 * buttons are hidden, so this page does not create or change bindings.
 */
using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>维修人员绑定：维修人员与微信用户的绑定（微端写入 Wechat_RepairerOpenid，派工和催办按它发通知），本页查看和解除。</summary>
    public class WechatRepairerBind : BasicListPage
    {
        public WechatRepairerBind() : base("维修人员绑定", "维修人员")
        {
            Table = "Wechat_RepairerOpenid"; Key = "RepairerOpenid_ID";
            btnadd.Visible = btnedit.Visible = false;
            btndelete.Text = "解除";
        }

        protected override DataTable GetData()
        {
            // The inner join drops binding rows whose Repairer_ID has no repairer, and the
            // community and name filters apply to the repairer; status 2 shows as bound and any
            // other value as unbound.
            return Query("select RepairerOpenid_ID,R.Repairer_Name as '维修人员',R.Repairer_Tel as '电话',RepairerOpenid_OpenID as 'OpenID',case Wechat_BindStatus_ID when 2 then '已绑定' else '未绑定' end as '状态' " +
                "from Wechat_RepairerOpenid RO inner join Sys_Basic_Repairer R on RO.Repairer_ID=R.Repairer_ID where R.Community_ID=@c and R.Repairer_Name like @k order by RepairerOpenid_ID Desc");
        }
    }
}
