/*
 * Edits the owner contact details on a parking space's most recent lease or sale record. Load
 * reads the latest record by highest Lease_ID, builds the fields and fills them; Save writes the
 * four editable values back to that record and refreshes the owning ParkLeaseManage list.
 */
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>修改车主信息（EditID = Parking_Item_ID）：改车位最新一条租售记录的电话、身份证号、车牌号码、备注。</summary>
    public class ParkInfoEdit : LeaseDialog
    {
        private TextBox TxtTel, TxtCard, TxtCarCode, TxtMark;
        /// <summary>
        /// ID of the record that Load found; Save updates by this ID.
        /// </summary>
        private string LeaseID = "";

        public ParkInfoEdit() : base("车位租售")
        {
            Text = "修改车主信息";
            Load += (s, e) =>
            {
                // isnull keeps a room without an owner from blanking the joined room name.
                DataTable dt = LeaseDb.Table("select top 1 L.Lease_ID,P.Parking_Item_Code,F.Floor_Name+' '+U.Unit_Name+' '+R.Room_Code+' '+isnull(R.Room_Owner,'') as RoomName,L.Lease_Tel,L.Lease_Card,L.Lease_CarCode,L.Lease_Mark " +
                    "from E_Fee_Lease_Parking L left join E_Basic_Parking_Item P on L.Parking_Item_ID=P.Parking_Item_ID left join E_Basic_Info_Room R on L.Room_ID=R.Room_ID " +
                    "left join E_Basic_Info_Unit U on R.Unit_ID=U.Unit_ID left join E_Basic_Info_Floor F on U.Floor_ID=F.Floor_ID where L.Parking_Item_ID=@p0 order by L.Lease_ID Desc", EditID);
                // The fields are built inside Load, so Save depends on Load having run first.
                Txt("TxtPark", "车位", true);
                Txt("TxtRoom", "房间业主", true);
                TxtTel = Txt("TxtTel", "电话");
                TxtCard = Txt("TxtCard", "身份证号");
                TxtCarCode = Txt("TxtCarCode", "车牌号码");
                TxtMark = Txt("TxtMark", "备注", false, true);
                // With no record found, saving is disabled so nothing is written against an empty
                // LeaseID.
                if (dt.Rows.Count == 0)
                {
                    btnsave.Enabled = false;
                    MessageBox.Show("错误：获取车位租售信息失败!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DataRow r = dt.Rows[0];
                LeaseID = r["Lease_ID"].ToString();
                fields.Controls["TxtPark"].Text = r["Parking_Item_Code"].ToString();
                fields.Controls["TxtRoom"].Text = r["RoomName"].ToString();
                TxtTel.Text = r["Lease_Tel"].ToString();
                TxtCard.Text = r["Lease_Card"].ToString();
                TxtCarCode.Text = r["Lease_CarCode"].ToString();
                TxtMark.Text = r["Lease_Mark"].ToString();
            };
        }

        protected override void Save()
        {
            // Only the phone, ID card, plate number and mark change; the space, room and owner
            // name stay as leased.
            LeaseDb.Scalar("update E_Fee_Lease_Parking set Lease_Tel=@p0,Lease_Card=@p1,Lease_CarCode=@p2,Lease_Mark=@p3 where Lease_ID=@p4",
                TxtTel.Text.Trim(), TxtCard.Text.Trim(), TxtCarCode.Text.Trim(), TxtMark.Text.Trim(), LeaseID);
            MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            ((ParkLeaseManage)Owner).Refresh_Method();
            Close();
        }
    }
}
