using System;
using System.Windows.Forms;

namespace PropertyMS
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点：消息循环运行在登录窗体上（注销时 Main 释放自己并打开新的 Login）。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
