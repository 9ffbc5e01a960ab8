using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>业主绑定密钥：每个房间一个密钥（Wechat_RoomBindKey），业主在微端输入它绑定房间。“生成密钥”给本小区还没有密钥的房间生成；删除后可重新生成。</summary>
    public class RoomBindManagent : BasicListPage
    {
        public RoomBindManagent() : base("业主绑定密钥", "房间/业主")
        {
            Table = "Wechat_RoomBindKey"; Key = "RoomBindKey_ID";
            btnadd.Text = "生成密钥";
            btnadd.Width = 100;
            btnedit.Visible = false;
        }

        protected override DataTable GetData()
        {
            return Query("select RoomBindKey_ID,FL.Floor_Name as '楼座',UN.Unit_Name as '单元',RM.Room_Code as '房间',RM.Room_Owner as '业主',RoomBindKey_Key as '密钥',RoomBindKey_Date as '生成日期' " +
                "from Wechat_RoomBindKey K inner join E_Basic_Info_Room RM on K.Room_ID=RM.Room_ID inner join E_Basic_Info_Unit UN on RM.Unit_ID=UN.Unit_ID inner join E_Basic_Info_Floor FL on UN.Floor_ID=FL.Floor_ID " +
                "where RM.Community_ID=@c and (RM.Room_Code like @k or RM.Room_Owner like @k) order by FL.Floor_Ord,UN.Unit_Name,RM.Room_Code");
        }

        protected override void openwindow(string opentype)
        {
            if (opentype != "新增") return;
            DataTable rooms = SQLHelper.GetDatatable("select Room_ID from E_Basic_Info_Room where Community_ID=@c and Room_ID not in (select Room_ID from Wechat_RoomBindKey)",
                new SqlParameter("@c", Main.CommunityID));
            foreach (DataRow r in rooms.Rows)
                SQLHelper.ExcuteScalar("insert into Wechat_RoomBindKey(Room_ID,RoomBindKey_Key,RoomBindKey_Date) values(@r,@k,@d)", new SqlParameter("@r", r[0]),
                    new SqlParameter("@k", Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper()), new SqlParameter("@d", DateTime.Now));
            MessageBox.Show("已为" + rooms.Rows.Count + "个房间生成密钥！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Refresh_Method();
        }
    }
}
