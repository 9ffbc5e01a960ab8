/*
 * Adapts HotMeterManage to meter type 1 and replaces its billing step. ProductReceivable reads
 * every unbilled type-1 reading of the current community that has a previous reading, and prices
 * it with the charging item's rounding. It saves it through SaveReceivableItem, adds a wastage
 * receivable when one is named, and passes saved readings to UpdateProStatus. It then reports
 * expected, succeeded and failed counts in one message.
 */
using System;
using System.Data;
using PropertyMS.DAL;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 抄分户表：抄暖表（HotMeterManage）的分户表版本，仪表类型 1、不用暖费标签；
    /// 计费为用量 × 单价，设了损耗时再生成损耗应收。
    /// </summary>
    public class RoomMeterManage : HotMeterManage
    {
        public RoomMeterManage()
        {
            MeterTypeID = "1";
            PageName = "抄分户表";
            UseTuiTag = false;
            CmbTuiTag.Visible = false;
            label23.Visible = false;
            LblTitle.Text = "分户表抄表单";
            this.Name = "RoomMeterManage";
        }

        //生成账单
        protected override void ProductReceivable()
        {
            // Bills every unbilled room reading of the community that has a previous reading:
            // amount = usage × price, rounded as the item says; a wastage receivable follows when set.
            DataTable dt = SQLHelper.GetDatatable("select R.Meter_Fee_ID,I.Charging_Item_ID,I.Charging_Item_Name,R.Room_ID,R.Account_Month,R.Befor_Date,R.Now_Date,R.Befor_Reading,R.Now_Reading,R.Now_Reading-R.Befor_Reading as Water_Amount,I.Charging_Item_Price,Wastage_Fee_Name,Wastage_Fee from E_Fee_Meter_Reading R,E_Basic_Charging_Item I where R.Charging_Item_ID=I.Charging_Item_ID and I.Meter_Type=1 and R.Befor_Reading IS Not Null and R.Meter_Fee_Status=0 and R.Community_ID=" + Main.CommunityID);
            // With no rows the loop is skipped, and a warning that nothing needs generating is
            // shown instead of counts.
            if (dt.Rows.Count > 0)
            {
                int shouldnum = 0, sucelenum = 0, faielenum = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    shouldnum += 1;
                    DataRow r = dt.Rows[i];
                    // Rounding digits and rounding type come from the first row for this charging
                    // item, so Rows[0] needs that item to have a row.
                    DataTable tbPointInfo = SQLHelper.GetPointInfoByChargeID(r["Charging_Item_ID"].ToString());
                    int PointNum = Convert.ToInt32(tbPointInfo.Rows[0]["Charging_Item_PointNumber"].ToString());
                    int PointType = Convert.ToInt32(tbPointInfo.Rows[0]["Charging_Item_PointType"].ToString());
                    // Usage is the query's Now_Reading minus Befor_Reading, for example 1250 −
                    // 1200 = 50. At a price of 3.5 that gives 175 before SetDecimalPointNew
                    // applies the item's digits and rounding type.
                    decimal Usage = Convert.ToDecimal(r["Water_Amount"].ToString());
                    decimal Fee = InitForm.SetDecimalPointNew((Usage * Convert.ToDecimal(r["Charging_Item_Price"].ToString())).ToString(), PointNum, PointType);
                    // Fee is passed as both of the last two amounts. Only a return value of 1
                    // counts as success and leads to the wastage and status steps.
                    int result = SaveReceivableItem(r["Meter_Fee_ID"].ToString(), r["Charging_Item_ID"].ToString(), r["Charging_Item_Name"].ToString(), r["Room_ID"].ToString(), r["Account_Month"].ToString(),
                        r["Befor_Date"].ToString(), r["Now_Date"].ToString(), ToSqlNumber(r["Befor_Reading"]), ToSqlNumber(r["Now_Reading"]), ToSqlNumber(Usage), ToSqlNumber(r["Charging_Item_Price"]), ToSqlNumber(Fee), ToSqlNumber(Fee));
                    if (result == 1)
                    {
                        //生成损耗
                        if (r["Wastage_Fee_Name"].ToString() != "损耗费用名称")
                        {
                            decimal Wastage = InitForm.SetDecimalPointNew((Usage * Convert.ToDecimal(r["Wastage_Fee"].ToString())).ToString(), PointNum, PointType);
                            SaveReceivableItem(r["Meter_Fee_ID"].ToString(), r["Charging_Item_ID"].ToString(), r["Wastage_Fee_Name"].ToString(), r["Room_ID"].ToString(), r["Account_Month"].ToString(),
                                r["Befor_Date"].ToString(), r["Now_Date"].ToString(), ToSqlNumber(r["Befor_Reading"]), ToSqlNumber(r["Now_Reading"]), ToSqlNumber(Usage), ToSqlNumber(r["Wastage_Fee"]), ToSqlNumber(Wastage), ToSqlNumber(Wastage));
                        }
                        // Only readings whose receivable was saved reach UpdateProStatus. A failed
                        // one is counted and left as it was.
                        UpdateProStatus(r["Meter_Fee_ID"].ToString());
                        sucelenum += 1;
                    }
                    else
                    {
                        faielenum += 1;
                    }
                }
                // The message always gives the expected count and adds success and failure lines
                // only when they are non-zero, for example 应生成 3, 成功 2, 失败 1.
                string TipsInfo = "";
                TipsInfo += "应生成： " + shouldnum.ToString() + " 条。";
                if (sucelenum != 0)
                {
                    TipsInfo = TipsInfo + "\n成功： " + sucelenum.ToString() + " 条。";
                }
                if (faielenum != 0)
                {
                    TipsInfo = TipsInfo + "\n失败： " + faielenum.ToString() + " 条。";
                }
                MessageBox.Show(TipsInfo, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("没有需要生成应收的明细！","消息提示",MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
        }
    }
}
