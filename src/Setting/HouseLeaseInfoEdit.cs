/*
 * Edits the tenant details for the room in EditID. Load reads the current contract and fills the
 * fields. Save updates every E_Fee_LeaseHouse row for that room whose LeaseHouse_ContactID equals
 * ChainID, so all records on the contract chain carry the same tenant data.
 */
using System.Data;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>修改租户信息（EditID = Room_ID）：改当前合同链上各记录的租户资料。</summary>
    public class HouseLeaseInfoEdit : HouseLeaseView
    {
        private TextBox TxtName, TxtTel, TxtIDCard, TxtAddress;
        private ComboBox CmbSex;

        public HouseLeaseInfoEdit() : base("房屋租赁")
        {
            Text = "修改租户信息";
            Load += (s, e) =>
            {
                // The result is not checked; the fields are built either way.
                LoadContract(EditID);
                Txt("TxtRoom", "房间", true).Text = S("RoomName");
                TxtName = Txt("TxtName", "租户姓名");
                CmbSex = Add("CmbSex", "性别", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
                CmbSex.Items.AddRange(new object[] { "男", "女" });
                TxtTel = Txt("TxtTel", "联系电话");
                TxtIDCard = Txt("TxtIDCard", "身份证号");
                TxtAddress = Txt("TxtAddress", "地址", false, true);
                TxtName.Text = S("LeaseHouse_Name");
                // A stored 0 shows as 女 and any other value as 男. Save writes 1 for 男 and 0 for 女,
                // so any other stored value becomes 1.
                CmbSex.SelectedIndex = S("LeaseHouse_Sex") == "0" ? 1 : 0;
                TxtTel.Text = S("LeaseHouse_Tel");
                TxtIDCard.Text = S("LeaseHouse_IDCard");
                TxtAddress.Text = S("LeaseHouse_Address");
            };
        }

        protected override void Save()
        {
            // Only the name is required; the other fields may be empty.
            if (TxtName.Text.Trim() == "")
            {
                Refuse("保存失败：您还没有填写租户姓名!");
                return;
            }
            // Room_ID is also matched, so only this room's chain is changed.
            LeaseDb.Scalar("update E_Fee_LeaseHouse set LeaseHouse_Name=@p0,LeaseHouse_Sex=@p1,LeaseHouse_Tel=@p2,LeaseHouse_IDCard=@p3,LeaseHouse_Address=@p4 where LeaseHouse_ContactID=@p5 and Room_ID=@p6",
                TxtName.Text.Trim(), CmbSex.SelectedIndex == 0 ? 1 : 0, TxtTel.Text.Trim(), TxtIDCard.Text.Trim(), TxtAddress.Text.Trim(), ChainID, EditID);
            MessageBox.Show("修改成功!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            RefreshOwner();
            Close();
        }
    }
}
