using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public abstract partial class ReportShell
    {
        partial void OpenSele()
        {
            ReportSeleNew f = new ReportSeleNew();
            f.Owner = this;
            f.StartPosition = FormStartPosition.CenterScreen;
            f.PageName = GetType().Name;
            f.CID = CmbCommunity.SelectedValue.ToString();
            f.ChargeDivideID = ChargeDivideID;
            f.ChargeID = ChargeID;
            f.FloorID = FloorID;
            f.RoomID = RoomID;
            f.ChargeRecordID = ChargeRecordID;
            f.AccountStatusID = AccountStatusID;
            f.BillStatusID = BillStatusID;
            f.DepositStatusID = DepositStatusID;
            f.UserID = UserID;
            f.ReceiveTypeID = ReceiveTypeID;
            f.AccountTypeID = AccountTypeID;
            f.ShowDialog();
        }
    }
}
