/*
 * Edits the Grid++Report templates kept in the program's Report folder. Load fills the list with
 * their file names. Picking one loads it into a new report object shown in the designer control.
 * Save posts the designer's edits into that object and writes it back to the same file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 设置打印模板：列出程序目录 Report 下的模板（*.grf），在 Grid++Report 设计器中打开所选模板，保存回原文件
    /// （保存需权限码 "PrintDesign-btnedit"）。
    /// </summary>
    public class PrintDesign : Form
    {
        private string ReportPath = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Report");
        private string FileName = "";   //当前打开的模板文件
        private grproLib.GridppReport Report;
        private GroupBox groupBox1;
        private ListBox lstReport;
        private AxgrdesLib.AxGRDesigner axGRDesigner1;
        private Button btnsave;
        private Button btnclose;

        public PrintDesign()
        {
            InitializeComponent();
        }

        private void PrintDesign_Load(object sender, EventArgs e)
        {
            InitForm.AddLog("设置打印模板", "查看");
            // Save stays disabled unless the user's permission values contain this form's edit
            // key.
            btnsave.Enabled = Main.HP.ContainsValue(this.Name + "-btnedit");
            if (Directory.Exists(ReportPath))
            {
                string[] files = Directory.GetFiles(ReportPath, "*.grf");
                // All paths share one folder, so sorting full paths sorts by file name.
                Array.Sort(files);
                foreach (string f in files)
                {
                    lstReport.Items.Add(Path.GetFileName(f));
                }
            }
        }

        private void lstReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lstReport.SelectedItem == null) return;
            FileName = Path.Combine(ReportPath, lstReport.SelectedItem.ToString());
            // A new report object is created per selection, so switching templates drops unsaved
            // edits to the previous one.
            Report = new grproLib.GridppReportClass();
            Report.LoadFromFile(FileName);
            axGRDesigner1.Report = Report;
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("设置打印模板", "保存");
            // Report stays null until a template has been picked.
            if (Report == null)
            {
                MessageBox.Show("请先选择要设置的模板！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            try
            {
                // Post pushes the designer's pending changes into Report before it is written. A
                // failure in either step is shown in a message instead of being thrown.
                axGRDesigner1.Post();
                Report.SaveToFile(FileName);
                MessageBox.Show("保存成功！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            InitForm.AddLog("设置打印模板", "关闭");
            this.Close();
        }

        private void InitializeComponent()
        {
            Font font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1 = new GroupBox();
            this.lstReport = new ListBox();
            this.axGRDesigner1 = new AxgrdesLib.AxGRDesigner();
            this.btnsave = new Button();
            this.btnclose = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // btnsave
            this.btnsave.Enabled = false;
            this.btnsave.Font = font;
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnsave.Location = new Point(5, 22);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new Size(65, 27);
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new EventHandler(this.btnsave_Click);
            // btnclose
            this.btnclose.Font = font;
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnclose.Location = new Point(75, 22);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new Size(65, 27);
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new EventHandler(this.btnclose_Click);
            // groupBox1
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.AddRange(new Control[] { this.btnsave, this.btnclose });
            this.groupBox1.Location = new Point(5, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(815, 60);
            this.groupBox1.TabStop = false;
            // lstReport
            this.lstReport.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.lstReport.Font = font;
            this.lstReport.Location = new Point(5, 65);
            this.lstReport.Name = "lstReport";
            this.lstReport.Size = new Size(220, 480);
            this.lstReport.SelectedIndexChanged += new EventHandler(this.lstReport_SelectedIndexChanged);
            // axGRDesigner1
            this.axGRDesigner1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.axGRDesigner1.Location = new Point(230, 65);
            this.axGRDesigner1.Name = "axGRDesigner1";
            this.axGRDesigner1.Size = new Size(590, 480);
            // PrintDesign
            this.BackColor = Color.White;
            this.ClientSize = new Size(825, 550);
            this.Controls.AddRange(new Control[] { this.groupBox1, this.lstReport, this.axGRDesigner1 });
            this.Font = new Font("微软雅黑", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.MinimumSize = new Size(825, 550);
            this.Name = "PrintDesign";
            this.Text = "设置打印模板";
            this.Load += new EventHandler(this.PrintDesign_Load);
            ((System.ComponentModel.ISupportInitialize)(this.axGRDesigner1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
