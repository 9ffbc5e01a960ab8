//------------------------------------------------------------------------------
// Strongly typed access to Properties/Resources.resx (the images the forms use).
// Every image is a blank placeholder (Resources/blank.png): the original art is not part of the code.
//------------------------------------------------------------------------------

namespace PropertyMS.Properties {
    using System;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("PropertyMS.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap HouseLeaseStatus1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HouseLeaseStatus1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap HouseLeaseStatus2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("HouseLeaseStatus2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap Pic {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("Pic", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap menubtnbg {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("menubtnbg", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap menubtnbgClick {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("menubtnbgClick", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap park1 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("park1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap park2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("park2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap park3 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("park3", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap park4 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("park4", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 业主 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("业主", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 业主房间绑定 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("业主房间绑定", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 业主绑定统计 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("业主绑定统计", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 业主评价查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("业主评价查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 交账单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("交账单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 产品资料 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("产品资料", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 供暖费标签 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("供暖费标签", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 便民服务 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("便民服务", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 便民服务分类 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("便民服务分类", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 修改单据时间 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("修改单据时间", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 修改密码Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("修改密码Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 借用单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("借用单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 入库单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("入库单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 公摊抄表明细 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("公摊抄表明细", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 关于系统 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("关于系统", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 其他收支 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("其他收支", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 出库单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("出库单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 分户抄表明细 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("分户抄表明细", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 分户月度欠费 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("分户月度欠费", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 分配收费项目 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("分配收费项目", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 切换小区 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("切换小区", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 单元 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("单元", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 参数设置 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("参数设置", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 基础资料Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("基础资料Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 备份还原 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("备份还原", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 审核 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("审核", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 导入账单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("导入账单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 小区 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("小区", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 小区公告 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("小区公告", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 小区收费汇总 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("小区收费汇总", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 工作台Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("工作台Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 常用工具Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("常用工具Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 库存查看 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("库存查看", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 应收分析表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("应收分析表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 应收管理 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("应收管理", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 归还单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("归还单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 往来单位 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("往来单位", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 微信轮播图 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("微信轮播图", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 微端管理 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("微端管理", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 房屋租赁 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("房屋租赁", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 房屋租赁Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("房屋租赁Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 房屋租赁合同 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("房屋租赁合同", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 房屋租赁费用 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("房屋租赁费用", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 抄公摊表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("抄公摊表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 抄分户表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("抄分户表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 抄表管理Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("抄表管理Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 投诉建议 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("投诉建议", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 报修管理 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("报修管理", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 押金分析表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("押金分析表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮保存 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮保存", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮修改 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮修改", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮关闭 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮关闭", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮删除 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮删除", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮导出 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮导出", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮打印 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮打印", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮打印预览 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮打印预览", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮报表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮报表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮新增 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮新增", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮确认 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮确认", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 按钮统计 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("按钮统计", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收据查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收据查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收支余额表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收支余额表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收支费用关联 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收支费用关联", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收款方式 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收款方式", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费明细查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费明细查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费明细表2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费明细表2", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费率分析表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费率分析表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费项目 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费项目", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收费项目类型 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收费项目类型", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 收银台 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("收银台", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 日常管理Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("日常管理Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 月度收费汇总 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("月度收费汇总", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 楼座 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("楼座", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 欠费明细查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("欠费明细查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 欠费明细表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("欠费明细表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 欠费汇总表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("欠费汇总表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 注销Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("注销Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 物业 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("物业", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 物业名片 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("物业名片", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 物业账号绑定 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("物业账号绑定", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 生成仪表费用 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("生成仪表费用", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 生成周期费用 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("生成周期费用", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 用户Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("用户Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 用户账号 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("用户账号", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 盘点单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("盘点单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 租客登记 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("租客登记", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 租赁管理Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("租赁管理Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 箭头向下 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("箭头向下", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 箭头向右 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("箭头向右", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 系统设置Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("系统设置Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 结算明细表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("结算明细表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 结算汇总表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("结算汇总表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 统计查询Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("统计查询Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 维修人员绑定 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("维修人员绑定", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 维修员管理 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("维修员管理", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 维修结果查询 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("维修结果查询", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 菜单按钮 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("菜单按钮", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 营业报表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("营业报表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 角色权限 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("角色权限", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 警告 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("警告", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 计费管理Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("计费管理Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 设置打印模板 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("设置打印模板", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 调拨单 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("调拨单", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 费用归属 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("费用归属", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 费用支出汇总 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("费用支出汇总", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 资料初始化 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("资料初始化", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位区域 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位区域", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位租售分析表 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位租售分析表", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位租赁 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位租赁", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位租赁记录 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位租赁记录", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位管理 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位管理", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 车位费用 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("车位费用", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 运营管理Logo {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("运营管理Logo", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 退押金支付 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("退押金支付", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 通知推送 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("通知推送", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 通知记录 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("通知记录", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap 预约服务分类 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("预约服务分类", resourceCulture))); }
        }
    }
}
