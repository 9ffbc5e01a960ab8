/*
 * Each click handler here opens one business page of the main form, guarded by a check. It passes
 * a fixed key string to Main.HP.ContainsValue. When that returns true, it calls openpage with a
 * page key, a caption and a fully qualified type name under PropertyMS.Setting. Otherwise it shows
 * a modal error box with the text 无权限! and opens nothing. The handlers share no state beyond
 * Main.HP and openpage, and none of them needs another to have run first. The guard key often
 * differs from the page key, and some keys are reused across handlers, so a change to any of these
 * strings must be checked against both Main.HP's contents and the page key and type name passed to
 * openpage.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using System.Media;
using System.Xml.Serialization;
using PropertyMS.Setting;
namespace PropertyMS
{
    public partial class Main : Form
    {
        /// <summary>
        /// The guard key, page key and type name are the same word here. The third argument is a
        /// plain string, so renaming the target class does not update it and the compiler will not
        /// report the mismatch.
        /// </summary>
        private void btnRoomChargeDateReport_Click(object sender, EventArgs e)
        {


            // Only when ContainsValue returns true for this exact literal does the page open;
            // every other outcome falls through to the error box.
            if (Main.HP.ContainsValue("RoomChargeDateReport"))
            {
                this.openpage("RoomChargeDateReport", "业主缴费分析", "PropertyMS.Setting.RoomChargeDateReport");

            }
            else
            {
                // MessageBox.Show is modal, so the handler returns only after the user dismisses
                // the box, and nothing is opened on this path.
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Same check-then-open shape as above, with one word reused for the guard key, page key
        /// and type name.
        /// </summary>
        private void btnFamilyReport_Click(object sender, EventArgs e)
        {


            if (Main.HP.ContainsValue("FamilyReport"))
            {
                this.openpage("FamilyReport", "家庭成员统计", "PropertyMS.Setting.FamilyReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }
        /// <summary>
        /// To add another menu page, copy a handler like this one and change all three strings
        /// together, since nothing ties them to each other.
        /// </summary>
        private void btnTenantReport_Click(object sender, EventArgs e)
        {


            if (Main.HP.ContainsValue("TenantReport"))
            {
                this.openpage("TenantReport", "租客统计", "PropertyMS.Setting.TenantReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// The guard key ends in "Managent" while the page key and type name end in "Manage", so
        /// searching for one spelling does not find the other.
        /// </summary>
        private void btn21_Click(object sender, EventArgs e)
        {


            if (Main.HP.ContainsValue("RoomMeterManagent"))
            {
                this.openpage("RoomMeterManage", "抄分户表", "PropertyMS.Setting.RoomMeterManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guarded by "RoomMeterItemManagent" but opens page key "RoomMeterItem". The guard string
        /// must match what Main.HP holds, not the page name.
        /// </summary>
        private void btn23_Click(object sender, EventArgs e)
        {


            if (Main.HP.ContainsValue("RoomMeterItemManagent"))
            {
                this.openpage("RoomMeterItem", "分户抄表明细", "PropertyMS.Setting.RoomMeterItem");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "PublicMeterManagent" opens page and type "PublicMeterManage", following the same
        /// two-spelling split as the room meter handlers.
        /// </summary>
        private void btn24_Click(object sender, EventArgs e)
        {


            if (Main.HP.ContainsValue("PublicMeterManagent"))
            {
                this.openpage("PublicMeterManage", "抄公摊表", "PropertyMS.Setting.PublicMeterManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The detail view for the public meter page above, guarded by its own key, so one can be
        /// allowed without the other.
        /// </summary>
        private void btn26_Click(object sender, EventArgs e)
        {

            if (Main.HP.ContainsValue("PublicMeterItemManagent"))
            {
                this.openpage("PublicMeterItem", "公摊抄表明细", "PropertyMS.Setting.PublicMeterItem");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The heating meter page keeps the split: guard key "HotMeterManagent", page key and type
        /// "HotMeterManage".
        /// </summary>
        private void btnHotMeterManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HotMeterManagent"))
            {
                this.openpage("HotMeterManage", "抄供暖表", "PropertyMS.Setting.HotMeterManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The heating meter detail page, guarded by "HotMeterItemManagent" and opened as
        /// "HotMeterItem".
        /// </summary>
        private void btnHotMeterItemManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HotMeterItemManagent"))
            {
                this.openpage("HotMeterItem", "供暖抄表明细", "PropertyMS.Setting.HotMeterItem");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This is one of three handlers that open the same AccountsReceivableManage page key and
        /// type; btn33 and btn34 are the other two. They differ only in the guard string and the
        /// caption passed to openpage.
        /// </summary>
        private void btn31_Click(object sender, EventArgs e)
        {


            // The guard key carries a "-btnCycle" suffix, so this entry can be granted apart from
            // the plain receivable entry.
            if (Main.HP.ContainsValue("AccountsReceivableManage-btnCycle"))
            {
                this.openpage("AccountsReceivableManage", "生成周期费用", "PropertyMS.Setting.AccountsReceivableManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "DistributChargingManagent" opens page and type "DistributChargingManage".
        /// </summary>
        private void btn32_Click(object sender, EventArgs e)
        {

            if (Main.HP.ContainsValue("DistributChargingManagent"))
            {
                this.openpage("DistributChargingManage", "分配收费项目", "PropertyMS.Setting.DistributChargingManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard word "ImportReceivableManagent" shares no part with the page key
        /// "ArrearsImport", so search by both strings when tracing this entry.
        /// </summary>
        private void btnImportReceivableManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ImportReceivableManagent"))
            {
                this.openpage("ArrearsImport", "导入账单", "PropertyMS.Setting.ArrearsImport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The second of the three entries into AccountsReceivableManage, guarded by
        /// "ReceivableManagent" and using a different caption from btn31 and btn34.
        /// </summary>
        private void btn33_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ReceivableManagent"))
            {
                this.openpage("AccountsReceivableManage", "应收管理", "PropertyMS.Setting.AccountsReceivableManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The third entry into AccountsReceivableManage, guarded by the "-btnMete" suffix key;
        /// only the caption distinguishes what openpage receives from btn31 and btn33.
        /// </summary>
        private void btn34_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("AccountsReceivableManage-btnMete"))
            {
                this.openpage("AccountsReceivableManage", "生成仪表费用", "PropertyMS.Setting.AccountsReceivableManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard uses "ParkingLease…" while the page key and type use "ParkLease…", so keep
        /// both spellings in step when renaming.
        /// </summary>
        private void btn41_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ParkingLeaseManagent"))
            {
                this.openpage("ParkLeaseManage", "车位租售", "PropertyMS.Setting.ParkLeaseManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The lease record list page, guarded by "ParkingLeaseListManagent" and opened as
        /// "ParkLeaseItem".
        /// </summary>
        private void btn43_Click(object sender, EventArgs e)
        {

            if (Main.HP.ContainsValue("ParkingLeaseListManagent"))
            {
                this.openpage("ParkLeaseItem", "车位租售记录", "PropertyMS.Setting.ParkLeaseItem");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }


        }

        /// <summary>
        /// Guard "ParkChargeManagent" opens page and type "ParkChargeManage".
        /// </summary>
        private void btnParkChargeManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ParkChargeManagent"))
            {
                this.openpage("ParkChargeManage", "车位费用", "PropertyMS.Setting.ParkChargeManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parking area page: the guard key "ParkingAreaManagent" differs from the page key and
        /// type "ParkingAreaManage" only by the suffix.
        /// </summary>
        private void btn16_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ParkingAreaManagent"))
            {
                this.openpage("ParkingAreaManage", "车位区域", "PropertyMS.Setting.ParkingAreaManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Parking item page, with the same suffix split between the guard key and the page key.
        /// </summary>
        private void btn17_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ParkingItemManagent"))
            {
                this.openpage("ParkingItemManage", "车位管理", "PropertyMS.Setting.ParkingItemManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The report guard "ParkingLeaseReport" differs from the page key "ParkLeaseReport",
        /// unlike most report handlers here, where the two are equal.
        /// </summary>
        private void btnParkingLeaseReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ParkingLeaseReport"))
            {
                this.openpage("ParkLeaseReport", "车位租售分析", "PropertyMS.Setting.ParkLeaseReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "HouseLeaseManagent" opens page and type "HouseLeaseManage".
        /// </summary>
        private void btnHouseLeaseManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HouseLeaseManagent"))
            {
                this.openpage("HouseLeaseManage", "房屋租赁", "PropertyMS.Setting.HouseLeaseManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The lease contract page has its own guard key, separate from the house lease page above.
        /// </summary>
        private void btnHouseLeaseContractManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HouseLeaseContractManagent"))
            {
                this.openpage("HouseLeaseContractManage", "房屋租赁合同", "PropertyMS.Setting.HouseLeaseContractManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The lease record list, guarded by "HouseLeaseListManagent" and opened as
        /// "HouseLeaseItem".
        /// </summary>
        private void btnHouseLeaseListManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HouseLeaseListManagent"))
            {
                this.openpage("HouseLeaseItem", "房屋租赁记录", "PropertyMS.Setting.HouseLeaseItem");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "HouseChargeManagent" opens page and type "HouseChargeManage".
        /// </summary>
        private void btnHouseChargeManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HouseChargeManagent"))
            {
                this.openpage("HouseChargeManage", "房屋租赁费用", "PropertyMS.Setting.HouseChargeManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard key, page key and type name are identical for this report.
        /// </summary>
        private void btnHouseLeaseReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("HouseLeaseReport"))
            {
                this.openpage("HouseLeaseReport", "房屋租赁分析", "PropertyMS.Setting.HouseLeaseReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The cashier page is guarded by "CashierManagent" and opened as "CashierManage".
        /// </summary>
        private void btn51_Click(object sender, EventArgs e)
        {



            if (Main.HP.ContainsValue("CashierManagent"))
            {

                this.openpage("CashierManage", "收银台", "PropertyMS.Setting.CashierManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Here the page key and type name keep the "Managent" spelling, as does the guard, unlike
        /// most pages, which end in "Manage". The type string must match the class name exactly.
        /// </summary>
        private void BtnDepositManagent_Click(object sender, EventArgs e)
        {



            if (Main.HP.ContainsValue("DepositManagent"))
            {

                this.openpage("DepositManagent", "退押金", "PropertyMS.Setting.DepositManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "ChargingUpManagent" opens page and type "FeeChargingUp"; the names share only
        /// part of a word.
        /// </summary>
        private void btn52_Click(object sender, EventArgs e)
        {



            if (Main.HP.ContainsValue("ChargingUpManagent"))
            {

                this.openpage("FeeChargingUp", "交账单", "PropertyMS.Setting.FeeChargingUp");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "InvoiceManagent" opens page and type "InvoiceManage".
        /// </summary>
        private void btnInvoiceManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("InvoiceManagent"))
            {
                this.openpage("InvoiceManage", "发票管理", "PropertyMS.Setting.InvoiceManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// "JieZhuanInComeManagent" guards this handler and the next two. Allowing that one value
        /// opens all three pages, and removing it closes all three.
        /// </summary>
        private void btnJieZhuanInComeManagent_Click(object sender, EventArgs e)
        {

            if (Main.HP.ContainsValue("JieZhuanInComeManagent"))
            {
                this.openpage("JieZhuanInComeManagent", "结转收入", "PropertyMS.Setting.JieZhuanInComeManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Reuses the "JieZhuanInComeManagent" guard rather than a key of its own, so this page
        /// cannot be allowed separately from the handler above.
        /// </summary>
        private void btnJieZhuanMonthManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("JieZhuanInComeManagent"))
            {
                this.openpage("JieZhuanMonthManagent", "结转月份汇总", "PropertyMS.Setting.JieZhuanMonthManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Also guarded by "JieZhuanInComeManagent"; giving this page its own key would mean adding
        /// a matching entry wherever Main.HP is filled.
        /// </summary>
        private void btnJieZhuanDetailManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("JieZhuanInComeManagent"))
            {
                this.openpage("JieZhuanDetailManagent", "结转明细查询", "PropertyMS.Setting.JieZhuanDetailManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unlike the three handlers above, this report has its own guard key, "JieZhuanReport".
        /// </summary>
        private void btnJieZhuanReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("JieZhuanReport"))
            {
                this.openpage("JieZhuanReport", "转收入汇总表", "PropertyMS.Setting.JieZhuanReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name are the same "JieZhuanSettingManagent" string.
        /// </summary>
        private void btnJieZhuanSettingManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("JieZhuanSettingManagent"))
            {
                this.openpage("JieZhuanSettingManagent", "结转参数配置", "PropertyMS.Setting.JieZhuanSettingManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name all use "BillProofManagent".
        /// </summary>
        private void btnBillProofManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("BillProofManagent"))
            {
                this.openpage("BillProofManagent", "收据生成凭证", "PropertyMS.Setting.BillProofManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairManagent" opens "RepairRecordManage"; the guard word does not contain
        /// "Record".
        /// </summary>
        private void btn62_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairManagent"))
            {
                this.openpage("RepairRecordManage", "报修单管理", "PropertyMS.Setting.RepairRecordManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairNoticeManagent" opens page and type "RepairNoticeManage".
        /// </summary>
        private void btnRepairNoticeManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairNoticeManagent"))
            {
                this.openpage("RepairNoticeManage", "报修催办", "PropertyMS.Setting.RepairNoticeManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the same caption as btn62 but a different page key and type, so the caption alone
        /// does not tell the two pages apart.
        /// </summary>
        private void btnRepairConfirmManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairConfirmManagent"))
            {
                this.openpage("RepairConfirmManage", "报修单管理", "PropertyMS.Setting.RepairConfirmManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The notice list page, with the usual "Managent"/"Manage" split between the guard key and
        /// the page key.
        /// </summary>
        private void btnRepairNoticeListManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairNoticeListManagent"))
            {
                this.openpage("RepairNoticeListManage", "催办记录", "PropertyMS.Setting.RepairNoticeListManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairResultManagent" opens page and type "RepairResultManage".
        /// </summary>
        private void btnRepairResultManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairResultManagent"))
            {
                this.openpage("RepairResultManage", "维修结果查询", "PropertyMS.Setting.RepairResultManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairEvaluateManagent" opens the evaluation query page "RepairEvaluateManage".
        /// </summary>
        private void btnRepairEvaluateManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairEvaluateManagent"))
            {
                this.openpage("RepairEvaluateManage", "业主评价查询", "PropertyMS.Setting.RepairEvaluateManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairAssignManagent" opens page and type "RepairAssignManage".
        /// </summary>
        private void btnRepairAssignManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairAssignManagent"))
            {
                this.openpage("RepairAssignManage", "指派记录", "PropertyMS.Setting.RepairAssignManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name are all "RepairFeeReport".
        /// </summary>
        private void btnRepairFeeReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairFeeReport"))
            {
                this.openpage("RepairFeeReport", "工费汇总表", "PropertyMS.Setting.RepairFeeReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name are all "RepairFeeItemReport".
        /// </summary>
        private void btnRepairFeeItemReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairFeeItemReport"))
            {
                this.openpage("RepairFeeItemReport", "工费明细表", "PropertyMS.Setting.RepairFeeItemReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name are all "RepairBillStatusReport".
        /// </summary>
        private void btnRepairBillStatusReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairBillStatusReport"))
            {
                this.openpage("RepairBillStatusReport", "工单状态分析", "PropertyMS.Setting.RepairBillStatusReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This report shares its word stem with the RepairEvaluateManage page but is guarded
        /// separately.
        /// </summary>
        private void btnRepairEvaluateReport_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairEvaluateReport"))
            {
                this.openpage("RepairEvaluateReport", "业主评价分析", "PropertyMS.Setting.RepairEvaluateReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "ButlerProduceManagent" opens page and type "ButlerProduceManage".
        /// </summary>
        private void btnButlerProduceManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ButlerProduceManagent"))
            {
                this.openpage("ButlerProduceManage", "物业管家匹配", "PropertyMS.Setting.ButlerProduceManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RentManagent" opens "RentRecordManage", which differs from the guard word by more
        /// than the suffix.
        /// </summary>
        private void btn64_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RentManagent"))
            {
                this.openpage("RentRecordManage", "租客管理", "PropertyMS.Setting.RentRecordManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "OtherManagent" opens "OtherRecordManage", following the same pattern as btn64.
        /// </summary>
        private void btn66_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("OtherManagent"))
            {
                this.openpage("OtherRecordManage", "其他收支管理", "PropertyMS.Setting.OtherRecordManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "ComplaintProposalManagent" opens page and type "ComplaintProposalManage".
        /// </summary>
        private void btnComplaintProposalManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("ComplaintProposalManagent"))
            {
                this.openpage("ComplaintProposalManage", "投诉建议", "PropertyMS.Setting.ComplaintProposalManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "RepairerManagent" opens page and type "RepairerManage".
        /// </summary>
        private void btnRepairerManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RepairerManagent"))
            {
                this.openpage("RepairerManage", "维修员管理", "PropertyMS.Setting.RepairerManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The Wechat pages that follow each have their own guard key, so each one can be allowed
        /// separately.
        /// </summary>
        private void btnWechatPicManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatPicManagent"))
            {
                this.openpage("WechatPicManage", "微端轮播图", "PropertyMS.Setting.WechatPicManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "WechatNoticeManagent" opens page and type "WechatNoticeManage".
        /// </summary>
        private void btnWechatNoticeManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatNoticeManagent"))
            {
                this.openpage("WechatNoticeManage", "小区公告", "PropertyMS.Setting.WechatNoticeManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "WechatPropertyCardManagent" opens page and type "WechatPropertyCardManage".
        /// </summary>
        private void btnWechatPropertyCardManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatPropertyCardManagent"))
            {
                this.openpage("WechatPropertyCardManage", "物业名片", "PropertyMS.Setting.WechatPropertyCardManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatUserManagent" opens "WechatUserCodeBind"; the page name does not follow
        /// the guard word.
        /// </summary>
        private void btnWechatUserManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatUserManagent"))
            {
                this.openpage("WechatUserCodeBind", "物业账号绑定", "PropertyMS.Setting.WechatUserCodeBind");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatRoomManagent" opens "WechatRoomBind", which differs from the handler
        /// below that uses the "WechatRoomBindManagent" guard.
        /// </summary>
        private void btnWechatRoomManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatRoomManagent"))
            {
                this.openpage("WechatRoomBind", "房间业主绑定", "PropertyMS.Setting.WechatRoomBind");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatRepairerManagent" opens "WechatRepairerBind".
        /// </summary>
        private void btnWechatRepairerManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatRepairerManagent"))
            {
                this.openpage("WechatRepairerBind", "维修人员绑定", "PropertyMS.Setting.WechatRepairerBind");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatRoomBindManagent" opens "WechatRoomBindReport", not "WechatRoomBind";
        /// don't confuse this guard with the handler above.
        /// </summary>
        private void btnWechatRoomBindManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatRoomBindManagent"))
            {
                this.openpage("WechatRoomBindReport", "业主绑定统计", "PropertyMS.Setting.WechatRoomBindReport");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatSendManagent" opens "WechatSendMessage".
        /// </summary>
        private void btnWechatSendManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatSendManagent"))
            {
                this.openpage("WechatSendMessage", "通知推送", "PropertyMS.Setting.WechatSendMessage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatRecordManagent" opens "WechatSendRecord".
        /// </summary>
        private void btnWechatRecordManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatRecordManagent"))
            {
                this.openpage("WechatSendRecord", "通知记录", "PropertyMS.Setting.WechatSendRecord");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatLoginRecordManagent" opens "WechatLoginRecord".
        /// </summary>
        private void btnWechatLoginRecordManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatLoginRecordManagent"))
            {
                this.openpage("WechatLoginRecord", "微端登录记录", "PropertyMS.Setting.WechatLoginRecord");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The guard "WechatSettingManagent" opens page and type "WechatSetting".
        /// </summary>
        private void btnWechatSettingManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatSettingManagent"))
            {
                this.openpage("WechatSetting", "微信配置", "PropertyMS.Setting.WechatSetting");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard key, page key and type name all use "RoomBindManagent", unlike the Wechat room
        /// handlers above.
        /// </summary>
        private void btnRoomBindManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("RoomBindManagent"))
            {
                this.openpage("RoomBindManagent", "业主绑定密钥", "PropertyMS.Setting.RoomBindManagent");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "WechatServeTypeManagent" opens page and type "WechatServeTypeManage".
        /// </summary>
        private void btnWechatServeTypeManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatServeTypeManagent"))
            {
                this.openpage("WechatServeTypeManage", "便民服务分类", "PropertyMS.Setting.WechatServeTypeManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "WechatServeInfoManagent" opens page and type "WechatServeInfoManage".
        /// </summary>
        private void btnWechatServeInfoManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("WechatServeInfoManagent"))
            {
                this.openpage("WechatServeInfoManage", "便民服务管理", "PropertyMS.Setting.WechatServeInfoManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Guard "StockProductManagent" opens page and type "StockProductManage".
        /// </summary>
        private void btnStockProductManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("StockProductManagent"))
            {
                this.openpage("StockProductManage", "产品管理", "PropertyMS.Setting.StockProductManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Guard "StockUnitManagent" opens page and type "StockUnitManage", the last handler in the
        /// same check-then-open shape.
        /// </summary>
        private void btnStockUnitManagent_Click(object sender, EventArgs e)
        {
            if (Main.HP.ContainsValue("StockUnitManagent"))
            {
                this.openpage("StockUnitManage", "往来单位", "PropertyMS.Setting.StockUnitManage");

            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

       

        

    }
}
