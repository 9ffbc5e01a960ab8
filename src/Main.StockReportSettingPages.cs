/*
 * Click handlers of the main form that open work pages for warehouse data, stock documents,
 * reports, expense management and system settings, plus the tab strip's context menu and session
 * actions. Nearly every handler tests one string with HP.ContainsValue and, when it is found,
 * calls openpage with a page key, a tab title and a namespace-qualified type name; otherwise it
 * shows one shared error box saying there is no permission. The about box, the info editor and the
 * community change open modal dialogs owned by this form without that check. The close-all and
 * close-others menu items always keep the first tab page, and both community change paths call
 * btn0_Click before the dialog. Re-login empties UserID, UserName and HP, shows a new Login window
 * and then disposes this form.
 */
using System;
using System.Windows.Forms;

namespace PropertyMS
{
    public partial class Main : Form
    {
        #region//信息设置
        #region//仓库设置按钮
        /// <summary>
        /// The string tested against HP ("StockSettingManagent") is not the page key passed to
        /// openpage ("StockSetting"), so renaming one leaves the other untouched and both must be
        /// kept in step by hand.
        /// </summary>
        private void btnStockSettingManagent_Click(object sender, EventArgs e)
        {
            // The test is on HP's values, not its keys, and it is the only gate: when it fails,
            // nothing else in the handler runs.
            if (HP.ContainsValue("StockSettingManagent"))
            {
                // The third argument is a plain string naming a type in PropertyMS.Setting, so the
                // compiler does not check it and a misspelling compiles cleanly.
                openpage("StockSetting", "仓库资料设置", "PropertyMS.Setting.StockSetting");
            }
            else
            {
                // The denied path only shows this modal OK box with an error icon; no page is
                // opened and no tab changes.
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region//业务处理
        #region//入库单管理
        /// <summary>
        /// Gated by "StockInManagent" but opens the page keyed "StockInManage"; the two spellings
        /// differ in their endings, so copy each one exactly when editing.
        /// </summary>
        private void btnStockInManagent_Click(object sender, EventArgs e)
        {
            // Like every handler in this file, the value must match what HP holds exactly for the
            // page to open.
            if (HP.ContainsValue("StockInManagent"))
            {
                openpage("StockInManage", "入库单", "PropertyMS.Setting.StockInManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//出库单管理
        /// <summary>
        /// Same pattern for stock-out documents: the gate value ends in "Managent", while the page
        /// key and type name end in "Manage".
        /// </summary>
        private void btnStockOutManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockOutManagent"))
            {
                openpage("StockOutManage", "出库单", "PropertyMS.Setting.StockOutManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//盘点单管理
        /// <summary>
        /// Inventory-count documents: gate "StockInventoryManagent", page key and type
        /// "StockInventoryManage".
        /// </summary>
        private void btnStockInventoryManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockInventoryManagent"))
            {
                openpage("StockInventoryManage", "盘点单", "PropertyMS.Setting.StockInventoryManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//转仓单管理
        /// <summary>
        /// Gate "StockAllotManagent" opens the StockAllotManage page, whose tab title is the
        /// allocation order shown in the call.
        /// </summary>
        private void btnStockAllotManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockAllotManagent"))
            {
                openpage("StockAllotManage", "调拨单", "PropertyMS.Setting.StockAllotManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Borrow documents follow the same gate-then-open shape; the gate value and the page key
        /// again differ only in their endings.
        /// </summary>
        private void btnStockBorrowManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockBorrowManagent"))
            {
                openpage("StockBorrowManage", "借用单", "PropertyMS.Setting.StockBorrowManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Return documents: gate "StockReturnManagent", page "StockReturnManage".
        /// </summary>
        private void btnStockReturnManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockReturnManagent"))
            {
                openpage("StockReturnManage", "归还单", "PropertyMS.Setting.StockReturnManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region//查询管理
        #region//库存查询
        /// <summary>
        /// The stock query page is opened by the page key "StockSelectManage" after the check on
        /// "StockSelectManagent".
        /// </summary>
        private void btnStockSelectManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockSelectManagent"))
            {
                openpage("StockSelectManage", "库存查看", "PropertyMS.Setting.StockSelectManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region//报表统计
        /// <summary>
        /// From here on the report handlers use one string for the HP check, the page key and the
        /// type name suffix, so a rename must change all three places in the call pair.
        /// </summary>
        private void BtnStockInReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockInReport"))
            {
                openpage("StockInReport", "入库汇总表", "PropertyMS.Setting.StockInReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Detail report for stock-in; it is kept apart from the summary above by its own gate
        /// value, so a user can hold either one alone.
        /// </summary>
        private void BtnStockInDetailReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockInDetailReport"))
            {
                openpage("StockInDetailReport", "入库明细表", "PropertyMS.Setting.StockInDetailReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stock-out summary report, same single-name pattern as the stock-in summary.
        /// </summary>
        private void BtnStockOutReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockOutReport"))
            {
                openpage("StockOutReport", "出库汇总表", "PropertyMS.Setting.StockOutReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stock-out detail report; its gate and page key are both "StockOutDetailReport".
        /// </summary>
        private void BtnStockOutDetailReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockOutDetailReport"))
            {
                openpage("StockOutDetailReport", "出库明细表", "PropertyMS.Setting.StockOutDetailReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Borrow summary report; the tab title passed here is what appears on the new tab.
        /// </summary>
        private void BtnStockBorrowReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockBorrowReport"))
            {
                openpage("StockBorrowReport", "借用汇总表", "PropertyMS.Setting.StockBorrowReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Borrow detail report, gated separately from the borrow summary.
        /// </summary>
        private void BtnStockBorrowDetailReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockBorrowDetailReport"))
            {
                openpage("StockBorrowDetailReport", "借用明细表", "PropertyMS.Setting.StockBorrowDetailReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Return summary report, same shape as the borrow summary.
        /// </summary>
        private void BtnStockReturnReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockReturnReport"))
            {
                openpage("StockReturnReport", "归还汇总表", "PropertyMS.Setting.StockReturnReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Return detail report; gate, page key and type suffix are all "StockReturnDetailReport".
        /// </summary>
        private void BtnStockReturnDetailReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockReturnDetailReport"))
            {
                openpage("StockReturnDetailReport", "归还明细表", "PropertyMS.Setting.StockReturnDetailReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Overall stock report, gated by "StockReport".
        /// </summary>
        private void BtnStockReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockReport"))
            {
                openpage("StockReport", "库存报表", "PropertyMS.Setting.StockReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Borrow analysis report, gated by "StockBorrowAnalysisReport".
        /// </summary>
        private void BtnStockBorrowAnalysisReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("StockBorrowAnalysisReport"))
            {
                openpage("StockBorrowAnalysisReport", "借用分析表", "PropertyMS.Setting.StockBorrowAnalysisReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Business report; the handlers from here to the expense section open fee and billing
        /// reports with the same single-name pattern.
        /// </summary>
        private void BtnBusinessReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BusinessReport"))
            {
                openpage("BusinessReport", "营业报表", "PropertyMS.Setting.BusinessReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Monthly fee summary, gated by "MonthReport".
        /// </summary>
        private void BtnMonthReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("MonthReport"))
            {
                openpage("MonthReport", "月度收费汇总", "PropertyMS.Setting.MonthReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Community fee summary; the gate value "AllReport" matches the page key.
        /// </summary>
        private void BtnAllReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("AllReport"))
            {
                openpage("AllReport", "小区收费汇总", "PropertyMS.Setting.AllReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Settlement summary report.
        /// </summary>
        private void BtnChargeReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargeReport"))
            {
                openpage("ChargeReport", "结算汇总表", "PropertyMS.Setting.ChargeReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Settlement detail report, gated separately from the summary above.
        /// </summary>
        private void BtnChargeItemReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargeItemReport"))
            {
                openpage("ChargeItemReport", "结算明细表", "PropertyMS.Setting.ChargeItemReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Arrears summary report.
        /// </summary>
        private void BtnArrearsReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ArrearsReport"))
            {
                openpage("ArrearsReport", "欠费汇总表", "PropertyMS.Setting.ArrearsReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Arrears detail report; its gate "ArrearsItemReport" is independent of the summary's.
        /// </summary>
        private void BtnArrearsItemReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ArrearsItemReport"))
            {
                openpage("ArrearsItemReport", "欠费明细表", "PropertyMS.Setting.ArrearsItemReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The handler name gives no hint of its target: it gates and opens ChargeAnalysisReport,
        /// the collection rate analysis page.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargeAnalysisReport"))
            {
                openpage("ChargeAnalysisReport", "收费率分析表", "PropertyMS.Setting.ChargeAnalysisReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Receivable analysis report.
        /// </summary>
        private void BtnReceivableAnalysisReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ReceivableAnalysisReport"))
            {
                openpage("ReceivableAnalysisReport", "应收分析表", "PropertyMS.Setting.ReceivableAnalysisReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Receipt summary report.
        /// </summary>
        private void BtnReceiptReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ReceiptReport"))
            {
                openpage("ReceiptReport", "收据汇总表", "PropertyMS.Setting.ReceiptReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Discount summary report.
        /// </summary>
        private void BtnDiscountReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("DiscountReport"))
            {
                openpage("DiscountReport", "优惠汇总表", "PropertyMS.Setting.DiscountReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Receipt query page; despite the Report suffix in its names, its tab title is the query
        /// title shown in the call.
        /// </summary>
        private void BtnBillReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BillReport"))
            {
                openpage("BillReport", "收据查询", "PropertyMS.Setting.BillReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Settlement detail query, gated by "BillItemReport".
        /// </summary>
        private void BtnBillItemReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BillItemReport"))
            {
                openpage("BillItemReport", "结算明细查询", "PropertyMS.Setting.BillItemReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Deposit analysis report.
        /// </summary>
        private void BtnDepositReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("DepositReport"))
            {
                openpage("DepositReport", "押金分析表", "PropertyMS.Setting.DepositReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Fee summary by room, gated by "RoomChargeReport".
        /// </summary>
        private void BtnRoomChargeReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("RoomChargeReport"))
            {
                openpage("RoomChargeReport", "收费汇总表", "PropertyMS.Setting.RoomChargeReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Monthly arrears per household, gated by "MonthArrearsReport".
        /// </summary>
        private void BtnMonthArrearsReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("MonthArrearsReport"))
            {
                openpage("MonthArrearsReport", "分户月度欠费", "PropertyMS.Setting.MonthArrearsReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region//运营支出管理
        /// <summary>
        /// Operating expense entry: unlike the stock handlers, the gate value ("OperateFeeManage")
        /// is the same string as the page key.
        /// </summary>
        private void BtnOperateFeeManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("OperateFeeManage"))
            {
                openpage("OperateFeeManage", "运营支出录入", "PropertyMS.Setting.OperateFeeManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Operating expense summary report.
        /// </summary>
        private void BtnOperateFeeReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("OperateFeeReport"))
            {
                openpage("OperateFeeReport", "运营支出汇总", "PropertyMS.Setting.OperateFeeReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Operating income and expense analysis, gated by "OperateBalanceReport".
        /// </summary>
        private void BtnOperateBalanceReport_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("OperateBalanceReport"))
            {
                openpage("OperateBalanceReport", "运营收支分析", "PropertyMS.Setting.OperateBalanceReport");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        //支出管理
        private void BtnOutFeeManagent_Click(object sender, EventArgs e)
        {
            // Expense management page; gate and page key are both "OutFeeManage".
            if (HP.ContainsValue("OutFeeManage"))
            {
                openpage("OutFeeManage", "支出费用管理", "PropertyMS.Setting.OutFeeManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //关联管理
        private void BtnChargeOutManagent_Click(object sender, EventArgs e)
        {
            // Link between charge and expense items; gate and page key are both "ChargeOutManage".
            if (HP.ContainsValue("ChargeOutManage"))
            {
                openpage("ChargeOutManage", "收支费用关联", "PropertyMS.Setting.ChargeOutManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//系统管理
        #region//用户账号按钮
        /// <summary>
        /// User accounts: gate "UserInfoManagent", page key and type "UserInfo".
        /// </summary>
        private void btn91_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("UserInfoManagent"))
            {
                openpage("UserInfo", "用户账号", "PropertyMS.Setting.UserInfo");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//角色权限按钮
        /// <summary>
        /// Roles and permissions page, gated by "RoleManagent"; the page key is just "Role".
        /// </summary>
        private void btn92_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("RoleManagent"))
            {
                openpage("Role", "角色权限", "PropertyMS.Setting.Role");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//菜单按钮
        /// <summary>
        /// Menu button settings, gate "MenuButtonManagent", page "MenuButton".
        /// </summary>
        private void btnMenuButtonManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("MenuButtonManagent"))
            {
                openpage("MenuButton", "菜单按钮", "PropertyMS.Setting.MenuButton");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//扫码收款设置按钮
        /// <summary>
        /// Scan-to-pay settings, gate "PayCodeManagent", page "PayCode".
        /// </summary>
        private void btnPayCodeManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("PayCodeManagent"))
            {
                openpage("PayCode", "扫码收款设置", "PropertyMS.Setting.PayCode");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//水表退费设置按钮
        /// <summary>
        /// Gate "MeterTuiTagManagent" opens the MeterTuiTag page with the tab title passed in this
        /// call.
        /// </summary>
        private void btnMeterTuiTagManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("MeterTuiTagManagent"))
            {
                openpage("MeterTuiTag", "供暖费标签", "PropertyMS.Setting.MeterTuiTag");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//收款方式
        /// <summary>
        /// Payment methods: gate "ReceiveMoneyManagent", page "ReceiveMoney".
        /// </summary>
        private void btn94_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ReceiveMoneyManagent"))
            {
                openpage("ReceiveMoney", "收款方式", "PropertyMS.Setting.ReceiveMoney");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//费用归属
        /// <summary>
        /// Fee attribution; the gate value and the page key are both "ChargingDivide".
        /// </summary>
        private void btn95_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargingDivide"))
            {
                openpage("ChargingDivide", "费用归属", "PropertyMS.Setting.ChargingDivide");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//参数设置按钮
        /// <summary>
        /// Parameter settings: gate "ReceiveSetManagent", page "ReceiveSet".
        /// </summary>
        private void btn93_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ReceiveSetManagent"))
            {
                openpage("ReceiveSet", "参数设置", "PropertyMS.Setting.ReceiveSet");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//设置打印模版按钮
        /// <summary>
        /// Print template design: gate "PrintDesignManagent", page "PrintDesign".
        /// </summary>
        private void btnPrintDesignManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("PrintDesignManagent"))
            {
                openpage("PrintDesign", "设置打印模板", "PropertyMS.Setting.PrintDesign");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//修改单据日期
        /// <summary>
        /// Changing document dates; here the gate, the page key and the type name all use
        /// "BillDateManagent", ending included.
        /// </summary>
        private void btnBillDateManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BillDateManagent"))
            {
                openpage("BillDateManagent", "修改单据日期", "PropertyMS.Setting.BillDateManagent");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//数据备份按钮
        /// <summary>
        /// Data backup: gate "BackUpManagent" opens the page keyed "DataBackUp", so the two names
        /// share no common stem.
        /// </summary>
        private void btn96_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("BackUpManagent"))
            {
                openpage("DataBackUp", "数据备份", "PropertyMS.Setting.DataBackUp");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The about box is the one entry in this section shown without an HP check.
        /// </summary>
        private void btn97_Click(object sender, EventArgs e)
        {
            AboutSystem aboutsystem = new AboutSystem();
            // Setting Owner keeps the about box above this form while it is open.
            aboutsystem.Owner = this;
            aboutsystem.StartPosition = FormStartPosition.CenterScreen;
            // ShowDialog blocks this handler until the about box is closed.
            aboutsystem.ShowDialog();
        }
        #endregion
        /// <summary>
        /// 小区管理
        /// </summary>
        private void btnCommunityManagent_Click(object sender, EventArgs e)
        {
            // Community management: gate "CommunityManagent", page "CommunityManage".
            if (HP.ContainsValue("CommunityManagent"))
            {
                openpage("CommunityManage", "小区管理", "PropertyMS.Setting.CommunityManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #region//日志管理
        #region//登录日志
        /// <summary>
        /// Account login records: gate "LoginRecordManagent", page "LoginRecordManage".
        /// </summary>
        private void btnLoginRecordManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("LoginRecordManagent"))
            {
                openpage("LoginRecordManage", "账号登录记录", "PropertyMS.Setting.LoginRecordManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//操作日志
        /// <summary>
        /// Operation log: gate "LogManagent", page "LogManage".
        /// </summary>
        private void btnLogManagent_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("LogManagent"))
            {
                openpage("LogManage", "操作日志", "PropertyMS.Setting.LogManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region//收费类型管理
        /// <summary>
        /// Charge item types: the gate value is "ChargingType", but the page key adds "Manage".
        /// </summary>
        private void btnChargingType_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("ChargingType"))
            {
                openpage("ChargingTypeManage", "收费项目类型", "PropertyMS.Setting.ChargingTypeManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//报修类型管理
        /// <summary>
        /// Repair types: gate "RepairType", page "RepairTypeManage".
        /// </summary>
        private void btnRepairType_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("RepairType"))
            {
                openpage("RepairTypeManage", "报修类型", "PropertyMS.Setting.RepairTypeManage");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region//金蝶凭证对接
        /// <summary>
        /// Kingdee voucher link settings; gate, page key and type suffix are all
        /// "KingdeeLinkSetting".
        /// </summary>
        private void BtnKingdeeLinkSetting_Click(object sender, EventArgs e)
        {
            if (HP.ContainsValue("KingdeeLinkSetting"))
            {
                openpage("KingdeeLinkSetting", "金蝶凭证对接", "PropertyMS.Setting.KingdeeLinkSetting");
            }
            else
            {
                MessageBox.Show("无权限!", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #endregion
        #region//标签页右击事件菜单

        private void tabControl1_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button opens the menu; a right click does not select the tab under
            // the pointer, so the menu items act on whichever page is already selected.
            if (e.Button == MouseButtons.Right)
            {
                // Control.MousePosition is in screen coordinates, which is what
                // ContextMenuStrip.Show(int, int) takes, so the menu appears at the pointer.
                this.contextMenuStrip1.Show(Control.MousePosition.X, Control.MousePosition.Y);
            }
        }

        /// <summary>
        /// The community name label and the change picture both route to ExchangeCommunity, so the
        /// switch behaves the same from either one.
        /// </summary>
        private void lblComunityName_Click(object sender, EventArgs e)
        {
            ExchangeCommunity();
        }

        private void PBChange_Click(object sender, EventArgs e)
        {
            ExchangeCommunity();
        }

        /// <summary>
        /// Switches community: asks for confirmation only when pages beyond the first are open,
        /// then calls btn0_Click and shows the ChangeCommunity dialog.
        /// </summary>
        private void ExchangeCommunity()
        {
            // Count > 1 means at least one page beyond the first is open; with one page or none
            // the switch goes ahead without asking.
            if (tabControl1.TabPages.Count > 1)
            {
                DialogResult MsgBoxResult;
                // With OKCancel, any result other than OK, closing the box included, leaves the
                // pages and the community as they were.
                MsgBoxResult = MessageBox.Show("更换小区时，系统会自动关闭已打开的窗口，是否继续？", "提示", MessageBoxButtons.OKCancel);
                if (MsgBoxResult == DialogResult.OK)
                {
                    // Pages are closed before the dialog opens, so only the first page is left
                    // while the community is changed; the menu handler is reused by calling it
                    // directly with null arguments.
                    this.关闭全部ToolStripMenuItem_Click(null, null);
                    // btn0_Click is called directly with null arguments on both paths, before
                    // ChangeCommunity is shown.
                    this.btn0_Click(null, null);
                    ChangeCommunity sf = new ChangeCommunity();
                    sf.Owner = this;
                    sf.StartPosition = FormStartPosition.CenterScreen;
                    // Owner and CenterScreen are set before ShowDialog, which blocks here until
                    // ChangeCommunity closes.
                    sf.ShowDialog();
                }
            }
            else
            {
                // Same sequence as the confirmed path minus closing pages, since nothing beyond
                // the first page is open.
                this.btn0_Click(null, null);
                ChangeCommunity sf = new ChangeCommunity();
                sf.Owner = this;
                sf.StartPosition = FormStartPosition.CenterScreen;
                sf.ShowDialog();
            }
        }

        private void lblInfoEdit_Click(object sender, EventArgs e)
        {
            // Opens the info editor as a modal dialog centered on screen, with this form as its
            // owner.
            InfoEdit infoeidt = new InfoEdit();
            infoeidt.Owner = this;
            infoeidt.StartPosition = FormStartPosition.CenterScreen;
            infoeidt.ShowDialog();
            // Dispose is needed here because a form shown with ShowDialog is only hidden when it
            // closes; it runs after the dialog has returned.
            infoeidt.Dispose();
        }

        private void 关闭全部ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The first page is selected before the others go: removing the selected page makes
            // Mono's TabControl read a stale index and throw.
            tabControl1.SelectedIndex = 0;
            // Walks from the last index down to 1, so each removal leaves the indexes still to
            // visit unchanged: with 4 pages it removes 3, then 2, then 1, and keeps page 0. With
            // one page or none, the loop body never runs.
            for (int i = (tabControl1.TabPages.Count - 1); i > 0; i--)
            {
                this.tabControl1.TabPages.Remove(tabControl1.TabPages[i]);
            }
        }
        private void 关闭当前页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reuses tabpage_ControlRemoved by calling it directly with a null sender and null
            // event arguments instead of raising an event.
            this.tabpage_ControlRemoved(null, null);
        }
        private void 关闭其他页ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The selected index is read once before any removal, and every later comparison uses
            // this original value.
            int i = this.tabControl1.SelectedIndex;
            // Counting down to 1 keeps page 0 and means a removal never shifts a page still to be
            // checked; with 5 pages and page 2 selected it removes 4, 3 and 1, leaving the
            // original pages 0 and 2.
            for (int j = (tabControl1.TabPages.Count - 1); j > 0; j--)
            {
                // When page 0 is selected, or nothing is selected (index -1), this never skips, so
                // every page but the first is removed.
                if (j != i)
                {
                    this.tabControl1.TabPages.Remove(tabControl1.TabPages[j]);
                }
            }
        }
        #endregion

        private void lblRelogin_Click(object sender, EventArgs e)
        {
            // Only Yes goes on; No leaves the session and this form untouched.
            DialogResult db = MessageBox.Show("确定要重新登录吗?", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
            if (db == DialogResult.Yes)
            {
                // The chained assignment sets UserID and UserName to the same empty string.
                UserID = UserName = "";
                // HP is emptied here, so any HP.ContainsValue check run afterwards finds nothing
                // until HP is filled again.
                HP.Clear();
                Login l = new Login();
                // The new Login window is shown without blocking, before this form is disposed, so
                // it is already open when the main form goes away.
                l.Show();
                this.Dispose();
            }
        }
    }
}
