using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>费用归属：E_Basic_Charging_Divide。已被收费项目使用的归属不能删除。</summary>
    public class ChargingDivide : BasicListPage
    {
        public ChargingDivide() : base("费用归属", "归属名称")
        {
            Table = "E_Basic_Charging_Divide"; Key = "Charging_Divide_ID";
            Refs = new[] { new[] { "E_Basic_Charging_Item", "Charging_Divide_ID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select Charging_Divide_ID,Charging_Divide_Name as '归属名称' from E_Basic_Charging_Divide where Charging_Divide_Name like @k order by Charging_Divide_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("Charging_Divide_Name", "归属名称", 'T', true)) { Unique = new[] { "Charging_Divide_Name" } };
        }
    }
}
