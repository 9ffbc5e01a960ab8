using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>收支费用关联：把收费项目关联到支出费用（E_Operate_ChargeOut），运营收支分析按它计收入；一个收费项目只关联一个支出费用。</summary>
    public class ChargeOutManage : BasicListPage
    {
        public ChargeOutManage() : base("收支费用关联", "收费项目名称")
        {
            Table = "E_Operate_ChargeOut"; Key = "ChargeOut_ID";
            OperatePages.AddExport(this);
        }

        protected override DataTable GetData()
        {
            return Query("select L.ChargeOut_ID,O.OutFee_Name as '支出费用',I.Charging_Item_Name as '收费项目' from E_Operate_ChargeOut L"
                + " left join E_Operate_OutFee O on O.OutFee_ID=L.OutFee_ID left join E_Basic_Charging_Item I on I.Charging_Item_ID=L.Charging_Item_ID"
                + " where L.Community_ID=@c and I.Charging_Item_Name like @k order by O.OutFee_Ord Asc,I.Charging_Item_Name Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key,
                new Fld("OutFee_ID", "支出费用", 'C', true, "select OutFee_ID,OutFee_Name from E_Operate_OutFee where Community_ID=@c order by OutFee_Ord Asc"),
                new Fld("Charging_Item_ID", "收费项目", 'C', true, "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Community_ID=@c order by Charging_Item_ID Asc"))
            { Unique = new[] { "Charging_Item_ID" } }.Owned();
        }
    }
}
