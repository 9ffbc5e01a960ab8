/*
 * Shows the parking lease and sale analysis as a single tab that hosts a ParkLeaseReportItem form
 * for the current community. Loading the form and pressing the query button both call
 * Refresh_Method. It throws away the previous tab and its hosted form and builds a fresh one, so
 * every query rereads Main.CommunityName and Main.CommunityID.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>车位租售分析：在标签页里放 ParkLeaseReportItem（本小区）。</summary>
    public class ParkLeaseReport : Form
    {
        private TabControl tabControl1;

        public ParkLeaseReport()
        {
            Name = "ParkLeaseReport";
            Text = "车位租售分析";
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            BackColor = Color.White;
            ClientSize = new Size(1000, 600);
            var bar = new FlowLayoutPanel { Name = "groupBox1", Dock = DockStyle.Top, Height = 40 };
            var btnsele = new Button { Name = "btnsele", Text = "查询", Image = Properties.Resources.按钮查询, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            var btnclose = new Button { Name = "btnclose", Text = "关闭", Image = Properties.Resources.按钮关闭, ImageAlign = ContentAlignment.MiddleLeft, TextAlign = ContentAlignment.MiddleRight, Size = new Size(70, 29) };
            btnsele.Click += (s, e) => Refresh_Method();
            btnclose.Click += (s, e) => { InitForm.AddLog("车位租售分析", "关闭"); Close(); };
            bar.Controls.Add(btnsele);
            bar.Controls.Add(btnclose);
            tabControl1 = new TabControl { Name = "tabControl1", Dock = DockStyle.Fill };
            // The fill-docked tab is added before the top bar. WinForms docks later-added controls
            // first, so the bar claims the top strip and the tab fills only what is left.
            Controls.Add(tabControl1);
            Controls.Add(bar);
            Load += (s, e) => { InitForm.AddLog("车位租售分析", "查看"); Refresh_Method(); };
        }

        public void Refresh_Method()
        {
            foreach (TabPage p in tabControl1.TabPages) foreach (Control c in p.Controls) c.Dispose();
            tabControl1.TabPages.Clear();
            var t = new TabPage { Name = "车位租售分析表", Text = "车位租售分析表" };
            // TopLevel must be false before a Form can be added as a child control of the tab
            // page.
            var f = new ParkLeaseReportItem { TopLevel = false, CName = Main.CommunityName, CID = Main.CommunityID };
            t.Controls.Add(f);
            tabControl1.TabPages.Add(t);
            f.Dock = DockStyle.Fill;
            f.Show();
        }
    }
}
