using System.Data;
using System.Data.SqlClient;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 小区管理：E_Basic_Info_Community。新增的小区给当前账号（Rel_Basic_User_Community）并建一行参数设置，
    /// 这样“切换小区”可以进入。有楼座的小区和当前小区不能删除。
    /// </summary>
    public class CommunityManage : BasicListPage
    {
        public CommunityManage() : base("小区管理", "小区名称/编码")
        {
            Table = "E_Basic_Info_Community"; Key = "Community_ID";
            Refs = new[] { new[] { "E_Basic_Info_Floor", "Community_ID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select Community_ID,Community_Name as '小区名称',Community_Code as '小区编码',Community_Tel as '电话',Community_Ord as '排序' from E_Basic_Info_Community " +
                "where Community_Name like @k or Community_Code like @k order by Community_Ord Asc");
        }

        protected override BasicEdit NewEdit() { return new CommunityEdit(); }

        protected override void DeleteRow(string id)
        {
            if (id == Main.CommunityID) throw new System.InvalidOperationException("当前小区");
            foreach (string t in new[] { "Rel_Basic_User_Community", "E_Basic_Receive_Set" })
                SQLHelper.ExcuteScalar("delete from " + t + " where " + (t == "E_Basic_Receive_Set" ? "Receive_Set_CommunityID" : "Community_ID") + "=@id", new SqlParameter("@id", id));
            base.DeleteRow(id);
        }

        private class CommunityEdit : BasicEdit
        {
            public CommunityEdit()
            {
                Setup("小区管理", "E_Basic_Info_Community", "Community_ID", new Fld("Community_Name", "小区名称", 'T', true),
                    new Fld("Community_Code", "小区编码", 'T', true), new Fld("Community_Tel", "电话"), new Fld("Community_Ord", "排序", 'I', true));
                Unique = new[] { "Community_Name" };
            }

            protected override bool SaveData()
            {
                bool add = FormType == "新增";
                base.SaveData();
                if (add)
                {
                    SQLHelper.ExcuteScalar("insert into Rel_Basic_User_Community(User_ID,Community_ID) values(@u,@id)", new SqlParameter("@u", Main.UserID), new SqlParameter("@id", EditID));
                    SQLHelper.ExcuteScalar("insert into E_Basic_Receive_Set(Receive_Set_CommunityID,Receive_Set_Receive,Receive_Set_PricePoint,Receive_Set_MeterPoint,Receive_Set_MoneyPoint," +
                        "Receive_Set_LingSet,Receive_Set_LingPoint,Receive_Set_DepositTag,Receive_Set_ParkingLeaseDay) values(@id,1,2,2,2,1,2,0,30)", new SqlParameter("@id", EditID));
                }
                return true;
            }
        }
    }
}
