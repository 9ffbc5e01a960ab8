namespace PropertyMS.Setting
{
    /// <summary>
    /// 供暖费标签：E_Basic_MeterTuiTag. HotMeterManage offers the tags and preselects the one with status 1;
    /// a tag used by a heating reading can't be deleted.
    /// </summary>
    public class MeterTuiTag : BasicListPage
    {
        public MeterTuiTag() : base("供暖费标签", "标签名称")
        {
            Table = "E_Basic_MeterTuiTag"; Key = "MeterTuiTag_ID";
            Refs = new[] { new[] { "E_Fee_Meter_Reading", "MeterTuiTag_ID" } };
        }

        protected override System.Data.DataTable GetData()
        {
            return Query("select MeterTuiTag_ID,MeterTuiTag_Name as '标签名称',case MeterTuiTag_Status when 1 then '默认' else '' end as '默认标签' from E_Basic_MeterTuiTag where MeterTuiTag_Name like @k order by MeterTuiTag_ID Asc");
        }

        protected override BasicEdit NewEdit()
        {
            return new BasicEdit(PageTitle, Table, Key, new Fld("MeterTuiTag_Name", "标签名称", 'T', true),
                new Fld("MeterTuiTag_Status", "默认标签", 'C', true, "1:是,0:否")) { Unique = new[] { "MeterTuiTag_Name" } };
        }
    }
}
