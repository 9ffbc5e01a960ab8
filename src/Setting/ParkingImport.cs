/*
 * Imports parking spaces from a spreadsheet grid into E_Basic_Parking_Item. ImportDialog gets the
 * title, the template name, the three rejection reasons and the expected columns. RowOk screens
 * each row's numbers. CheckRow then resolves names to IDs and returns a rejection reason, or null
 * for an accepted row, along with a deferred insert.
 */
using PropertyMS.DAL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    public class ParkingImport : ImportDialog
    {
        public ParkingImport() : base("车位资料导入", "车位模板", new[] { "重复", "车位区域错误", "收费项目错误" }, "车位区域", "车位", "排序", "租赁费用", "租赁单价", "管理费用", "管理费单价")
        {
        }

        protected override bool RowOk(DataRow r)
        {
            // A row passes only if 排序 parses as an integer and both unit prices parse as decimals;
            // the parsed values are discarded and parsed again inside the insert.
            return int.TryParse(r["排序"].ToString(), out int ord) &&
                decimal.TryParse(r["租赁单价"].ToString(), out decimal fee) &&
                decimal.TryParse(r["管理费单价"].ToString(), out decimal managefee);
        }

        /// <summary>
        /// 车位区域须已存在，租赁费用、管理费用为车位租赁类、车位管理类的收费项目，车位编号在本小区内已存在的不导入
        /// </summary>
        protected override string CheckRow(DataGridViewCellCollection cells, out Action insert)
        {
            // An empty result from GetID is treated below as no match.
            string areaid = GetID("select Parking_Area_ID from E_Basic_Parking_Area where Parking_Area_Name=@Name and Community_ID=@CommunityID", cells["车位区域"].Value.ToString());
            string leaseid = GetID("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name=@Name and Charging_ParkFeeType=1 and Charging_Item_ID_Contact=0 and Community_ID=@CommunityID", cells["租赁费用"].Value.ToString());
            string manageid = GetID("select Charging_Item_ID from E_Basic_Charging_Item where Charging_Item_Name=@Name and Charging_ParkFeeType=2 and Charging_Item_ID_Contact=0 and Community_ID=@CommunityID", cells["管理费用"].Value.ToString());
            string code = cells["车位"].Value.ToString();
            // The lambda only captures values; its Convert calls run when the caller invokes
            // insert, so building it before the checks does not throw on an empty, unmatched ID.
            // New spaces are inserted with status 1.
            insert = () => SQLHelper.ExcuteScalar("insert into E_Basic_Parking_Item(Parking_Area_ID,Parking_Item_Code,Parking_Item_Ord,Parking_Item_LeaseID,Parking_Item_Fee,Parking_Item_ManageID,Parking_Item_ManageFee,Parking_Status_ID,Community_ID) values(@AreaID,@Code,@Ord,@LeaseID,@Fee,@ManageID,@ManageFee,1,@CommunityID)",
                new SqlParameter("@AreaID", Convert.ToInt32(areaid)),
                new SqlParameter("@Code", code),
                new SqlParameter("@Ord", Convert.ToInt32(cells["排序"].Value.ToString())),
                new SqlParameter("@LeaseID", Convert.ToInt32(leaseid)),
                new SqlParameter("@Fee", Convert.ToDecimal(cells["租赁单价"].Value.ToString())),
                new SqlParameter("@ManageID", Convert.ToInt32(manageid)),
                new SqlParameter("@ManageFee", Convert.ToDecimal(cells["管理费单价"].Value.ToString())),
                new SqlParameter("@CommunityID", Convert.ToInt32(Main.CommunityID)));
            // Checks run in this order: area first, then both fee items, then a duplicate space
            // code within this community. A null result means the row may be inserted.
            if (areaid == "") return "车位区域错误";
            if (leaseid == "" || manageid == "") return "收费项目错误";
            return Checkinfo.checkrepeatstringadd2("E_Basic_Parking_Item", "Parking_Item_Code", code, "Community_ID", Convert.ToInt32(Main.CommunityID)) == 0 ? null : "重复";
        }
    }
}
