/*
 * Builds the detail query for other income and expense: one row per voucher of the community dated
 * within the range, with its type, status and payment method names.
 */
namespace PropertyMS.Setting
{
    public class OtherReportItem : ReportViewerItem
    {
        public OtherReportItem()
        {
            ReportTitle = "其他收支汇总";
        }

        protected override string DataSql()
        {
            // Both date bounds are inclusive; the payment method and operator filters built by In
            // are appended after them, before the sort by voucher date and ID.
            return "select CONVERT(varchar(10), X.Usual_Other_BillDate, 23) as '单据日期', T.Other_Bill_Type_Name as '收支类型', X.Usual_Other_Name as '名称', X.Usual_Other_Amount as '金额'"
                + ", M.ReceiveMoney_Name as '收款方式', S.Other_Bill_Status_Name as '状态', X.Usual_Other_Mark as '备注', X.Usual_Other_User as '操作员'"
                + " from U_Basic_Other_Record X left join Sys_Other_Bill_Type T on T.Other_Bill_Type_ID = X.Other_Bill_Type_ID"
                + " left join Sys_Other_Bill_Status S on S.Other_Bill_Status_ID = X.Other_Bill_Status_ID left join E_Basic_ReceiveMoney M on M.ReceiveMoney_ID = X.ReceiveMoney_ID"
                + " where X.Community_ID = @CID and X.Usual_Other_BillDate >= @SDate and X.Usual_Other_BillDate <= @EDate" + In("X.ReceiveMoney_ID", ReceiveTypeID) + In("X.Usual_Other_User", UserID)
                + " order by X.Usual_Other_BillDate, X.Usual_Other_ID";
        }
    }
}
