-- PropertyMS database schema (SQL Server / T-SQL).
-- Every table and column that the program (src/) reads or writes. Batches end with GO.
-- Money/amounts/areas/quantities decimal(18,2), unit prices, meter readings, usage shares,
-- averages and daily rates decimal(18,4), ids, flags and codes int, dates datetime.
-- Lookup tables (Sys_* status/type lists, E_Basic_Charging_Type) use fixed int keys that the code compares,
-- their rows are in Seed.sql.

-- communities (小区), Login, ChangeCommunity, Main workbench, every report title, InitForm.GetBillCode (Community_Code)
CREATE TABLE E_Basic_Info_Community (
    Community_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_Name nvarchar(50),
    Community_Code nvarchar(50),  -- 4 chars: bill numbers take the channel code at position 13 (SUBSTRING(Charge_Record_No,13,1))
    Community_Tel nvarchar(50),
    Community_Ord int DEFAULT 0
)
GO

-- buildings (楼座), Main workbench, RoomManage, RoomImport, every floor/unit/room cascade and report
CREATE TABLE E_Basic_Info_Floor (
    Floor_ID int IDENTITY(1,1) PRIMARY KEY,
    Floor_Name nvarchar(50),
    Floor_Ord int DEFAULT 0,
    Community_ID int
)
GO

-- units (单元) of a building, same users as E_Basic_Info_Floor
CREATE TABLE E_Basic_Info_Unit (
    Unit_ID int IDENTITY(1,1) PRIMARY KEY,
    Unit_Name nvarchar(50),
    Floor_ID int,
    Unit_Ord int DEFAULT 0
)
GO

-- rooms and owners (房间业主), RoomManage, RoomImport, RoomPicManagent, CashierManage, HouseLease*, meters, reports
CREATE TABLE E_Basic_Info_Room (
    Room_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Floor_ID int,
    Unit_ID int,
    Room_Code nvarchar(50),
    Room_Floor int,
    Building_Area decimal(18,2) DEFAULT 0,
    Living_Area decimal(18,2) DEFAULT 0,
    Room_Type int DEFAULT 1,  -- 1 住宅, 0 商铺 (SetChargeDateManage also names 2 公寓, 3 写字楼, 4 其他)
    Sale_Type int DEFAULT 1,  -- 1 计费/已售, 0 不计费/未售
    Empty_Room int DEFAULT 1,  -- 1 入住, 0 空置
    LeaseTag_ID int DEFAULT 2,  -- 1 可租赁, else 不可租赁
    HouseLeaseStatus_ID int DEFAULT 1,  -- Sys_HouseLeaseStatus: 1 空闲, 2 已租, 3 预约
    Room_LeasePrice decimal(18,4) DEFAULT 0,
    Room_Owner nvarchar(50),
    Sex int DEFAULT 1,  -- 1 男, 0 女
    Tel nvarchar(50),
    ID_Card nvarchar(50),
    Check_IN_Date datetime,
    Charging_Date datetime,
    Room_Mark nvarchar(500),
    Room_User nvarchar(50),
    Room_Date datetime
)
GO

-- family members of a room, Main workbench room lookup, RoomPicManagent
CREATE TABLE E_Basic_Info_Family (
    Family_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Family_Name nvarchar(50),
    Family_Sex int,  -- 1 男, 0 女
    Family_Tel nvarchar(50),
    Family_Card nvarchar(50),
    Family_Rel nvarchar(50),
    Family_Mark nvarchar(500)
)
GO

-- move-in/out records (迁入迁出), RoomPicManagent
CREATE TABLE E_Basic_Move_Record (
    Move_InOut_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_ID int,
    Move_Type nvarchar(50),  -- shown as is (迁入/迁出)
    Move_Name nvarchar(50),
    Move_Sex int,  -- 1 男, 0 女
    Move_Tel nvarchar(50),
    Move_ID_Card nvarchar(50),
    Move_InOut_Date datetime,
    Move_Mark nvarchar(500),
    Move_User nvarchar(50),
    Move_Date datetime
)
GO

-- tenants of a room (租客), RoomPicManagent, RoomManage delete check, Bill/BillView (RentNameFirst)
CREATE TABLE U_Basic_Rent_Record (
    Usual_Rent_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_ID int,
    Rent_Name nvarchar(50),
    Rent_Sex int,  -- 1 男, 0 女
    Rent_Tel nvarchar(50),
    Rent_ID_Card nvarchar(50),
    Rent_Start_Date datetime,
    Rent_End_Date datetime,
    Contract_No nvarchar(50),
    Sign_Date datetime,
    Rent_Status int DEFAULT 1,  -- 1 租赁中, else 退租
    Rent_Mark nvarchar(500),
    Rent_User nvarchar(50),
    Rent_Date datetime
)
GO

-- linked-room groups (关联房间), RoomLinkManagentAddEdit, CashierManage, BillLinkIncome
CREATE TABLE E_Basic_Room_Link (
    Room_Link_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_Link_Title nvarchar(200),
    Room_Link_Mark nvarchar(500),
    Room_Link_User nvarchar(50),
    Room_Link_Date datetime
)
GO

-- rooms of a linked-room group, RoomLinkManagentAddEdit, CashierManage
CREATE TABLE E_Basic_Room_LinkItem (
    Room_LinkItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_Link_ID int,
    Room_ID int,
    Community_ID int,
    Room_LinkItem_User nvarchar(50),
    Room_LinkItem_Date datetime
)
GO

-- fee types, fixed codes compared by the code (CashierManage, FeeNextRound, meters, reports)
CREATE TABLE E_Basic_Charging_Type (
    Charging_Type_ID int NOT NULL PRIMARY KEY,  -- 0 租赁费用(车位/房屋), 1 周期费用, 2 仪表费用, 3 临时费用, 4 水电卡充值, 5 押金费用
    Charging_Type_Name nvarchar(50)  -- FeeNextRound/FeeSupplyRound/SetChargeDateEdit look up 周期费用 by name
)
GO

-- fee groups (费用归属) used by reports, ChargingDivide page
CREATE TABLE E_Basic_Charging_Divide (
    Charging_Divide_ID int IDENTITY(1,1) PRIMARY KEY,
    Charging_Divide_Name nvarchar(50)
)
GO

-- charge items (收费项目), cashier, meters, receivables, house/parking lease, reports
CREATE TABLE E_Basic_Charging_Item (
    Charging_Item_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Charging_Type_ID int DEFAULT 1,  -- E_Basic_Charging_Type
    Charging_Divide_ID int,
    Charging_Item_Name nvarchar(50),
    Charging_Item_Formula nvarchar(50),  -- 固定金额/月 or 建筑面积*单价/月
    Charging_Item_Price decimal(18,4) DEFAULT 0,
    Empty_Rate decimal(18,2) DEFAULT 100,  -- % charged for a vacant room
    Charging_Item_Period int DEFAULT 1,  -- months per cycle
    Start_Month int DEFAULT 1,
    Start_Day int DEFAULT 1,
    Charging_LateFeeRate decimal(18,4) DEFAULT 0,  -- late fee per day, fraction of the amount
    Charging_LateFeeDay int DEFAULT 0,
    Charging_Item_Status int DEFAULT 1,  -- Sys_Status: 1 启用, 2 停用
    Meter_Type int DEFAULT 0,  -- 1 分户表, 2 公摊表, 3 供暖表
    MeterShare_ID int DEFAULT 0,  -- shared meter scope: 1 小区, 2 楼座, 3 单元, other 楼层
    MeterShare_ChargeType int DEFAULT 1,  -- 1 split equally per room, else by area
    Wastage_Fee_Name nvarchar(50) DEFAULT N'损耗费用名称',  -- this placeholder text means no wastage fee (MeterItemEdit, ProduceMeteAddEdit, PublicMeterManage)
    Wastage_Fee decimal(18,4) DEFAULT 0,
    Charging_Item_BasicHotPrice decimal(18,4) DEFAULT 0,
    Charging_Item_NumberHotPrice decimal(18,4) DEFAULT 0,
    Charging_Item_TuiFeeID int DEFAULT 0,  -- heating: linked item whose paid amount is refunded
    Charging_Item_HouseLeaseTag int DEFAULT 0,  -- 1 house-lease item
    Charging_Item_HouseLeaseType int DEFAULT 0,  -- 1 租金, 2 押金
    Charging_Item_ID_Contact int DEFAULT 0,  -- 0 = normal item, else the item it refunds / the parking item
    Charging_ParkFeeType int DEFAULT 0,  -- 1 parking fee item
    Charging_Item_PointNumber int DEFAULT 2,  -- decimals of amounts (0-2)
    Charging_Item_PointType int DEFAULT 1,  -- 1 round, 2 truncate, 3 round up
    Charging_Item_Ord int DEFAULT 0,
    Charging_Item_Mark nvarchar(500),
    Charging_Item_User nvarchar(50),
    Charging_Item_Date datetime
)
GO

-- charge items assigned to rooms (分配收费项目), cashier, meters, Main workbench
CREATE TABLE E_Basic_Distribut_Charging (
    Distribut_Charg_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Charging_Item_ID int,
    Charging_Type_ID int
)
GO

-- heating-fee tags (供暖费标签), HotMeterManage, MeterItemEdit
CREATE TABLE E_Basic_MeterTuiTag (
    MeterTuiTag_ID int IDENTITY(1,1) PRIMARY KEY,
    MeterTuiTag_Name nvarchar(50),
    MeterTuiTag_Status int DEFAULT 1
)
GO

-- payment methods (收款方式), cashier, bills, reports, BillProof
CREATE TABLE E_Basic_ReceiveMoney (
    ReceiveMoney_ID int IDENTITY(1,1) PRIMARY KEY,
    ReceiveMoney_Name nvarchar(50),
    ReceiveMoney_Ord int DEFAULT 0,
    ReceiveMoney_WechatTag int DEFAULT 0  -- 1 = WeChat-portal payment, hidden at the cashier
)
GO

-- payment methods enabled per community, CashierManage
CREATE TABLE Rel_Basic_ReceiveMoney_Community (
    ReceiveMoney_ID int,
    Community_ID int
)
GO

-- per-community parameters (参数设置), Login, ChangeCommunity, CashierManage, SQLHelper.GetSysSettingPoint, ParkLease*, HouseLeaseManage
CREATE TABLE E_Basic_Receive_Set (
    Receive_Set_ID int IDENTITY(1,1) PRIMARY KEY,
    Receive_Set_CommunityID int,
    Receive_Set_Receive int DEFAULT 1,  -- Main.ReceiveSet: 1 paid = due, 2 paid >= due, 3 paid <= due
    Receive_Set_PricePoint int DEFAULT 2,
    Receive_Set_MeterPoint int DEFAULT 2,
    Receive_Set_MoneyPoint int DEFAULT 2,
    Receive_Set_LingPoint int DEFAULT 2,
    Receive_Set_LingSet int DEFAULT 1,  -- 1 round, 2 truncate, 3 round up
    Receive_Set_DepositTag int DEFAULT 0,  -- Main.DepositTag
    Receive_Set_ParkingLeaseDay int DEFAULT 30  -- warning days before a lease ends
)
GO

-- parking areas (车位区域), ParkLease*, ParkEdit, RoomPicManagent
CREATE TABLE E_Basic_Parking_Area (
    Parking_Area_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Parking_Area_Name nvarchar(50),
    Parking_Area_Ord int DEFAULT 0
)
GO

-- parking spaces (车位), ParkLease*, ParkEdit, CashierManage, Main workbench
CREATE TABLE E_Basic_Parking_Item (
    Parking_Item_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Parking_Area_ID int,
    Parking_Item_Code nvarchar(50),
    Parking_Item_Ord int DEFAULT 0,
    Parking_Status_ID int DEFAULT 1,  -- Sys_Parking_Status: 1 空闲, 2 租赁, 3 已售, 4 禁用
    Parking_Item_Fee decimal(18,2) DEFAULT 0,  -- monthly rent
    Parking_Item_ManageFee decimal(18,2) DEFAULT 0,  -- monthly fee of a sold space
    Parking_Item_LeaseID int DEFAULT 0,  -- charge item for rent
    Parking_Item_ManageID int DEFAULT 0  -- charge item for the management fee
)
GO

-- parking sale/lease records (车位租售), ParkEdit, ParkLease*, CashierManage, RoomPicManagent, Main workbench
CREATE TABLE E_Fee_Lease_Parking (
    Lease_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Parking_Item_ID int,
    Room_ID int,
    Parking_LeaseType_ID int,  -- Sys_Parking_LeaseType: 0 租赁, 1 购买, 2 续租, 3 退租, 4 收费
    Lease_Tel nvarchar(50),
    Lease_Card nvarchar(50),
    Lease_CarCode nvarchar(50),
    Lease_Price decimal(18,4),
    Lease_Month nvarchar(20),
    Lease_Sdate datetime,
    Lease_Edate datetime,
    Lease_BuyDate datetime,
    Lease_ChargeDate datetime,
    Lease_OutDate datetime,
    Lease_Money decimal(18,2) DEFAULT 0,
    Lease_Mark nvarchar(500),
    Lease_User nvarchar(50),
    Lease_Date datetime
)
GO

-- house lease records (房屋租赁), HouseLeaseEdit, HouseLeaseImport, HouseLeaseItem, HouseLeaseManage, Contract
CREATE TABLE E_Fee_LeaseHouse (
    LeaseHouse_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    LeaseHouse_ContactID int,  -- LeaseHouse_ID of the contracts first record
    HouseLeaseType_ID int,  -- Sys_HouseLeaseType: 1 租赁, 2 续租, 3 退租, 4 收费
    LeaseHouse_Name nvarchar(50),
    LeaseHouse_Sex int,  -- 1 男, 0 女
    LeaseHouse_Tel nvarchar(50),
    LeaseHouse_IDCard nvarchar(50),
    LeaseHouse_Address nvarchar(200),
    LeaseHouse_ContractCode nvarchar(50),
    LeaseHouse_SDate datetime,
    LeaseHouse_EDate datetime,
    LeaseHouse_OutDate datetime,
    LeaseHouse_MonthNum int DEFAULT 0,
    LeaseHouse_Month nvarchar(20),
    LeaseHouse_Price decimal(18,4) DEFAULT 0,
    LeaseHouse_LeaseMoney decimal(18,2) DEFAULT 0,
    LeaseHouse_DepositMoney decimal(18,2) DEFAULT 0,
    LeaseHouse_StartLeaseMoney decimal(18,2) DEFAULT 0,
    LeaseHouse_MoneyT decimal(18,2) DEFAULT 0,
    LeaseHouse_YaNum int DEFAULT 0,
    LeaseHouse_FuNum int DEFAULT 0,
    LeaseHouse_BillType int DEFAULT 0,  -- 1 bills made at once
    LeaseHouse_Mark nvarchar(500),
    LeaseHouse_User nvarchar(50),
    LeaseHouse_Date datetime
)
GO

-- receivables (应收), cashier, meters, leases, imports, AccountsReceivableManage, all fee reports
CREATE TABLE E_Fee_Accounts_Receivable (
    Accounts_Receivable_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Charging_Item_ID int,
    Charging_Item_Name nvarchar(50),
    Account_Month nvarchar(20),  -- yyyy-MM
    Account_SDate datetime,
    Account_EDate datetime,
    Start_Reading decimal(18,4),
    This_Reading decimal(18,4),
    Meter_Amount decimal(18,4),
    Charging_Item_Price decimal(18,4) DEFAULT 0,
    Fee_Receivable decimal(18,2) DEFAULT 0,
    Fee_Rate decimal(18,2) DEFAULT 100,  -- 折扣 %
    Fee_Discount decimal(18,2) DEFAULT 0,  -- 优惠
    Fee_LateAmount decimal(18,2) DEFAULT 0,
    Fee_Amount decimal(18,2) DEFAULT 0,  -- 结算金额
    Receive_Fee_Status int DEFAULT 0,  -- 0 unpaid, 1 paid
    Receive_Fee_Void int DEFAULT 0,
    Receive_Fee_UP int DEFAULT 0,  -- 1 suspended (挂起)
    Receive_Fee_DepositType int DEFAULT 1,  -- 1 collect, 0 refund
    Receive_Fee_Refund int DEFAULT 0,  -- 1 = deposit already refunded
    Deposit_Account_ID int DEFAULT 0,
    Contact_ID int DEFAULT 0,  -- Meter_Fee_ID / Lease_ID / LeaseHouse_ID / deposit receivable, by type
    Parking_Item_ID int DEFAULT 0,
    Charge_Record_ID int DEFAULT 0,  -- receipt that settled it
    Charge_Record_Money decimal(18,2) DEFAULT 0,
    Wechat_OrderID nvarchar(100),
    Meter_Fee_User nvarchar(50),
    Meter_Fee_Date datetime
)
GO

-- receipts (收据), CashierManage, Bill*, BillReport, BillDateManagent, BillProofSumManagent, FeeVoidRemark, imports, reports
CREATE TABLE E_Fee_Charge_Record (
    Charge_Record_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Charge_Record_No nvarchar(50),  -- JF+Community_Code+yyMMdd+channel+serial (0 for imports)
    Charging_Item_Name nvarchar(500),  -- item names joined with ,
    Receivable_Money decimal(18,2) DEFAULT 0,
    Amount_Money decimal(18,2) DEFAULT 0,
    ReceiveMoney1_ID int DEFAULT 0,
    Charge_Record1_Money decimal(18,2) DEFAULT 0,
    ReceiveMoney2_ID int DEFAULT 0,
    Charge_Record2_Money decimal(18,2) DEFAULT 0,
    Charge_Record_Balance decimal(18,2) DEFAULT 0,  -- 余额抵扣
    Charge_Record_OutMoney decimal(18,2) DEFAULT 0,  -- 收款结余
    Charge_Record_Status int DEFAULT 0,  -- 0 正常, 1 已作废
    Charge_Record_VoidDate datetime,
    Charge_Record_ProofStatus int DEFAULT 0,  -- 2 voucher made
    Print_Record int DEFAULT 0,
    Charge_Record_Mark nvarchar(500),
    Charge_Record_User nvarchar(50),
    Charge_Record_Date datetime
)
GO

-- receipt lines of a linked-room payment, BillLinkIncome
CREATE TABLE E_Fee_Charge_RecordLink (
    RecordLink_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_Link_GUID nvarchar(50),
    Room_Link_ID int,
    Accounts_Receivable_ID int,
    ReceiveMoney_ID int,
    Print_Record int DEFAULT 0,
    RecordLink_Mark nvarchar(500),
    RecordLink_User nvarchar(50),
    RecordLink_Date datetime
)
GO

-- room balance (余额), CashierManage, BalanceReportItem, ImportDataManage
CREATE TABLE E_Fee_Balance (
    Balance_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Balance_Amount decimal(18,2) DEFAULT 0,
    Balance_User nvarchar(50),
    Balance_Date datetime
)
GO

-- balance movements, CashierManage
CREATE TABLE E_Fee_Balance_Detail (
    Balance_Detail_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    Charge_Record_ID int,
    Business_Type nvarchar(50),  -- 余额抵扣, 多收的金额转入余额, ...
    Balance_Detail_Amount decimal(18,2) DEFAULT 0,
    Balance_Detail_User nvarchar(50),
    Balance_Detail_Date datetime
)
GO

-- cashier hand-over (交账单), FeeChargingUpAdd, AccountBill
CREATE TABLE E_Fee_Charging_Up (
    Charging_Up_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Charging_Start_Date datetime,
    Charging_End_Date datetime,
    Charging_Up_Money nvarchar(500),  -- 应缴明细: text per payment method
    Charging_Up_Amount decimal(18,2) DEFAULT 0,
    Last_Charging_Up_Money decimal(18,2) DEFAULT 0,
    Total_Charging_Up_Amount decimal(18,2) DEFAULT 0,
    Real_Charging_Up_Amount decimal(18,2) DEFAULT 0,
    This_UnPaid_Amount decimal(18,2) DEFAULT 0,
    Charging_Up_Mark nvarchar(500),
    Charging_Up_User nvarchar(50),
    Charging_Up_Date datetime
)
GO

-- meter readings (抄表), HotMeter*, PublicMeter*, MeterItemEdit, ProduceMeteAddEdit, CashierManage, RoomPicManagent
CREATE TABLE E_Fee_Meter_Reading (
    Meter_Fee_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Charging_Item_ID int,
    Room_ID int,
    Floor_ID int,
    Unit_ID int,
    Room_Floor int,
    MeterTuiTag_ID int DEFAULT 0,
    Account_Month nvarchar(20),
    Befor_Date datetime,
    Befor_Reading decimal(18,4),  -- NULL on a first reading (never billed)
    Now_Date datetime,
    Now_Reading decimal(18,4),
    Meter_Temp1 decimal(18,4),  -- entry grid: this reading
    Meter_Temp2 decimal(18,4),  -- entry grid: usage
    Meter_Fee_Status int DEFAULT 0,  -- 1 billed
    Meter_Fee_User nvarchar(50),
    Meter_Fee_Date datetime
)
GO

-- carry-over settings per charge item, JieZhuanSettingManagent, JieZhuanDetail/MonthManagent
CREATE TABLE E_Basic_JieZhuan_Setting (
    JieZhuan_Setting_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Charging_Item_ID int,
    JieZhuan_Setting_IsNo int DEFAULT 0,  -- 1 结转
    JieZhuan_Setting_StartMoney decimal(18,2) DEFAULT 0,
    JieZhuan_Setting_User nvarchar(50),
    JieZhuan_Setting_Date datetime
)
GO

-- carry-over batches, JieZhuanDetailManagent, JieZhuanMonthManagent
CREATE TABLE E_Basic_JieZhuan_Zong (
    JieZhuan_Zong_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    JieZhuan_Zong_RowID int,
    JieZhuan_Zong_Title nvarchar(200)
)
GO

-- receivables of a carry-over batch, JieZhuanDetailManagent, JieZhuanMonthManagent
CREATE TABLE E_Basic_JieZhuan_Detail (
    JieZhuan_Detail_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    JieZhuan_Zong_ID int,
    Accounts_Receivable_ID int
)
GO

-- repair types (报修类型), Repair*, RoomPicManagent
CREATE TABLE U_Basic_Repair_Type (
    Repair_Type_ID int IDENTITY(1,1) PRIMARY KEY,
    Repair_Type_Title nvarchar(50),
    Repair_Type_Index int DEFAULT 0
)
GO

-- repair fee groups, RepairResultAddEdit
CREATE TABLE U_Basic_Repair_ParentFee (
    Repair_ParentFee_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Repair_ParentFee_Name nvarchar(50)
)
GO

-- repair fee types and prices, RepairResultAddEdit, RepairRecordManage, RoomPicManagent
CREATE TABLE U_Basic_Repair_Fee (
    Repair_Fee_ID int IDENTITY(1,1) PRIMARY KEY,
    Repair_ParentFee_ID int,
    Repair_Fee_Name nvarchar(50),
    Repair_Fee_Money decimal(18,2) DEFAULT 0
)
GO

-- repair orders (报修单), Repair*, RepairBill, RoomPicManagent, StockOutManageAddEdit, RoomManage delete check
CREATE TABLE U_Basic_Repair_Record (
    Usual_Repair_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Usual_Repair_Code nvarchar(50),
    Room_ID int,
    Link_Tel nvarchar(50),
    Repair_Type_ID int,
    RepairAttribute_ID int,
    InType_ID int,
    Usual_Repair_Reason nvarchar(500),
    Appointment_Date datetime,
    Usual_Repair_Update datetime,  -- 报修日期
    Usual_Repair_Status int DEFAULT 1,  -- Sys_Repair_Status: 1 待指派, 2 维修中, 3 已完成
    Repairer_ID int DEFAULT 0,
    Repair_Fee_ID int DEFAULT 0,
    Repair_Fee_Money decimal(18,2) DEFAULT 0,
    Usual_Repair_User nvarchar(50),
    Usual_Repair_Date datetime
)
GO

-- repair assignments (指派记录), RepairAssignAddEdit, RepairAssignManage
CREATE TABLE U_Basic_Repair_Assign (
    Repair_Assign_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Usual_Repair_ID int,
    Repairer_ID int,
    Repair_Assign_User nvarchar(50),
    Repair_Assign_Date datetime
)
GO

-- repair reminders (催办), RepairNoticeManage, RepairNoticeListManage
CREATE TABLE U_Basic_Repair_Notice (
    Repair_Notice_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Usual_Repair_ID int,
    Repairer_ID int,
    Repair_Notice_SendDate datetime,
    Repair_Notice_User nvarchar(50),
    Repair_Notice_Date datetime
)
GO

-- repair results (维修结果), RepairResultAddEdit, RepairResultManage, RepairBill, RepairRecordManage
CREATE TABLE U_Basic_Repair_Result (
    Repair_Result_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Usual_Repair_ID int,
    Repair_Result_Content nvarchar(500),
    Repair_Status_ID int,  -- 2 维修中, 3 已完成
    Repair_Result_Img1 varbinary(max),
    Repair_Result_Img2 varbinary(max),
    Repair_Result_Img3 varbinary(max),
    Repair_Result_User nvarchar(50),
    Repair_Result_Date datetime
)
GO

-- owner ratings (业主评价), RepairEvaluateManage, RepairRecordManage
CREATE TABLE U_Basic_Repair_Evaluate (
    Repair_Evaluate_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Usual_Repair_ID int,
    Repair_Evaluate_Score int,  -- 1-5
    Repair_Evaluate_Content nvarchar(500),
    Repair_Evaluate_User nvarchar(50),
    Repair_Evaluate_Date datetime
)
GO

-- repair checks (查验), RepairRecordManage
CREATE TABLE U_Basic_Repair_Confirm (
    Repair_Confirm_ID int IDENTITY(1,1) PRIMARY KEY,
    Usual_Repair_ID int,
    Repair_Confirm_StatusID int,  -- 1 合格, 2 不合格
    Repair_Confirm_User nvarchar(50),
    Repair_Confirm_Date datetime
)
GO

-- repairers (维修员), Repair*, RoomPicManagent
CREATE TABLE Sys_Basic_Repairer (
    Repairer_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Repairer_Name nvarchar(50),
    Repairer_Tel nvarchar(50),
    Repairer_Card nvarchar(50),
    Repairer_Skill nvarchar(200),
    Code_Status_ID int DEFAULT 1  -- 1 active (RepairAssignAddEdit lists only these)
)
GO

-- other income/expense bills (其他收支), OtherRecordManage
CREATE TABLE U_Basic_Other_Record (
    Usual_Other_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Other_Bill_Type_ID int,
    Other_Bill_Status_ID int DEFAULT 1,
    ReceiveMoney_ID int,
    Usual_Other_BillDate datetime,
    Usual_Other_Name nvarchar(50),
    Usual_Other_SDate datetime,
    Usual_Other_EDate datetime,
    Usual_Other_Amount decimal(18,2) DEFAULT 0,
    Usual_Other_Print int DEFAULT 0,
    Usual_Other_Mark nvarchar(500),
    Usual_Other_User nvarchar(50),
    Usual_Other_Date datetime
)
GO

-- warehouses (仓库), Stock*
CREATE TABLE Stock_Stock (
    Stock_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Stock_Name nvarchar(50),
    Status_ID int DEFAULT 1,  -- Sys_Status
    Stock_Ord int DEFAULT 0
)
GO

-- product types (tree), StockSelectManage, StockProductManageAddEdit
CREATE TABLE Stock_Product_Type (
    Product_Type_ID int IDENTITY(1,1) PRIMARY KEY,
    Product_Type_Name nvarchar(50),
    Product_Type_Parent_ID int DEFAULT 0,
    Product_Type_Ord int DEFAULT 0
)
GO

-- brands, Stock*
CREATE TABLE Stock_Product_Logo (
    Product_Logo_ID int IDENTITY(1,1) PRIMARY KEY,
    Product_Logo_Name nvarchar(50),
    Product_Logo_Ord int DEFAULT 0
)
GO

-- units of measure, Stock*
CREATE TABLE Stock_Product_Unit (
    Product_Unit_ID int IDENTITY(1,1) PRIMARY KEY,
    Product_Unit_Name nvarchar(50),
    Product_Unit_Ord int DEFAULT 0
)
GO

-- products (产品资料), Stock*
CREATE TABLE Stock_Product (
    Product_ID int IDENTITY(1,1) PRIMARY KEY,
    Product_Type_ID int,
    Product_Code nvarchar(50),
    Product_Name nvarchar(50),
    Product_Logo_ID int,
    Product_Model nvarchar(50),
    Product_Tag nvarchar(50),  -- 拼音简码
    Product_Unit_ID int,
    Product_InPrice decimal(18,4) DEFAULT 0,
    Product_OutPrice decimal(18,4) DEFAULT 0,
    Product_Upper decimal(18,2) DEFAULT 0,
    Product_Lower decimal(18,2) DEFAULT 0,
    Product_Mark nvarchar(500),
    Status_ID int DEFAULT 1,  -- Sys_Status
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- business partners (往来单位), StockInManageAddEdit
CREATE TABLE Stock_Custom (
    Custom_ID int IDENTITY(1,1) PRIMARY KEY,
    Custom_Name nvarchar(50)
)
GO

-- stock-in types, StockInManageAddEdit
CREATE TABLE Stock_In_Type (
    In_Type_ID int IDENTITY(1,1) PRIMARY KEY,
    In_Type_Name nvarchar(50),
    In_Type_Ord int DEFAULT 0
)
GO

-- settlement types (结算方式), StockInManageAddEdit
CREATE TABLE Stock_In_AccountType (
    AccountType_ID int IDENTITY(1,1) PRIMARY KEY,
    AccountType_Name nvarchar(50),
    AccountType_Ord int DEFAULT 0
)
GO

-- stock on hand per warehouse and product, every stock bill, StockSelectManage, reports
CREATE TABLE Stock_Account (
    Account_ID int IDENTITY(1,1) PRIMARY KEY,
    Stock_ID int,
    Product_ID int,
    Account_Num decimal(18,2) DEFAULT 0,
    Account_Price decimal(18,4) DEFAULT 0  -- moving average
)
GO

-- stock-in bills (入库单), StockInManageAddEdit, StockInReportItem
CREATE TABLE Stock_In_Bill (
    In_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    In_Bill_Code nvarchar(50),
    In_Bill_Date datetime,
    Stock_ID int,
    Custom_ID int,
    In_Bill_Address nvarchar(200),
    In_Bill_Contacter nvarchar(50),
    In_Bill_Tel nvarchar(50),
    In_Type_ID int,
    AccountType_ID int,
    Invoice_Status_ID int,
    In_Bill_Mark nvarchar(500),
    In_Bill_User nvarchar(50),
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- stock-in lines
CREATE TABLE Stock_In_BillItem (
    In_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    In_Bill_ID int,
    Product_ID int,
    In_BillItem_Price decimal(18,4) DEFAULT 0,
    In_BillItem_Count decimal(18,2) DEFAULT 0,
    In_BillItem_Money decimal(18,2) DEFAULT 0,
    In_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- stock-out bills (出库单), StockOutManageAddEdit, StockOutReportItem
CREATE TABLE Stock_Out_Bill (
    Out_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Out_Bill_Code nvarchar(50),
    Out_Bill_Date datetime,
    Stock_ID int,
    Stock_OutType_ID int,  -- Sys_Stock_OutType (2 = for a repair order)
    Out_Bill_Community int,
    Out_Bill_Name nvarchar(50),
    Usual_Repair_ID int DEFAULT 0,
    Out_Bill_Tel nvarchar(50),
    Out_Bill_Address nvarchar(200),
    Out_Bill_User nvarchar(50),
    Out_Bill_Mark nvarchar(500),
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- stock-out lines
CREATE TABLE Stock_Out_BillItem (
    Out_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Out_Bill_ID int,
    Product_ID int,
    Out_BillItem_Price decimal(18,4) DEFAULT 0,
    Out_BillItem_Count decimal(18,2) DEFAULT 0,
    Out_BillItem_Money decimal(18,2) DEFAULT 0,
    Out_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- transfer bills (调拨单), StockAllotManageAddEdit
CREATE TABLE Stock_Allot_Bill (
    Allot_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Allot_Bill_Code nvarchar(50),
    Allot_Bill_Date datetime,
    Allot_Bill_OutStockID int,
    Allot_Bill_InCommunityID int,
    Allot_Bill_InStockID int,
    Allot_Bill_Mark nvarchar(500),
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- transfer lines (money = price * amount at read time)
CREATE TABLE Stock_Allot_BillItem (
    Allot_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Allot_Bill_ID int,
    Product_ID int,
    Allot_BillItem_Price decimal(18,4) DEFAULT 0,
    Allot_BillItem_Amount decimal(18,2) DEFAULT 0,
    Allot_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- borrow bills (借用单), StockBorrowManageAddEdit, StockBorrowBillSelect, StockBorrow*Report
CREATE TABLE Stock_Borrow_Bill (
    Borrow_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Borrow_Bill_Code nvarchar(50),
    Borrow_Bill_Date datetime,
    Stock_ID int,
    Borrow_Bill_User nvarchar(50),
    Borrow_Bill_Tel nvarchar(50),
    Borrow_Bill_Address nvarchar(200),
    Borrow_Bill_Mark nvarchar(500),
    Stock_ReturnStatus_ID int DEFAULT 2,  -- Sys_Stock_ReturnStatus: 1 已归还, 2 未归还 (the insert leaves it out)
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- borrow lines
CREATE TABLE Stock_Borrow_BillItem (
    Borrow_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Borrow_Bill_ID int,
    Product_ID int,
    Borrow_BillItem_Price decimal(18,4) DEFAULT 0,
    Borrow_BillItem_Amount decimal(18,2) DEFAULT 0,
    Borrow_BillItem_Money decimal(18,2) DEFAULT 0,
    Borrow_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- return bills (归还单), StockReturnManageAddEdit, StockBorrowAnalysisReport
CREATE TABLE Stock_Return_Bill (
    Return_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Borrow_Bill_ID int,
    Return_Bill_Code nvarchar(50),
    Return_Bill_Date datetime,
    Stock_ID int,
    Return_Bill_User nvarchar(50),
    Return_Bill_Tel nvarchar(50),
    Return_Bill_Address nvarchar(200),
    Return_Bill_Mark nvarchar(500),
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- return lines
CREATE TABLE Stock_Return_BillItem (
    Return_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Return_Bill_ID int,
    Product_ID int,
    Return_BillItem_Price decimal(18,4) DEFAULT 0,
    Return_BillItem_Amount decimal(18,2) DEFAULT 0,
    Return_BillItem_Money decimal(18,2) DEFAULT 0,
    Return_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- stock-count bills (盘点单), StockInventoryManageAddEdit
CREATE TABLE Stock_Inventory_Bill (
    Inventory_Bill_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Inventory_Bill_Code nvarchar(50),
    Inventory_Bill_Date datetime,
    Stock_ID int,
    Inventory_Bill_Mark nvarchar(500),
    Approval_Status_ID int DEFAULT 2,  -- Sys_Approval_Status: 1 已审核, 2 未审核
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- stock-count lines
CREATE TABLE Stock_Inventory_BillItem (
    Inventory_BillItem_ID int IDENTITY(1,1) PRIMARY KEY,
    Inventory_Bill_ID int,
    Product_ID int,
    Inventory_BillItem_ProductPrice decimal(18,4) DEFAULT 0,
    Inventory_BillItem_SystemAmount decimal(18,2) DEFAULT 0,
    Inventory_BillItem_ActualAmount decimal(18,2) DEFAULT 0,
    Inventory_BillItem_DifferenceAccount decimal(18,2) DEFAULT 0,  -- 盈亏数量
    Inventory_BillItem_DifferenceMoney decimal(18,2) DEFAULT 0,  -- 盈亏金额
    Inventory_BillItem_Mark nvarchar(500),
    UserName nvarchar(50),
    UserDate datetime
)
GO

-- WeChat portal address per community, BillView (QR code), Repair* and WechatNotice* (message links)
CREATE TABLE Wechat_Setting (
    Setting_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Setting_Url nvarchar(200)
)
GO

-- community notices (小区公告), WechatNoticeManage, WechatNoticeManageAddEdit
CREATE TABLE Wechat_Notice (
    Notice_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Notice_Title nvarchar(200),
    Notice_Content nvarchar(max),
    Notice_ReadCount int DEFAULT 0,
    Notice_User nvarchar(50),
    Notice_Date datetime
)
GO

-- rooms bound to WeChat users, WechatRoomBind, RepairResultAddEdit
CREATE TABLE Wechat_RoomOpenid (
    RoomOpenid_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_ID int,
    RoomOpenid_OpenID nvarchar(100),
    RoomOpenid_Date datetime
)
GO

-- repairers bound to WeChat users, RepairAssignAddEdit, RepairNoticeManage
CREATE TABLE Wechat_RepairerOpenid (
    RepairerOpenid_ID int IDENTITY(1,1) PRIMARY KEY,
    Repairer_ID int,
    RepairerOpenid_OpenID nvarchar(100),
    Wechat_BindStatus_ID int DEFAULT 1  -- 2 bound
)
GO

-- outgoing WeChat template messages (queued), RepairAssignAddEdit, RepairNoticeManage, RepairResultAddEdit
CREATE TABLE Wechat_MessageList (
    MessageList_ID int IDENTITY(1,1) PRIMARY KEY,
    MessageList_MessageType nvarchar(50),
    MessageList_CommunityID int,
    MessageList_RoomID int,
    MessageList_OpenID nvarchar(100),
    MessageList_FirstTitle nvarchar(200),
    MessageList_Key1 nvarchar(200),
    MessageList_Key2 nvarchar(200),
    MessageList_Key3 nvarchar(200),
    MessageList_Key4 nvarchar(200),
    MessageList_Key5 nvarchar(200),
    MessageList_Key6 nvarchar(200),
    MessageList_LinkID int,
    MessageList_Remark nvarchar(500),
    MessageList_SendStatus int DEFAULT 0  -- 0 not sent
)
GO

-- address of the Kingdee accounting database per community, DAL/KingdeeLink, BillProofSumManagent
CREATE TABLE Sys_Kingdee_Server (
    Kingdee_Server_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Kingdee_Server_IP nvarchar(50),  -- SqlClient server, e.g. 127.0.0.1,14330
    Kingdee_Server_DB nvarchar(50),
    Kingdee_Server_SA nvarchar(50),
    Kingdee_Server_Pwd nvarchar(50),
    Kingdee_Server_BillDateType int DEFAULT 3,  -- voucher date: 3 period end, 2 now, else today
    Kingdee_Server_VoucherGroup int DEFAULT 2  -- t_VoucherGroup.FGroupID
)
GO

-- Kingdee user of a program user, BillProofSumManagent
CREATE TABLE Sys_Kingdee_OpeaterUser (
    User_ID int,
    FUserID int
)
GO

-- Kingdee accounts of a charge item, BillProofSumManagent
CREATE TABLE Sys_Kingdee_SubjectCharge (
    Charging_Item_ID int,
    FAccountID int DEFAULT 0,
    Faccount_HeSuanID int DEFAULT 0,
    Faccount_ShuiLv decimal(18,2) DEFAULT 0,  -- tax rate %
    Faccount_ShuiLvKeMuID int DEFAULT 0,
    Faccount_ShuiLvHeSuanID int DEFAULT 0
)
GO

-- Kingdee accounts of a payment method, BillProofSumManagent
CREATE TABLE Sys_Kingdee_SubjectReceiveType (
    ReceiveMoney_ID int,
    FAccountID int DEFAULT 0,
    Faccount_HeSuanID int DEFAULT 0,
    Kingdee_SubjectReceiveType_Rate decimal(18,2) DEFAULT 0,  -- fee rate %
    FAccountID_Rate int DEFAULT 0,
    Fname_Rate nvarchar(50),
    Faccount_RateHeSuanID int DEFAULT 0
)
GO

-- roles (角色), Login (through Sys_Basic_User.Role_ID), Role page
CREATE TABLE Sys_Basic_Role (
    Role_ID int IDENTITY(1,1) PRIMARY KEY,
    Role_Name nvarchar(50),
    Role_Remark nvarchar(200)
)
GO

-- program users, Login, ChangeCommunity (Rel_Basic_User_Community), ReportSele/ReportSeleNew (operator list), BillProof
CREATE TABLE Sys_Basic_User (
    User_ID int IDENTITY(1,1) PRIMARY KEY,
    User_Name nvarchar(50),
    User_Password nvarchar(50),  -- SQLHelper.MD5Encrypt32: upper-case hex MD5 of the UTF-8 password
    Role_ID int,
    User_Enable int DEFAULT 1
)
GO

-- communities a user may manage, Login, ChangeCommunity, report pickers
CREATE TABLE Rel_Basic_User_Community (
    User_ID int,
    Community_ID int
)
GO

-- menu tree and permission codes, Main.AddTxt/AddMenu/MenuClicked/btn_MouseDown, Login (HP)
CREATE TABLE Sys_Basic_MenuButton (
    MenuButton_ID int IDENTITY(1,1) PRIMARY KEY,
    MenuButton_Name nvarchar(100),  -- unique among page rows (MenuClicked looks up by name)
    MenuButton_Value nvarchar(100),  -- permission code (Main.HP values)
    MenuButton_ParentID int DEFAULT 0,  -- 0 root, 1 left panels
    MenuButton_Panel nvarchar(50),  -- panel control of a left-panel row
    MenuButton_Form nvarchar(100),  -- type opened by MenuClicked
    MenuButton_Index int DEFAULT 0,
    MenuButton_Enable int DEFAULT 1
)
GO

-- menu rows (permission codes) a role holds, Login
CREATE TABLE Rel_Basic_Role_MenuButton (
    Role_ID int,
    MenuButton_ID int
)
GO

-- log-in records, Login
CREATE TABLE Sys_Basic_LoginRecord (
    LoginRecord_ID int IDENTITY(1,1) PRIMARY KEY,
    User_ID int,
    User_Name nvarchar(50),
    LoginRecord_Date datetime,
    LoginRecord_Computer nvarchar(100)
)
GO

-- operation log, DAL/InitForm.AddLog (nearly every button)
CREATE TABLE E_Basic_Log (
    Log_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Log_UserName nvarchar(50),
    Log_Date datetime,
    Log_Page nvarchar(100),
    Log_Button nvarchar(100)
)
GO

-- registration (company name), Main.GetCompanyName, Login, Bill/BillView/BillLinkIncome titles. Left empty: the program runs unregistered
CREATE TABLE Sys_Basic_Reg (
    Reg_ID int IDENTITY(1,1) PRIMARY KEY,
    Reg_Company nvarchar(100)
)
GO

-- database version, DAL/Version.CheckVersion (must equal the client version)
CREATE TABLE Sys_Version (
    Version_Code nvarchar(20)
)
GO

-- enabled/disabled, StockProductManageAddEdit, Stock_Stock/Stock_Product.Status_ID=1 filters
CREATE TABLE Sys_Status (
    Status_ID int NOT NULL PRIMARY KEY,
    Status_Name nvarchar(50)
)
GO

-- stock bill approval: 1 已审核, 2 未审核, StockBorrowBillSelect and the stock bills
CREATE TABLE Sys_Approval_Status (
    Approval_Status_ID int NOT NULL PRIMARY KEY,
    Approval_Status_Name nvarchar(50)
)
GO

-- borrow bill return state: 1 已归还, 2 未归还, StockBorrowBillSelect, StockReturnManageAddEdit
CREATE TABLE Sys_Stock_ReturnStatus (
    Stock_ReturnStatus_ID int NOT NULL PRIMARY KEY,
    Stock_ReturnStatus_Name nvarchar(50)
)
GO

-- stock-out types, StockOutManageAddEdit (2 = 维修领用, asks for a repair order)
CREATE TABLE Sys_Stock_OutType (
    Stock_OutType_ID int NOT NULL PRIMARY KEY,
    Stock_OutType_Name nvarchar(50)
)
GO

-- invoice state of a stock-in bill, StockInManageAddEdit
CREATE TABLE Sys_Invoice_Status (
    Invoice_Status_ID int NOT NULL PRIMARY KEY,
    Invoice_Status_Name nvarchar(50)
)
GO

-- parking space state: 1 空闲, 2 租赁, 3 已售, 4 禁用 (ParkLeaseManage reads rows 0-3 in this order)
CREATE TABLE Sys_Parking_Status (
    Parking_Status_ID int NOT NULL PRIMARY KEY,
    Parking_Status_Name nvarchar(50)
)
GO

-- parking record type: 0 租赁, 1 售出, 2 续租, 3 退租, 4 收费 (ParkEdit)
CREATE TABLE Sys_Parking_LeaseType (
    Parking_LeaseType_ID int NOT NULL PRIMARY KEY,
    Parking_LeaseType_Name nvarchar(50)
)
GO

-- house lease record type: 1 租赁, 2 续租, 3 退租, 4 收费 (HouseLeaseItem)
CREATE TABLE Sys_HouseLeaseType (
    HouseLeaseType_ID int NOT NULL PRIMARY KEY,
    HouseLeaseType_Name nvarchar(50)
)
GO

-- room lease state: 1 空闲, 2 已租, 3 预约 (HouseLeaseEdit comment, HouseLeaseManage reads rows 0-1)
CREATE TABLE Sys_HouseLeaseStatus (
    HouseLeaseStatus_ID int NOT NULL PRIMARY KEY,
    HouseLeaseStatus_Name nvarchar(50)
)
GO

-- repair order state: 1 待指派, 2 维修中, 3 已完成 (RepairRecordManage, RepairAssignAddEdit, RepairResultAddEdit)
CREATE TABLE Sys_Repair_Status (
    Repair_Status_ID int NOT NULL PRIMARY KEY,
    Repair_Status_Name nvarchar(50)
)
GO

-- repair order attribute, RepairRecordManage, RepairNoticeManage
CREATE TABLE Sys_RepairAttribute (
    RepairAttribute_ID int NOT NULL PRIMARY KEY,
    RepairAttribute_Name nvarchar(50)
)
GO

-- how a repair was reported, RepairRecordManage, RoomPicManagent
CREATE TABLE Sys_InType (
    InType_ID int NOT NULL PRIMARY KEY,
    InType_Name nvarchar(50)
)
GO

-- other income/expense type, OtherRecordManage
CREATE TABLE Sys_Other_Bill_Type (
    Other_Bill_Type_ID int NOT NULL PRIMARY KEY,
    Other_Bill_Type_Name nvarchar(50)
)
GO

-- other income/expense bill state, OtherRecordManage
CREATE TABLE Sys_Other_Bill_Status (
    Other_Bill_Status_ID int NOT NULL PRIMARY KEY,
    Other_Bill_Status_Name nvarchar(50)
)
GO

-- payment channel = 13th char of Charge_Record_No (1 收银台 from CashierManage GetBillCode(JF,1), 2 微信), ReportSele, ReportSeleNew, reports
CREATE TABLE Sys_Channel (
    Channel_ID int NOT NULL PRIMARY KEY,
    Channel_Name nvarchar(50)
)
GO

-- complaints and proposals owners send through the portal, answered in ComplaintProposalManage (issue 10)
CREATE TABLE Wechat_ComplaintProposal (
    ComplaintProposal_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Room_ID int,
    ComplaintProposal_Type nvarchar(20),  -- 投诉 / 建议
    ComplaintProposal_Content nvarchar(1000),
    ComplaintProposal_Date datetime,
    ComplaintProposal_Reply nvarchar(1000),
    ComplaintProposal_ReplyUser nvarchar(50),
    ComplaintProposal_ReplyDate datetime  -- null while unanswered
)
GO

-- property butler of each building (物业管家匹配), ButlerProduceManage (issue 10)
CREATE TABLE U_Basic_Butler (
    Butler_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Floor_ID int,
    Butler_Name nvarchar(50),
    Butler_Tel nvarchar(50)
)
GO

-- issue 8: the carry-over document's month, amount and operator (JieZhuanInComeManagent), and the invoices registered against receipts (InvoiceManage)
ALTER TABLE E_Basic_JieZhuan_Zong ADD JieZhuan_Zong_Month nvarchar(20), JieZhuan_Zong_Money decimal(18,2) DEFAULT 0, JieZhuan_Zong_User nvarchar(50), JieZhuan_Zong_Date datetime
GO
CREATE TABLE E_Fee_Invoice (
    Invoice_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Charge_Record_ID int,
    Invoice_No nvarchar(50),
    Invoice_Title nvarchar(200),
    Invoice_Money decimal(18,2) DEFAULT 0,
    Invoice_User nvarchar(50),
    Invoice_Date datetime
)
GO

-- issue 11: partner details (StockUnitManage, StockUnitSelect), partner types (CustomTypeManage), models (ProductModelManage)
ALTER TABLE Stock_Custom ADD Custom_Type_ID int
ALTER TABLE Stock_Custom ADD Custom_Contacter nvarchar(50)
ALTER TABLE Stock_Custom ADD Custom_Tel nvarchar(50)
ALTER TABLE Stock_Custom ADD Custom_Address nvarchar(200)
ALTER TABLE Stock_Custom ADD Custom_Mark nvarchar(500)
GO

CREATE TABLE Stock_Custom_Type (
    Custom_Type_ID int IDENTITY(1,1) PRIMARY KEY,
    Custom_Type_Name nvarchar(50),
    Custom_Type_Ord int DEFAULT 0
)
GO

CREATE TABLE Stock_Product_Model (
    Product_Model_ID int IDENTITY(1,1) PRIMARY KEY,
    Product_Model_Name nvarchar(50),
    Product_Model_Ord int DEFAULT 0
)
GO

-- issue 13: WeChat portal pages (WechatSetting, WechatPicManage, WechatPropertyCardManage, WechatUserCodeBind, RoomBindManagent,
-- WechatSendMessage/WechatSendRecord, WechatLoginRecord, WechatServeTypeManage, WechatServeInfoManage)
ALTER TABLE Wechat_Setting ADD Setting_AppID nvarchar(100)
ALTER TABLE Wechat_Setting ADD Setting_AppSecret nvarchar(100)
GO

CREATE TABLE Wechat_Pic (
    Pic_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Pic_Title nvarchar(100),
    Pic_Url nvarchar(300),  -- picture address
    Pic_Link nvarchar(300),  -- page opened on a click
    Pic_Ord int DEFAULT 0
)
GO

CREATE TABLE Wechat_PropertyCard (
    Card_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    Card_Name nvarchar(100),
    Card_Tel nvarchar(50),
    Card_Address nvarchar(200),
    Card_Content nvarchar(max)
)
GO

-- staff accounts bound to WeChat users (written by the portal)
CREATE TABLE Wechat_UserOpenid (
    UserOpenid_ID int IDENTITY(1,1) PRIMARY KEY,
    User_ID int,
    Community_ID int,
    UserOpenid_OpenID nvarchar(100),
    UserOpenid_Date datetime
)
GO

-- owners' binding keys: the owner enters the key in the portal to bind the room
CREATE TABLE Wechat_RoomBindKey (
    RoomBindKey_ID int IDENTITY(1,1) PRIMARY KEY,
    Room_ID int,
    RoomBindKey_Key nvarchar(50),
    RoomBindKey_Date datetime
)
GO

-- notices sent to owners (one row a sending; the messages go through Wechat_MessageList)
CREATE TABLE Wechat_SendRecord (
    SendRecord_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    SendRecord_Title nvarchar(200),
    SendRecord_Content nvarchar(500),
    SendRecord_Count int DEFAULT 0,
    SendRecord_User nvarchar(50),
    SendRecord_Date datetime
)
GO

-- portal log-ins (written by the portal)
CREATE TABLE Wechat_LoginRecord (
    LoginRecord_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    LoginRecord_OpenID nvarchar(100),
    LoginRecord_Name nvarchar(50),
    LoginRecord_Date datetime
)
GO

CREATE TABLE Wechat_ServeType (
    ServeType_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    ServeType_Name nvarchar(50),
    ServeType_Ord int DEFAULT 0
)
GO

CREATE TABLE Wechat_ServeInfo (
    ServeInfo_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    ServeType_ID int,
    ServeInfo_Name nvarchar(100),
    ServeInfo_Tel nvarchar(50),
    ServeInfo_Address nvarchar(200),
    ServeInfo_Content nvarchar(500),
    ServeInfo_Ord int DEFAULT 0
)
GO

-- issue 12: operating expense items (支出费用), OutFeeManage, ChargeOutManage, OperateFeeManage, OperateFeeReport, OperateBalanceReport
CREATE TABLE E_Operate_OutFee (
    OutFee_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    OutFee_Name nvarchar(50),
    OutFee_Ord int DEFAULT 0,
    OutFee_Mark nvarchar(500)
)
GO

-- issue 12: charge items whose income goes with an expense item (收支费用关联), ChargeOutManage, OperateBalanceReport
CREATE TABLE E_Operate_ChargeOut (
    ChargeOut_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    OutFee_ID int,
    Charging_Item_ID int
)
GO

-- issue 12: operating expenses (运营支出), OperateFeeManage, OperateFeeReport, OperateBalanceReport
CREATE TABLE E_Operate_Fee (
    OperateFee_ID int IDENTITY(1,1) PRIMARY KEY,
    Community_ID int,
    OutFee_ID int,
    OperateFee_PayDate datetime,
    OperateFee_Amount decimal(18,2) DEFAULT 0,
    OperateFee_Mark nvarchar(500),
    OperateFee_User nvarchar(50),
    OperateFee_Date datetime
)
GO
