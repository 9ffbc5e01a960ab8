using System.Data;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>收费项目类型：E_Basic_Charging_Type。已被收费项目使用的类型不能删除。</summary>
    public class ChargingTypeManage : BasicListPage
    {
        public ChargingTypeManage() : base("收费项目类型", "类型名称")
        {
            Table = "E_Basic_Charging_Type"; Key = "Charging_Type_ID";
            Refs = new[] { new[] { "E_Basic_Charging_Item", "Charging_Type_ID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select Charging_Type_ID,Charging_Type_ID as '编号',Charging_Type_Name as '类型名称' from E_Basic_Charging_Type where Charging_Type_Name like @k order by Charging_Type_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            // 类型编号不是自增列（代码按编号 0-5 识别类型）：新类型取最大编号加一。
            var f = new BasicEdit(PageTitle, Table, Key, new Fld("Charging_Type_Name", "类型名称", 'T', true)) { Unique = new[] { "Charging_Type_Name" } };
            f.Extra["Charging_Type_ID"] = SQLHelper.ExcuteScalar<int>("select isnull(max(Charging_Type_ID),0)+1 from E_Basic_Charging_Type");
            return f;
        }
    }
}
