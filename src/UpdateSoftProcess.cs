/*
 * Downloads the package for NewVersionCode once the form is shown, updating the bar with progress,
 * then unpacks it over the application folder and exits. The caller must set NewVersionCode before
 * showing the form, because the download URL and the temp file name are built from it. Every
 * failure shows a warning and closes the form without exiting the program.
 */
using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Ionic.Zip;

namespace PropertyMS
{
    /// <summary>
    /// 升级进度：从更新服务器（App.config 的 SoftUpdateUrl）下载新版本的程序包
    /// （Soft/版本号.zip），解压到程序目录，完成后退出程序以便重新启动。
    /// </summary>
    public class UpdateSoftProcess : Form
    {
        /// <summary>
        /// 要升级到的版本号
        /// </summary>
        public string NewVersionCode;
        /// <summary>
        /// 升级类型：OnlySoft 只升级客户端程序
        /// </summary>
        public string UpdateType;

        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.ProgressBar progressBar1;
        private WebClient client;
        private string ZipFile = "";

        public UpdateSoftProcess()
        {
            InitializeComponent();
        }

        private void UpdateSoftProcess_Shown(object sender, EventArgs e)
        {
            lblInfo.Text = "正在下载新版本（" + NewVersionCode + "）……";
            // The zip is written to the user's temp folder under a name that holds the version;
            // for example, version 2.1 gives PropertyMS_2.1.zip.
            ZipFile = Path.Combine(Path.GetTempPath(), "PropertyMS_" + NewVersionCode + ".zip");
            client = new WebClient();
            // WebClient raises these events on the thread that started the download, here the UI
            // thread, so the bar can be set directly.
            client.DownloadProgressChanged += (s, a) => progressBar1.Value = a.ProgressPercentage;
            client.DownloadFileCompleted += client_DownloadFileCompleted;
            try
            {
                // The server's base address is stored as a connection string named SoftUpdateUrl;
                // if that entry is missing, this line throws and the catch below reports it.
                string url = ConfigurationManager.ConnectionStrings["SoftUpdateUrl"].ConnectionString + "/Soft/" + NewVersionCode + ".zip";
                client.DownloadFileAsync(new Uri(url), ZipFile);
            }
            catch (Exception ex)
            {
                // Only errors thrown while starting the download reach this catch; network
                // failures arrive later through e.Error in the completed handler.
                MessageBox.Show("升级失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
            }
        }

        private void client_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            // The error is checked before the zip is opened, because a failed download leaves no
            // usable file.
            if (e.Error != null)
            {
                MessageBox.Show("升级失败：" + e.Error.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            lblInfo.Text = "正在安装新版本……";
            try
            {
                using (ZipFile zip = Ionic.Zip.ZipFile.Read(ZipFile))
                {
                    // Files in the package replace files of the same name under the startup folder
                    // without prompting.
                    zip.ExtractAll(Application.StartupPath, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("升级失败：" + ex.Message, "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.Close();
                return;
            }
            MessageBox.Show("升级完成（" + NewVersionCode + "），请重新启动程序！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The program ends here instead of starting the new version; the user has to start it
            // again.
            Application.Exit();
        }

        private void InitializeComponent()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.Location = new System.Drawing.Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(360, 25);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 55);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(360, 23);
            // 
            // UpdateSoftProcess
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(400, 100);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateSoftProcess";
            this.Text = "软件升级";
            this.Shown += new System.EventHandler(this.UpdateSoftProcess_Shown);
            this.ResumeLayout(false);
        }
    }
}
