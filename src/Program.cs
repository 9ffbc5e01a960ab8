using System;
using System.Windows.Forms;

namespace PropertyMS
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：显示登录窗体后运行消息循环（注销时 Main 释放自己并打开新的 Login）。
        /// 循环不绑定窗体：Application.Exit 的退出消息在 Mono 下才总能送达（绑定的 Login 可能已被释放）。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new Login().Show();
            Application.Run();
        }
    }
}
