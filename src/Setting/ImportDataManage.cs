/*
 * Serves as a launcher page for data imports: each of nine buttons opens its own import dialog
 * modally, with this form as the dialog's owner. When the form loads, it writes a "view" log entry
 * and then runs CheckRole. CheckRole enables import buttons according to permission strings held
 * in Main.HP. Closing through the close button also writes a log entry before the form shuts.
 */
using System;
using System.Windows.Forms;
using PropertyMS.DAL;



namespace PropertyMS.Setting
{
    public partial class ImportDataManage : System.Windows.Forms.Form
    {
        public ImportDataManage()
        {
            InitializeComponent();
        }

        public void Refresh_Method()
        {

        }

        /// <summary>
        /// The designer wires this method to Load. The log entry is written before CheckRole, so a
        /// view is recorded no matter which buttons the user is allowed to use.
        /// </summary>
        private void UserInfo_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("资料导入", "查看");
            CheckRole();
        }
        /// <summary>
        /// Each key is the form's Name plus a suffix. With the designer-set Name,
        /// "ImportDataManage" + "-btnFloor" gives "ImportDataManage-btnFloor". A button is enabled
        /// when that exact string appears among the values of Main.HP. This method only ever sets
        /// Enabled to true, so a button whose key is absent keeps whatever state it already had.
        /// </summary>
        private void CheckRole()
        {
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnFloor")) BtnFloorImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnUnit")) BtnUnitImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnRoom")) BtnRoomImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnPark")) BtnParkingImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnBalance")) BtnBalanceImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnDeposit")) BtnDepositImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnArrears")) BtnArrearsImport.Enabled = true;
            if (Main.HP.ContainsValue(this.Name.ToString() + "-btnParkLease")) BtnParkLeaseImport.Enabled = true;
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The designer wires this handler to BtnFloorImport. Every import handler below follows
        /// the same pattern: it makes a new dialog on each click, owned by this form and centred on
        /// screen. ShowDialog blocks here until that dialog closes.
        /// </summary>
        private void BtnFloorDownLoad_Click(object sender, EventArgs e)
        {
            Setting.FloorImport FloorImport = new PropertyMS.Setting.FloorImport();
            FloorImport.Owner = this;
            FloorImport.StartPosition = FormStartPosition.CenterScreen;
            FloorImport.ShowDialog();
        }

        private void BtnUnitImport_Click(object sender, EventArgs e)
        {
            Setting.UnitImport UnitImport = new PropertyMS.Setting.UnitImport();
            UnitImport.Owner = this;
            UnitImport.StartPosition = FormStartPosition.CenterScreen;
            UnitImport.ShowDialog();
        }

        private void BtnRoomImport_Click(object sender, EventArgs e)
        {
            Setting.RoomImport RoomImport = new PropertyMS.Setting.RoomImport();
            RoomImport.Owner = this;
            RoomImport.StartPosition = FormStartPosition.CenterScreen;
            RoomImport.ShowDialog();
        }

        private void BtnParkingImport_Click(object sender, EventArgs e)
        {
            Setting.ParkingImport ParkingImport = new PropertyMS.Setting.ParkingImport();
            ParkingImport.Owner = this;
            ParkingImport.StartPosition = FormStartPosition.CenterScreen;
            ParkingImport.ShowDialog();
        }

        private void BtnBalanceImport_Click(object sender, EventArgs e)
        {
            Setting.BalanceImport BalanceImport = new PropertyMS.Setting.BalanceImport();
            BalanceImport.Owner = this;
            BalanceImport.StartPosition = FormStartPosition.CenterScreen;
            BalanceImport.ShowDialog();
        }

        private void BtnDepositImport_Click(object sender, EventArgs e)
        {
            Setting.DepositImport DepositImport = new PropertyMS.Setting.DepositImport();
            DepositImport.Owner = this;
            DepositImport.StartPosition = FormStartPosition.CenterScreen;
            DepositImport.ShowDialog();
        }

        private void BtnArrearsImport_Click(object sender, EventArgs e)
        {
            Setting.ArrearsImport ArrearsImport = new PropertyMS.Setting.ArrearsImport();
            ArrearsImport.Owner = this;
            ArrearsImport.StartPosition = FormStartPosition.CenterScreen;
            ArrearsImport.ShowDialog();
        }

        private void BtnParkLeaseImport_Click(object sender, EventArgs e)
        {
            Setting.ParkLeaseImport ParkLeaseImport = new PropertyMS.Setting.ParkLeaseImport();
            ParkLeaseImport.Owner = this;
            ParkLeaseImport.StartPosition = FormStartPosition.CenterScreen;
            ParkLeaseImport.ShowDialog();
        }

        /// <summary>
        /// The designer wires this handler to the close button. It logs the close before closing
        /// the form.
        /// </summary>
        private void btnclose_Click_1(object sender, EventArgs e)
        {
            InitForm.AddLog("资料导入", "关闭");
            this.Close();
        }

        /// <summary>
        /// The house-lease button has no matching key in CheckRole. Otherwise this handler opens
        /// its dialog in the same modal, owned way as the others.
        /// </summary>
        private void BtnHouseLeaseImport_Click(object sender, EventArgs e)
        {
            Setting.HouseLeaseImport LeaseImport = new PropertyMS.Setting.HouseLeaseImport();
            LeaseImport.Owner = this;
            LeaseImport.StartPosition = FormStartPosition.CenterScreen;
            LeaseImport.ShowDialog();
        }
    }
}
