/*
 * Binds to a caller's BackgroundWorker, subscribing in the constructor to its progress and
 * completion events. It updates the bar as progress arrives and closes when the work ends. The
 * work may end before the window appears, so completion is kept in a flag and checked again on
 * Shown. Closing detaches both handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 进度条窗体：显示后台任务的进度，任务结束后自动关闭；取消按钮请求后台任务取消
    /// </summary>
    public class ProgressForm : Form
    {
        private BackgroundWorker backgroundWorker;
        private bool completed = false;//任务已结束（窗体显示前结束时在Shown中关闭）
        private ProgressBar progressBar1;
        private Label lblInfo;
        private Button btnCancel;

        public ProgressForm(BackgroundWorker backgroundWorker)
        {
            InitializeComponent();
            this.backgroundWorker = backgroundWorker;
            btnCancel.Enabled = backgroundWorker.WorkerSupportsCancellation;
            backgroundWorker.ProgressChanged += backgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted += backgroundWorker_RunWorkerCompleted;
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // ProgressBar rejects values outside 0–100, so the percentage is clamped first: 130
            // shows as 100, and -5 shows as 0.
            progressBar1.Value = Math.Max(0, Math.Min(100, e.ProgressPercentage));
            lblInfo.Text = "正在处理，已完成 " + progressBar1.Value.ToString() + "%";
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            completed = true;
            // While the form is still hidden, Close is skipped; Shown sees the flag and closes
            // instead.
            if (Visible) this.Close();
        }

        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            if (completed || !backgroundWorker.IsBusy) this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // CancelAsync only sets CancellationPending; the window stays open until the worker
            // stops and RunWorkerCompleted closes it.
            backgroundWorker.CancelAsync();
            btnCancel.Enabled = false;
            lblInfo.Text = "正在取消...";
        }

        private void ProgressForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching stops a worker that may outlive this form from calling into it after it
            // has closed.
            backgroundWorker.ProgressChanged -= backgroundWorker_ProgressChanged;
            backgroundWorker.RunWorkerCompleted -= backgroundWorker_RunWorkerCompleted;
        }

        private void InitializeComponent()
        {
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 45);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 25);
            this.progressBar1.TabIndex = 0;
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(17, 15);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(363, 23);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "正在处理，请稍候...";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnCancel.Location = new System.Drawing.Point(300, 80);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 27);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取 消";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressForm
            // 
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 125);
            this.ControlBox = false;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressForm";
            this.ShowInTaskbar = false;
            this.Text = "数据处理中";
            this.Shown += new System.EventHandler(this.ProgressForm_Shown);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ProgressForm_FormClosed);
            this.ResumeLayout(false);
        }
    }
}
