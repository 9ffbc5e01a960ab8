/*
 * A dialog that lets the logged-in user switch the active community. On load it queries the
 * communities linked to Main.UserID, leaving out Main.CommunityID, and stacks one flat button per
 * row inside PanelCommunity. Pressing a button records its ID and name and highlights it.
 * Confirming then copies that community's receive settings into Main's static fields, calls
 * Refresh_Method on the owning Main form and closes; confirming with nothing picked only shows a
 * warning.
 */
using System;
using System.Windows.Forms;
using PropertyMS.DAL;

namespace PropertyMS
{
    public class ChangeCommunity : Form
    {
        #region -- 按钮事件 --
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Panel PanelCommunity;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Shared query text, overwritten by both AddTxt and GetSet.
        /// </summary>
        private string sqlstr = "";
        /// <summary>
        /// Becomes "1" once any community button is pressed, and is never reset while the dialog is
        /// open.
        /// </summary>
        private string CheckCommunityID = "";
        /// <summary>
        /// Holds the pressed button's Name, which AddTxt fills with Community_ID.
        /// </summary>
        private string CommunityID = "";
        private string CommunityName = "";

        public ChangeCommunity()
        {
            InitializeComponent();
        }

        private void InfoEdit_Load(object sender, EventArgs e)
        {
            AddTxt(PanelCommunity);
        }

        private void btnsave_Click(object sender, EventArgs e)
        {
            if (CheckCommunityID == "1")
            {
                GetSet();
                // Runs whatever GetSet returned, then closes the dialog.
                refreshwindow();
                this.Close();    
            }
            else
            {
                MessageBox.Show("你还没选要更换的小区呢！", "消息提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
          
        }

        /// <summary>
        /// Reads the first settings row of the chosen community; only when such a row exists does
        /// it overwrite Main's ID, name, ReceiveSet and DepositTag and return true, otherwise Main
        /// is left as it was.
        /// </summary>
        private Boolean GetSet()
        {
                sqlstr = "select Receive_Set_Receive,Receive_Set_PricePoint,Receive_Set_MeterPoint,Receive_Set_MoneyPoint,Receive_Set_DepositTag from E_Basic_Receive_Set where Receive_Set_CommunityID=" + CommunityID + "";
                System.Data.DataTable dtset = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);
                if (dtset.Rows.Count > 0)
                {
                    Main.CommunityID = CommunityID;
                    Main.CommunityName = CommunityName;                       
                    // Goes through a string, so a null or non-numeric column throws a
                    // FormatException.
                    Main.ReceiveSet = Convert.ToInt32(dtset.Rows[0]["Receive_Set_Receive"].ToString());
                    Main.DepositTag = Convert.ToInt32(dtset.Rows[0]["Receive_Set_DepositTag"].ToString());

                    return true;
                }
                else
                {
                    return false;
                }
         
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Each row becomes a 280x35 button whose Name is the ID, Text the name and Tag the order
        /// value. With three rows the buttons sit at tops 0, 37 and 74.
        /// </summary>
        public void AddTxt(Panel gb)
        {
            Decimal j;
            j = 0;
            int intleft = 0;
            int inttop = 0;
                                   
            // Leaving out the current community means only actual changes are offered; the
            // ordering comes from Community_Ord.
            sqlstr = "select UC.Community_ID,C.Community_Name,C.Community_Ord from Rel_Basic_User_Community UC,E_Basic_Info_Community C where UC.Community_ID=C.Community_ID and UC.User_ID=" + Main.UserID + " and UC.Community_ID!=" + Main.CommunityID + " order by C.Community_Ord Asc";

            System.Data.DataTable dt = PropertyMS.DAL.SQLHelper.GetDatatable(sqlstr);

            j = dt.Rows.Count;
            Int32 i = 0;
                for (Decimal ii = 0; ii < j; ii++)
                {
                    i = i + 1;

                    //添加小区按钮
                    System.Windows.Forms.Button btn =
                        new System.Windows.Forms.Button();
                    btn.AutoSize = true;
                    btn.Font = new System.Drawing.Font(
                    "微软雅黑", 12F, System.Drawing.FontStyle.Regular);
                    btn.ForeColor = System.Drawing.Color.Black;
                    btn.Name = dt.Rows[Convert.ToInt32(ii)].ItemArray[0].ToString();
                    btn.Text = dt.Rows[Convert.ToInt32(ii)].ItemArray[1].ToString();
                    btn.Tag = dt.Rows[Convert.ToInt32(ii)].ItemArray[2].ToString();
                    btn.Width = 280;
                    btn.Height = 35;
                    btn.BackColor = System.Drawing.Color.AliceBlue;
                    btn.FlatStyle = FlatStyle.Flat;
                    btn.FlatAppearance.BorderSize = 0;
                    btn.Location = new System.Drawing.Point(intleft, inttop);
                    // Step of 37 is the 35-pixel height plus a 2-pixel gap.
                    inttop = inttop + (35 + 2);
                    gb.Controls.Add(btn);

                    //添加MouseDown事件
                    btn.MouseDown += new System.Windows.Forms.MouseEventHandler(btn_MouseDown);
                }
        }

        /// <summary>
        /// Fires on mouse press rather than click. Resets every button in the panel to AliceBlue,
        /// then colours the sender, so only one button stays highlighted.
        /// </summary>
        private void btn_MouseDown(object sender, MouseEventArgs e)
        {
            CommunityID = ((System.Windows.Forms.Button)sender).Name.ToString();
            CommunityName = ((System.Windows.Forms.Button)sender).Text.ToString();
            CheckCommunityID = "1";
            
            foreach (object obj in this.PanelCommunity.Controls)
            {
                Button rooms = obj as Button;
                if (rooms != null)
                {
                    rooms.BackColor = System.Drawing.Color.AliceBlue;
                }

            }
            ((System.Windows.Forms.Button)sender).BackColor = System.Drawing.Color.MediumAquamarine;
        }

        private void refreshwindow()
        {
            // Precondition: the dialog must be shown with a Main owner, or this cast throws.
            Main FormPMS = (Main)this.Owner;
            FormPMS.Refresh_Method();
        }

        #endregion


        #region window Code

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Wires Load to InfoEdit_Load, which builds the list. btnsave is the AcceptButton, so
        /// Enter confirms.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangeCommunity));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.PanelCommunity = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.btnclose = new System.Windows.Forms.Button();
            this.btnsave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.groupBox1.Controls.Add(this.PanelCommunity);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.groupBox1.Location = new System.Drawing.Point(20, 38);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(297, 320);
            this.groupBox1.TabIndex = 12;
            this.groupBox1.TabStop = false;
            // 
            // PanelCommunity
            // 
            this.PanelCommunity.BackColor = System.Drawing.Color.White;
            this.PanelCommunity.Location = new System.Drawing.Point(8, 15);
            this.PanelCommunity.Name = "PanelCommunity";
            this.PanelCommunity.Size = new System.Drawing.Size(281, 299);
            this.PanelCommunity.TabIndex = 0;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Location = new System.Drawing.Point(10, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(313, 30);
            this.label15.TabIndex = 12;
            this.label15.Text = "切换登录小区";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(247, 372);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(70, 30);
            this.btnclose.TabIndex = 14;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮确认;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(155, 372);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(70, 30);
            this.btnsave.TabIndex = 13;
            this.btnsave.Text = "确定";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // ChangeCommunity
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(335, 416);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChangeCommunity";
            this.Text = "更换小区";
            this.Load += new System.EventHandler(this.InfoEdit_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
