/*
 * Reuses HotMeterItem for meter type 1. It swaps the type ID, page name and MeteType, and rewrites
 * the text I.Meter_Type=3 in the inherited query to I.Meter_Type=1.
 */
namespace PropertyMS.Setting
{
    /// <summary>
    /// 分户抄表明细：暖表抄表明细（HotMeterItem）的分户表版本，仪表类型 1，可修改抄表记录（MeterItemEdit，MeteType="Room"）。
    /// </summary>
    public class RoomMeterItem : HotMeterItem
    {
        public RoomMeterItem()
        {
            MeterTypeID = "1";
            PageName = "分户抄表明细";
            MeteType = "Room";
            tablename = tablename.Replace("I.Meter_Type=3", "I.Meter_Type=1");
            btnedit.Visible = true;
            修改ToolStripMenuItem.Visible = true;
            this.Name = "RoomMeterItem";
        }
    }
}
