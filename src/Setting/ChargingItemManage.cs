using System.Data;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 收费项目：E_Basic_Charging_Item（本小区，不含房屋租赁费用）。已分配或已产生费用的项目不能删除。
    /// 供暖表项目的基础热价、计量热价和关联退费项目由暖表收费（HotMeterManage）读取；车位费用在车位费用设置（ParkChargeManage）里设置。
    /// </summary>
    public class ChargingItemManage : BasicListPage
    {
        public ChargingItemManage() : base("收费项目", "收费项目名称")
        {
            Table = "E_Basic_Charging_Item"; Key = "Charging_Item_ID";
            Refs = new[] { new[] { "E_Basic_Distribut_Charging", "Charging_Item_ID" }, new[] { "E_Fee_Accounts_Receivable", "Charging_Item_ID" },
                new[] { "E_Basic_Parking_Item", "Parking_Item_LeaseID" }, new[] { "E_Basic_Parking_Item", "Parking_Item_ManageID" } };
        }

        protected override DataTable GetData()
        {
            return Query("select I.Charging_Item_ID,I.Charging_Item_Name as '收费项目',T.Charging_Type_Name as '收费类型',D.Charging_Divide_Name as '费用归属'," +
                "I.Charging_Item_Formula as '计算公式',I.Charging_Item_Price as '单价',I.Charging_Item_Period as '计费周期/月',case I.Charging_Item_Status when 2 then '停用' else '启用' end as '状态'," +
                "I.Charging_Item_Mark as '备注',I.Charging_Item_User as '操作员',I.Charging_Item_Date as '操作日期' from E_Basic_Charging_Item I " +
                "left join E_Basic_Charging_Type T on I.Charging_Type_ID=T.Charging_Type_ID left join E_Basic_Charging_Divide D on I.Charging_Divide_ID=D.Charging_Divide_ID " +
                "where I.Community_ID=@c and I.Charging_Item_HouseLeaseTag<>1 and I.Charging_Item_Name like @k order by I.Charging_Item_Ord Asc,I.Charging_Item_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            var f = new BasicEdit(PageTitle, Table, Key,
                new Fld("Charging_Item_Name", "收费项目", 'T', true),
                new Fld("Charging_Type_ID", "收费类型", 'C', true, "select Charging_Type_ID,Charging_Type_Name from E_Basic_Charging_Type order by Charging_Type_ID Asc"),
                new Fld("Charging_Divide_ID", "费用归属", 'C', true, "select Charging_Divide_ID,Charging_Divide_Name from E_Basic_Charging_Divide order by Charging_Divide_ID Asc"),
                new Fld("Charging_Item_Formula", "计算公式", 'C', false, ":,固定金额/月:固定金额/月,建筑面积*单价/月:建筑面积*单价/月"),
                new Fld("Charging_Item_Price", "单价", 'N', true),
                new Fld("Charging_Item_Period", "计费周期/月", 'I') { Def = 1 },
                new Fld("Empty_Rate", "空置收费比例%", 'N') { Def = 100 },
                new Fld("Meter_Type", "仪表类型", 'C', false, "0:非仪表,1:分户表,2:公摊表,3:供暖表"),
                new Fld("MeterShare_ID", "公摊范围", 'C', false, "0:无,1:小区,2:楼座,3:单元,4:楼层"),
                new Fld("MeterShare_ChargeType", "公摊方式", 'C', false, "1:按户均摊,2:按面积分摊"),
                new Fld("Charging_Item_BasicHotPrice", "基础热价", 'N') { Def = 0 },
                new Fld("Charging_Item_NumberHotPrice", "计量热价", 'N') { Def = 0 },
                new Fld("Charging_Item_TuiFeeID", "关联退费项目", 'C', false, "select Charging_Item_ID,Charging_Item_Name from E_Basic_Charging_Item where Community_ID=@c and Charging_Item_HouseLeaseTag<>1 and Charging_Item_ID_Contact=0 order by Charging_Item_Ord Asc"),
                new Fld("Charging_Item_PointNumber", "小数位数", 'I', true) { Def = 2 },
                new Fld("Charging_Item_PointType", "进位方式", 'C', true, "1:四舍五入,2:舍位,3:进位"),
                new Fld("Charging_Item_Status", "状态", 'C', true, "1:启用,2:停用"),
                new Fld("Charging_Item_Ord", "排序", 'I'),
                new Fld("Charging_Item_Mark", "备注", 'M'))
            { Unique = new[] { "Charging_Item_Name" } }.Owned().By("Charging_Item_");
            f.Extra["Charging_Item_ID_Contact"] = 0;
            f.Extra["Charging_Item_HouseLeaseTag"] = 0;
            return f;
        }
    }
}
