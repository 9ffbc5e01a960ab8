using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS.Setting
{
    /// <summary>
    /// 查看大图：显示表 TypeBase 中记录 EditID 的图片列 PicID（图片以二进制保存；存的是地址时按微端网址加载）
    /// </summary>
    public class RepairResultPicShow : Form
    {
        public string EditID = "";
        public string PicID = "";
        public string TypeBase = "";
        private PictureBox PicShow;

        public RepairResultPicShow()
        {
            PicShow = new PictureBox { Name = "PicShow", Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            Controls.Add(PicShow);
            ClientSize = new Size(640, 480);
            Name = "RepairResultPicShow";
            Text = "查看图片";
            Load += RepairResultPicShow_Load;
        }

        private void RepairResultPicShow_Load(object sender, EventArgs e)
        {
            //主键列名由表名得出，如 U_Basic_Repair_Result → Repair_Result_ID
            string key = TypeBase.Replace("U_Basic_", "") + "_ID";
            DataTable dt = SQLHelper.GetDatatable("select " + PicID + " from " + TypeBase + " where " + key + "=@ID", new System.Data.SqlClient.SqlParameter("@ID", EditID));
            if (dt.Rows.Count == 0 || dt.Rows[0][0] == DBNull.Value)
            {
                return;
            }
            object pic = dt.Rows[0][0];
            if (pic is byte[])
            {
                PicShow.Image = Image.FromStream(new MemoryStream((byte[])pic));
            }
            else
            {
                string url = pic.ToString();
                PicShow.ImageLocation = url.Contains("://") ? url : RepairResultAddEdit.HostUrl + url;
            }
        }
    }
}
