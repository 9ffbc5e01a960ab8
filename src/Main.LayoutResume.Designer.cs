using System;
using System.Collections.Generic;

using System.Windows.Forms;


namespace PropertyMS
{
    public partial class Main : Form
    {
        /// <summary>
        /// Runs last: it resumes layout and ends init for every control.
        /// </summary>
        private void InitializeComponentPart5()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.LblBillTag.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.LblBillTag.ForeColor = System.Drawing.Color.DodgerBlue;
			this.LblBillTag.Location = new System.Drawing.Point(56, 96);
			this.LblBillTag.Name = "LblBillTag";
			this.LblBillTag.Size = new System.Drawing.Size(15, 20);
			this.LblBillTag.TabIndex = 60;
			this.LblBillTag.Text = "-";
			// 
			// LblHouseCount
			// 
			this.LblHouseCount.AutoSize = true;
			this.LblHouseCount.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.LblHouseCount.ForeColor = System.Drawing.Color.DodgerBlue;
			this.LblHouseCount.Location = new System.Drawing.Point(56, 63);
			this.LblHouseCount.Name = "LblHouseCount";
			this.LblHouseCount.Size = new System.Drawing.Size(15, 20);
			this.LblHouseCount.TabIndex = 59;
			this.LblHouseCount.Text = "-";
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label27.ForeColor = System.Drawing.Color.Black;
			this.label27.Location = new System.Drawing.Point(687, 130);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(51, 20);
			this.label27.TabIndex = 57;
			this.label27.Text = "空闲：";
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label28.ForeColor = System.Drawing.Color.Black;
			this.label28.Location = new System.Drawing.Point(592, 130);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(51, 20);
			this.label28.TabIndex = 55;
			this.label28.Text = "租赁：";
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label29.ForeColor = System.Drawing.Color.Black;
			this.label29.Location = new System.Drawing.Point(687, 96);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(51, 20);
			this.label29.TabIndex = 53;
			this.label29.Text = "未售：";
			// 
			// label30
			// 
			this.label30.AutoSize = true;
			this.label30.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label30.ForeColor = System.Drawing.Color.Black;
			this.label30.Location = new System.Drawing.Point(592, 96);
			this.label30.Name = "label30";
			this.label30.Size = new System.Drawing.Size(51, 20);
			this.label30.TabIndex = 51;
			this.label30.Text = "已售：";
			// 
			// label31
			// 
			this.label31.AutoSize = true;
			this.label31.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label31.ForeColor = System.Drawing.Color.Black;
			this.label31.Location = new System.Drawing.Point(592, 63);
			this.label31.Name = "label31";
			this.label31.Size = new System.Drawing.Size(51, 20);
			this.label31.TabIndex = 49;
			this.label31.Text = "总数：";
			// 
			// label32
			// 
			this.label32.AutoSize = true;
			this.label32.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label32.ForeColor = System.Drawing.Color.Black;
			this.label32.Location = new System.Drawing.Point(592, 32);
			this.label32.Name = "label32";
			this.label32.Size = new System.Drawing.Size(37, 20);
			this.label32.TabIndex = 48;
			this.label32.Text = "车位";
			// 
			// groupBox5
			// 
			this.groupBox5.Location = new System.Drawing.Point(582, 30);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(2, 120);
			this.groupBox5.TabIndex = 47;
			this.groupBox5.TabStop = false;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(482, 130);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(51, 20);
			this.label4.TabIndex = 44;
			this.label4.Text = "空置：";
			// 
			// label5
			// 
			
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Location = new System.Drawing.Point(387, 130);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(51, 20);
			this.label5.TabIndex = 42;
			this.label5.Text = "入住：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Location = new System.Drawing.Point(482, 96);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(51, 20);
			this.label8.TabIndex = 40;
			this.label8.Text = "未售：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Location = new System.Drawing.Point(387, 96);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(51, 20);
			this.label9.TabIndex = 38;
			this.label9.Text = "已售：";
			// 
			// label25
			// 
			this.label25.AutoSize = true;
			this.label25.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label25.ForeColor = System.Drawing.Color.Black;
			this.label25.Location = new System.Drawing.Point(387, 63);
			this.label25.Name = "label25";
			this.label25.Size = new System.Drawing.Size(51, 20);
			this.label25.TabIndex = 36;
			this.label25.Text = "总数：";
			// 
			// groupBox10
			// 
			this.groupBox10.Location = new System.Drawing.Point(377, 30);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(2, 120);
			this.groupBox10.TabIndex = 35;
			this.groupBox10.TabStop = false;
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label26.ForeColor = System.Drawing.Color.Black;
			this.label26.Location = new System.Drawing.Point(387, 32);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(37, 20);
			this.label26.TabIndex = 34;
			this.label26.Text = "商铺";
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label23.ForeColor = System.Drawing.Color.Black;
			this.label23.Location = new System.Drawing.Point(280, 130);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(51, 20);
			this.label23.TabIndex = 32;
			this.label23.Text = "空置：";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label24.ForeColor = System.Drawing.Color.Black;
			this.label24.Location = new System.Drawing.Point(185, 130);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(51, 20);
			this.label24.TabIndex = 30;
			this.label24.Text = "入住：";
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label22.ForeColor = System.Drawing.Color.Black;
			this.label22.Location = new System.Drawing.Point(280, 96);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(51, 20);
			this.label22.TabIndex = 28;
			this.label22.Text = "未售：";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label21.ForeColor = System.Drawing.Color.Black;
			this.label21.Location = new System.Drawing.Point(185, 96);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(51, 20);
			this.label21.TabIndex = 26;
			this.label21.Text = "已售：";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.ForeColor = System.Drawing.Color.Black;
			this.label20.Location = new System.Drawing.Point(185, 63);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(51, 20);
			this.label20.TabIndex = 21;
			this.label20.Text = "总数：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Location = new System.Drawing.Point(13, 63);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(51, 20);
			this.label7.TabIndex = 8;
			this.label7.Text = "房间：";
			// 
			// groupBox11
			// 
			this.groupBox11.Location = new System.Drawing.Point(175, 30);
			this.groupBox11.Name = "groupBox11";
			this.groupBox11.Size = new System.Drawing.Size(2, 120);
			this.groupBox11.TabIndex = 7;
			this.groupBox11.TabStop = false;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Location = new System.Drawing.Point(185, 32);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(37, 20);
			this.label6.TabIndex = 4;
			this.label6.Text = "住宅";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Location = new System.Drawing.Point(13, 96);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(51, 20);
			this.label3.TabIndex = 3;
			this.label3.Text = "标识：";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(13, 130);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(51, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "电话：";
			// 
			// lblComunityName2
			// 
			this.lblComunityName2.AutoSize = true;
			this.lblComunityName2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblComunityName2.ForeColor = System.Drawing.Color.DodgerBlue;
			this.lblComunityName2.Location = new System.Drawing.Point(13, 32);
			this.lblComunityName2.Name = "lblComunityName2";
			this.lblComunityName2.Size = new System.Drawing.Size(74, 22);
			this.lblComunityName2.TabIndex = 1;
			this.lblComunityName2.Text = "示例社区";
			this.lblComunityName2.Click += new System.EventHandler(this.lblComunityName2_Click);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关闭当前页ToolStripMenuItem,
            this.关闭其他页ToolStripMenuItem,
            this.toolStripSeparator1,
            this.关闭全部ToolStripMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(149, 83);
			// 
			// 关闭当前页ToolStripMenuItem
			// 
			this.关闭当前页ToolStripMenuItem.AutoSize = false;
			this.关闭当前页ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.关闭当前页ToolStripMenuItem.Font = new System.Drawing.Font("微软雅黑", 10F);
			this.关闭当前页ToolStripMenuItem.Name = "关闭当前页ToolStripMenuItem";
			this.关闭当前页ToolStripMenuItem.Size = new System.Drawing.Size(152, 25);
			this.关闭当前页ToolStripMenuItem.Text = "关闭当前页";
			this.关闭当前页ToolStripMenuItem.Click += new System.EventHandler(this.关闭当前页ToolStripMenuItem_Click);
			// 
			// 关闭其他页ToolStripMenuItem
			// 
			this.关闭其他页ToolStripMenuItem.Name = "关闭其他页ToolStripMenuItem";
			this.关闭其他页ToolStripMenuItem.Size = new System.Drawing.Size(148, 24);
			this.关闭其他页ToolStripMenuItem.Text = "关闭其他页";
			this.关闭其他页ToolStripMenuItem.Click += new System.EventHandler(this.关闭其他页ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(145, 6);
			// 
			// 关闭全部ToolStripMenuItem
			// 
			this.关闭全部ToolStripMenuItem.Name = "关闭全部ToolStripMenuItem";
			this.关闭全部ToolStripMenuItem.Size = new System.Drawing.Size(148, 24);
			this.关闭全部ToolStripMenuItem.Text = "关闭全部";
			this.关闭全部ToolStripMenuItem.Click += new System.EventHandler(this.关闭全部ToolStripMenuItem_Click);
			// 
			// panelmenu
			// 
			this.panelmenu.BackColor = System.Drawing.Color.CornflowerBlue;
			this.panelmenu.Controls.Add(this.pictureBox2);
			this.panelmenu.Location = new System.Drawing.Point(0, 83);
			this.panelmenu.MaximumSize = new System.Drawing.Size(180, 920);
			this.panelmenu.MinimumSize = new System.Drawing.Size(180, 650);
			this.panelmenu.Name = "panelmenu";
			this.panelmenu.Size = new System.Drawing.Size(180, 920);
			this.panelmenu.TabIndex = 5;
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox2.BackgroundImage")));
			this.pictureBox2.Location = new System.Drawing.Point(5, -1);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(175, 31);
			this.pictureBox2.TabIndex = 0;
			this.pictureBox2.TabStop = false;

			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toollabelVersion,
            this.toolStripStatusLabel1,
            this.toollabeldate});
			this.statusStrip1.Location = new System.Drawing.Point(0, 670);
			this.statusStrip1.MaximumSize = new System.Drawing.Size(1920, 22);
			this.statusStrip1.MinimumSize = new System.Drawing.Size(1008, 22);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
			this.statusStrip1.Size = new System.Drawing.Size(1008, 22);
			this.statusStrip1.TabIndex = 6;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toollabelVersion
			// 
			this.toollabelVersion.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.toollabelVersion.Name = "toollabelVersion";
			this.toollabelVersion.Size = new System.Drawing.Size(131, 17);
			this.toollabelVersion.Text = "当前客户端版本：0.0.0";
			this.toollabelVersion.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
			this.toolStripStatusLabel1.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(140, 17);
			this.toolStripStatusLabel1.Text = "高效实用的物业管理软件";
			this.toolStripStatusLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toollabeldate
			// 
			this.toollabeldate.Margin = new System.Windows.Forms.Padding(100, 3, 0, 2);
			this.toollabeldate.Name = "toollabeldate";
			this.toollabeldate.Size = new System.Drawing.Size(134, 17);
			this.toollabeldate.Text = "当前日期：2019-12-12";
			this.toollabeldate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblbanben
			// 
			this.lblbanben.AutoSize = true;
			this.lblbanben.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblbanben.Font = new System.Drawing.Font("等线", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblbanben.ForeColor = System.Drawing.Color.White;
			this.lblbanben.Location = new System.Drawing.Point(54, 50);
			this.lblbanben.Name = "lblbanben";
			this.lblbanben.Size = new System.Drawing.Size(81, 19);
			this.lblbanben.TabIndex = 7;
			this.lblbanben.Text = "公司名称";
			// 
			// lblComunityName
			// 
			this.lblComunityName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblComunityName.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblComunityName.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblComunityName.Font = new System.Drawing.Font("等线", 13F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblComunityName.ForeColor = System.Drawing.Color.White;
			this.lblComunityName.Location = new System.Drawing.Point(544, 46);
			this.lblComunityName.Name = "lblComunityName";
			this.lblComunityName.Size = new System.Drawing.Size(132, 24);
			this.lblComunityName.TabIndex = 8;
			this.lblComunityName.Text = "示例公馆";
			this.lblComunityName.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblComunityName.Click += new System.EventHandler(this.lblComunityName_Click);
			// 
			// lblusername
			// 
			this.lblusername.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblusername.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblusername.Cursor = System.Windows.Forms.Cursors.Default;
			this.lblusername.Font = new System.Drawing.Font("等线", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblusername.ForeColor = System.Drawing.Color.White;
			this.lblusername.Location = new System.Drawing.Point(746, 48);
			this.lblusername.Name = "lblusername";
			this.lblusername.Size = new System.Drawing.Size(70, 20);
			this.lblusername.TabIndex = 9;
			this.lblusername.Text = "登陆人员";
			this.lblusername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblInfoEdit
			// 
			this.lblInfoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblInfoEdit.AutoSize = true;
			this.lblInfoEdit.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblInfoEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblInfoEdit.Font = new System.Drawing.Font("等线", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblInfoEdit.ForeColor = System.Drawing.Color.White;
			this.lblInfoEdit.Location = new System.Drawing.Point(848, 50);
			this.lblInfoEdit.Name = "lblInfoEdit";
			this.lblInfoEdit.Size = new System.Drawing.Size(67, 15);
			this.lblInfoEdit.TabIndex = 10;
			this.lblInfoEdit.Text = "修改密码";
			this.lblInfoEdit.Click += new System.EventHandler(this.lblInfoEdit_Click);
			// 
			// lblRelogin
			// 
			this.lblRelogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRelogin.AutoSize = true;
			this.lblRelogin.BackColor = System.Drawing.Color.CornflowerBlue;
			this.lblRelogin.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblRelogin.Font = new System.Drawing.Font("等线", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lblRelogin.ForeColor = System.Drawing.Color.White;
			this.lblRelogin.Location = new System.Drawing.Point(958, 50);
			this.lblRelogin.Name = "lblRelogin";
			this.lblRelogin.Size = new System.Drawing.Size(37, 15);
			this.lblRelogin.TabIndex = 11;
			this.lblRelogin.Text = "注销";
			this.lblRelogin.Click += new System.EventHandler(this.lblRelogin_Click);
			// 
			// groupBox14
			// 
			this.groupBox14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox14.BackColor = System.Drawing.Color.Silver;
			this.groupBox14.Location = new System.Drawing.Point(710, 46);
			this.groupBox14.Name = "groupBox14";
			this.groupBox14.Size = new System.Drawing.Size(1, 25);
			this.groupBox14.TabIndex = 15;
			this.groupBox14.TabStop = false;
			this.groupBox14.Text = "groupBox14";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.Silver;
			this.groupBox1.Location = new System.Drawing.Point(925, 46);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(1, 25);
			this.groupBox1.TabIndex = 16;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "groupBox1";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = System.Drawing.Color.Silver;
			this.groupBox2.Location = new System.Drawing.Point(813, 46);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(1, 25);
			this.groupBox2.TabIndex = 16;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "groupBox2";
			// 
			// toolTip1
			// 
			this.toolTip1.AutoPopDelay = 10000;
			this.toolTip1.InitialDelay = 500;
			this.toolTip1.ReshowDelay = 100;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Image = global::PropertyMS.Properties.Resources.警告;
			this.label1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label1.Location = new System.Drawing.Point(321, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 21;
			this.label1.Text = "软件到期提醒";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.label1, "软件到期后将进入试用状态，请尽快联系服务商进行续费");
			this.label1.Visible = false;
			this.label1.Click += new System.EventHandler(this.label1_Click);
			// 
			// PBLogout
			// 
			this.PBLogout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PBLogout.BackColor = System.Drawing.Color.Transparent;
			this.PBLogout.Image = global::PropertyMS.Properties.Resources.注销Logo;
			this.PBLogout.Location = new System.Drawing.Point(938, 47);
			this.PBLogout.Name = "PBLogout";
			this.PBLogout.Size = new System.Drawing.Size(20, 20);
			this.PBLogout.TabIndex = 20;
			this.PBLogout.TabStop = false;
			// 
			// PBEditPwd
			// 
			this.PBEditPwd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PBEditPwd.BackColor = System.Drawing.Color.Transparent;
			this.PBEditPwd.Image = global::PropertyMS.Properties.Resources.修改密码Logo;
			this.PBEditPwd.Location = new System.Drawing.Point(829, 47);
			this.PBEditPwd.Name = "PBEditPwd";
			this.PBEditPwd.Size = new System.Drawing.Size(20, 20);
			this.PBEditPwd.TabIndex = 19;
			this.PBEditPwd.TabStop = false;
			// 
			// PBUser
			// 
			this.PBUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PBUser.BackColor = System.Drawing.Color.Transparent;
			this.PBUser.Image = global::PropertyMS.Properties.Resources.用户Logo;
			this.PBUser.Location = new System.Drawing.Point(726, 47);
			this.PBUser.Name = "PBUser";
			this.PBUser.Size = new System.Drawing.Size(20, 20);
			this.PBUser.TabIndex = 18;
			this.PBUser.TabStop = false;
			// 
			// PBChange
			// 
			this.PBChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.PBChange.BackColor = System.Drawing.Color.Transparent;
			this.PBChange.Cursor = System.Windows.Forms.Cursors.Hand;
			this.PBChange.Image = global::PropertyMS.Properties.Resources.切换小区;
			this.PBChange.Location = new System.Drawing.Point(674, 46);
			this.PBChange.Name = "PBChange";
			this.PBChange.Size = new System.Drawing.Size(22, 22);
			this.PBChange.TabIndex = 17;
			this.PBChange.TabStop = false;
			this.PBChange.Click += new System.EventHandler(this.PBChange_Click);
			// 
			// PBTitle
			// 
			this.PBTitle.BackColor = System.Drawing.Color.Transparent;
			this.PBTitle.Image = global::PropertyMS.Properties.Resources.物业;
			this.PBTitle.Location = new System.Drawing.Point(5, 35);
			this.PBTitle.Name = "PBTitle";
			this.PBTitle.Size = new System.Drawing.Size(45, 42);
			this.PBTitle.TabIndex = 14;
			this.PBTitle.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.Color.CornflowerBlue;
			this.pictureBox1.Location = new System.Drawing.Point(0, 33);
			this.pictureBox1.MaximumSize = new System.Drawing.Size(0, 50);
			this.pictureBox1.MinimumSize = new System.Drawing.Size(1008, 50);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1008, 50);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// btnJieZhuanReport
			// 
			this.btnJieZhuanReport.FlatAppearance.BorderSize = 0;
			this.btnJieZhuanReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnJieZhuanReport.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.btnJieZhuanReport.Image = global::PropertyMS.Properties.Resources.收费率分析表;
			this.btnJieZhuanReport.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.btnJieZhuanReport.Location = new System.Drawing.Point(690, 300);
			this.btnJieZhuanReport.Name = "btnJieZhuanReport";
			this.btnJieZhuanReport.Size = new System.Drawing.Size(110, 80);
			this.btnJieZhuanReport.TabIndex = 42;
			this.btnJieZhuanReport.Text = "转收入汇总表";
			this.btnJieZhuanReport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnJieZhuanReport.UseVisualStyleBackColor = true;
			this.btnJieZhuanReport.Click += new System.EventHandler(this.btnJieZhuanReport_Click);
			// 
			// Main
			// 
			this.AcceptButton = this.BtnSele;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1006, 692);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.PBLogout);
			this.Controls.Add(this.PBEditPwd);
			this.Controls.Add(this.PBUser);
			this.Controls.Add(this.PBChange);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox14);
			this.Controls.Add(this.PBTitle);
			this.Controls.Add(this.lblRelogin);
			this.Controls.Add(this.lblInfoEdit);
			this.Controls.Add(this.lblusername);
			this.Controls.Add(this.lblComunityName);
			this.Controls.Add(this.lblbanben);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.panelmenu);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.menuStrip1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MinimumSize = new System.Drawing.Size(1022, 727);
			this.Name = "Main";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "示例物业软件";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.Main_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.PanelHouseLease.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox19)).EndInit();
			this.PanelOperate.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox7)).EndInit();
			this.PanelWechat.ResumeLayout(false);
			this.PanelSetting.ResumeLayout(false);
			this.PanelSettingExtend.ResumeLayout(false);
			this.PanelTools.ResumeLayout(false);
			this.PanelStockExtend.ResumeLayout(false);
			this.PanelReport.ResumeLayout(false);
			this.PanelReportExtend.ResumeLayout(false);
			this.PanelDaily.ResumeLayout(false);
			this.PanelCharge.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox15)).EndInit();
			this.PanelLease.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox14)).EndInit();
			this.PanelCharging.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox12)).EndInit();
			this.PanelMeter.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox10)).EndInit();
			this.PanelBasic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.PanelWorkbench.ResumeLayout(false);
			this.PanelHomeExtendBottom.ResumeLayout(false);
			this.PanelHomeExtendRight.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.contextMenuStrip1.ResumeLayout(false);
			this.panelmenu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.PBLogout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBEditPwd)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBChange)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PBTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

    }

}
