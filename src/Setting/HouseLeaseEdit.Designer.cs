namespace PropertyMS.Setting
{
    partial class HouseLeaseEdit
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HouseLeaseEdit));
            this.label2 = new System.Windows.Forms.Label();
            this.LblRoom = new System.Windows.Forms.Label();
            this.GB1 = new System.Windows.Forms.GroupBox();
            this.TxtRoom = new System.Windows.Forms.TextBox();
            this.TxtUnit = new System.Windows.Forms.TextBox();
            this.TxtFloor = new System.Windows.Forms.TextBox();
            this.TxtBuildArea = new System.Windows.Forms.TextBox();
            this.GB3 = new System.Windows.Forms.GroupBox();
            this.BtnAutoCode = new System.Windows.Forms.Button();
            this.TxtFuNum = new System.Windows.Forms.NumericUpDown();
            this.TxtYaNum = new System.Windows.Forms.NumericUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.TxtLeaseMoney = new System.Windows.Forms.TextBox();
            this.TxtDepositMoney = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.TxtMonth = new System.Windows.Forms.DateTimePicker();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.TxtMonthNum = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.TxtSDate = new System.Windows.Forms.DateTimePicker();
            this.TxtContractCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.Lblprice2 = new System.Windows.Forms.Label();
            this.LblDeposit = new System.Windows.Forms.Label();
            this.TxtPrice = new System.Windows.Forms.TextBox();
            this.LblPrice = new System.Windows.Forms.Label();
            this.TxtMark = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.TxtAllMoney = new System.Windows.Forms.TextBox();
            this.LblMoney = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.TxtName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.TxtTel = new System.Windows.Forms.TextBox();
            this.TxtIDCard = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.TxtAddress = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rbtSex1 = new System.Windows.Forms.RadioButton();
            this.rbtSex0 = new System.Windows.Forms.RadioButton();
            this.GB2 = new System.Windows.Forms.GroupBox();
            this.btnsave = new System.Windows.Forms.Button();
            this.btnclose = new System.Windows.Forms.Button();
            this.BtnNext = new System.Windows.Forms.Button();
            this.BtnPre = new System.Windows.Forms.Button();
            this.GB4 = new System.Windows.Forms.GroupBox();
            this.PanelFee = new System.Windows.Forms.Panel();
            this.ChkProduceFeeDetail = new System.Windows.Forms.CheckBox();
            this.ChkRound = new System.Windows.Forms.CheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.TxtEDate = new System.Windows.Forms.DateTimePicker();
            this.GB1.SuspendLayout();
            this.GB3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFuNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtYaNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMonthNum)).BeginInit();
            this.groupBox7.SuspendLayout();
            this.GB2.SuspendLayout();
            this.GB4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(565, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 20);
            this.label2.TabIndex = 18;
            this.label2.Text = "建筑面积";
            // 
            // LblRoom
            // 
            this.LblRoom.AutoSize = true;
            this.LblRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRoom.ForeColor = System.Drawing.Color.Black;
            this.LblRoom.Location = new System.Drawing.Point(10, 27);
            this.LblRoom.Name = "LblRoom";
            this.LblRoom.Size = new System.Drawing.Size(65, 20);
            this.LblRoom.TabIndex = 10;
            this.LblRoom.Text = "选择房间";
            // 
            // GB1
            // 
            this.GB1.Controls.Add(this.TxtRoom);
            this.GB1.Controls.Add(this.TxtUnit);
            this.GB1.Controls.Add(this.TxtFloor);
            this.GB1.Controls.Add(this.TxtBuildArea);
            this.GB1.Controls.Add(this.LblRoom);
            this.GB1.Controls.Add(this.label2);
            this.GB1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB1.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB1.Location = new System.Drawing.Point(10, 15);
            this.GB1.Name = "GB1";
            this.GB1.Size = new System.Drawing.Size(825, 69);
            this.GB1.TabIndex = 44;
            this.GB1.TabStop = false;
            this.GB1.Text = "房屋信息";
            // 
            // TxtRoom
            // 
            this.TxtRoom.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtRoom.ForeColor = System.Drawing.Color.Black;
            this.TxtRoom.Location = new System.Drawing.Point(389, 25);
            this.TxtRoom.Name = "TxtRoom";
            this.TxtRoom.ReadOnly = true;
            this.TxtRoom.Size = new System.Drawing.Size(155, 25);
            this.TxtRoom.TabIndex = 103;
            // 
            // TxtUnit
            // 
            this.TxtUnit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtUnit.ForeColor = System.Drawing.Color.Black;
            this.TxtUnit.Location = new System.Drawing.Point(233, 25);
            this.TxtUnit.Name = "TxtUnit";
            this.TxtUnit.ReadOnly = true;
            this.TxtUnit.Size = new System.Drawing.Size(155, 25);
            this.TxtUnit.TabIndex = 102;
            // 
            // TxtFloor
            // 
            this.TxtFloor.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtFloor.ForeColor = System.Drawing.Color.Black;
            this.TxtFloor.Location = new System.Drawing.Point(77, 25);
            this.TxtFloor.Name = "TxtFloor";
            this.TxtFloor.ReadOnly = true;
            this.TxtFloor.Size = new System.Drawing.Size(155, 25);
            this.TxtFloor.TabIndex = 101;
            // 
            // TxtBuildArea
            // 
            this.TxtBuildArea.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtBuildArea.ForeColor = System.Drawing.Color.Black;
            this.TxtBuildArea.Location = new System.Drawing.Point(632, 25);
            this.TxtBuildArea.Name = "TxtBuildArea";
            this.TxtBuildArea.ReadOnly = true;
            this.TxtBuildArea.Size = new System.Drawing.Size(180, 25);
            this.TxtBuildArea.TabIndex = 104;
            // 
            // GB3
            // 
            this.GB3.Controls.Add(this.label11);
            this.GB3.Controls.Add(this.TxtEDate);
            this.GB3.Controls.Add(this.ChkRound);
            this.GB3.Controls.Add(this.BtnAutoCode);
            this.GB3.Controls.Add(this.TxtFuNum);
            this.GB3.Controls.Add(this.TxtYaNum);
            this.GB3.Controls.Add(this.label27);
            this.GB3.Controls.Add(this.label19);
            this.GB3.Controls.Add(this.label18);
            this.GB3.Controls.Add(this.label7);
            this.GB3.Controls.Add(this.TxtLeaseMoney);
            this.GB3.Controls.Add(this.TxtDepositMoney);
            this.GB3.Controls.Add(this.label16);
            this.GB3.Controls.Add(this.TxtMonth);
            this.GB3.Controls.Add(this.label13);
            this.GB3.Controls.Add(this.label14);
            this.GB3.Controls.Add(this.TxtMonthNum);
            this.GB3.Controls.Add(this.label8);
            this.GB3.Controls.Add(this.label10);
            this.GB3.Controls.Add(this.TxtSDate);
            this.GB3.Controls.Add(this.TxtContractCode);
            this.GB3.Controls.Add(this.label1);
            this.GB3.Controls.Add(this.Lblprice2);
            this.GB3.Controls.Add(this.LblDeposit);
            this.GB3.Controls.Add(this.TxtPrice);
            this.GB3.Controls.Add(this.LblPrice);
            this.GB3.Controls.Add(this.TxtMark);
            this.GB3.Controls.Add(this.label9);
            this.GB3.Controls.Add(this.TxtAllMoney);
            this.GB3.Controls.Add(this.LblMoney);
            this.GB3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB3.ForeColor = System.Drawing.Color.Red;
            this.GB3.Location = new System.Drawing.Point(10, 219);
            this.GB3.Name = "GB3";
            this.GB3.Size = new System.Drawing.Size(825, 238);
            this.GB3.TabIndex = 48;
            this.GB3.TabStop = false;
            this.GB3.Text = "合同信息";
            // 
            // BtnAutoCode
            // 
            this.BtnAutoCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnAutoCode.Location = new System.Drawing.Point(733, 24);
            this.BtnAutoCode.Name = "BtnAutoCode";
            this.BtnAutoCode.Size = new System.Drawing.Size(79, 27);
            this.BtnAutoCode.TabIndex = 155;
            this.BtnAutoCode.Text = "生成编号";
            this.BtnAutoCode.UseVisualStyleBackColor = true;
            this.BtnAutoCode.Click += new System.EventHandler(this.BtnAutoCode_Click);
            // 
            // TxtFuNum
            // 
            this.TxtFuNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtFuNum.Location = new System.Drawing.Point(747, 111);
            this.TxtFuNum.Maximum = new decimal(new int[] {
            840,
            0,
            0,
            0});
            this.TxtFuNum.Name = "TxtFuNum";
            this.TxtFuNum.Size = new System.Drawing.Size(65, 25);
            this.TxtFuNum.TabIndex = 11;
            this.TxtFuNum.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // TxtYaNum
            // 
            this.TxtYaNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtYaNum.Location = new System.Drawing.Point(658, 112);
            this.TxtYaNum.Maximum = new decimal(new int[] {
            840,
            0,
            0,
            0});
            this.TxtYaNum.Name = "TxtYaNum";
            this.TxtYaNum.Size = new System.Drawing.Size(65, 25);
            this.TxtYaNum.TabIndex = 10;
            this.TxtYaNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TxtYaNum.ValueChanged += new System.EventHandler(this.TxtYaNum_ValueChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Location = new System.Drawing.Point(724, 114);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(23, 20);
            this.label27.TabIndex = 154;
            this.label27.Text = "付";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Location = new System.Drawing.Point(524, 158);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(23, 20);
            this.label19.TabIndex = 76;
            this.label19.Text = "元";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Location = new System.Drawing.Point(237, 158);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(23, 20);
            this.label18.TabIndex = 75;
            this.label18.Text = "元";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(297, 115);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 20);
            this.label7.TabIndex = 73;
            this.label7.Text = "租金总额";
            // 
            // TxtLeaseMoney
            // 
            this.TxtLeaseMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtLeaseMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtLeaseMoney.Location = new System.Drawing.Point(364, 112);
            this.TxtLeaseMoney.Name = "TxtLeaseMoney";
            this.TxtLeaseMoney.Size = new System.Drawing.Size(160, 25);
            this.TxtLeaseMoney.TabIndex = 9;
            this.TxtLeaseMoney.Text = "0.00";
            this.TxtLeaseMoney.TextChanged += new System.EventHandler(this.TxtLeaseMoney_TextChanged);
            this.TxtLeaseMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtLeaseMoney_KeyPress);
            this.TxtLeaseMoney.Leave += new System.EventHandler(this.TxtLeaseMoney_Leave);
            // 
            // TxtDepositMoney
            // 
            this.TxtDepositMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtDepositMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtDepositMoney.Location = new System.Drawing.Point(77, 155);
            this.TxtDepositMoney.Name = "TxtDepositMoney";
            this.TxtDepositMoney.Size = new System.Drawing.Size(160, 25);
            this.TxtDepositMoney.TabIndex = 12;
            this.TxtDepositMoney.Text = "0.00";
            this.TxtDepositMoney.TextChanged += new System.EventHandler(this.TxtDepositMoney_TextChanged);
            this.TxtDepositMoney.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtDepositMoney_KeyPress);
            this.TxtDepositMoney.Leave += new System.EventHandler(this.TxtDepositMoney_Leave);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(522, 115);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(23, 20);
            this.label16.TabIndex = 70;
            this.label16.Text = "元";
            // 
            // TxtMonth
            // 
            this.TxtMonth.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMonth.CustomFormat = "yyyy 年 MM 月";
            this.TxtMonth.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMonth.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.TxtMonth.Location = new System.Drawing.Point(632, 155);
            this.TxtMonth.Name = "TxtMonth";
            this.TxtMonth.ShowUpDown = true;
            this.TxtMonth.Size = new System.Drawing.Size(180, 25);
            this.TxtMonth.TabIndex = 68;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Location = new System.Drawing.Point(565, 158);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(65, 20);
            this.label13.TabIndex = 67;
            this.label13.Text = "账务月份";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(565, 115);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(93, 20);
            this.label14.TabIndex = 64;
            this.label14.Text = "计费方式：押";
            // 
            // TxtMonthNum
            // 
            this.TxtMonthNum.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMonthNum.Location = new System.Drawing.Point(364, 69);
            this.TxtMonthNum.Maximum = new decimal(new int[] {
            840,
            0,
            0,
            0});
            this.TxtMonthNum.Name = "TxtMonthNum";
            this.TxtMonthNum.Size = new System.Drawing.Size(160, 25);
            this.TxtMonthNum.TabIndex = 7;
            this.TxtMonthNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.TxtMonthNum.ValueChanged += new System.EventHandler(this.TxtMonthNum_ValueChanged);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(525, 71);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 20);
            this.label8.TabIndex = 59;
            this.label8.Text = "月";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Location = new System.Drawing.Point(10, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(65, 20);
            this.label10.TabIndex = 56;
            this.label10.Text = "始租日期";
            // 
            // TxtSDate
            // 
            this.TxtSDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtSDate.Location = new System.Drawing.Point(77, 69);
            this.TxtSDate.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtSDate.Name = "TxtSDate";
            this.TxtSDate.Size = new System.Drawing.Size(180, 25);
            this.TxtSDate.TabIndex = 6;
            this.TxtSDate.ValueChanged += new System.EventHandler(this.TxtSDate_ValueChanged);
            // 
            // TxtContractCode
            // 
            this.TxtContractCode.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtContractCode.ForeColor = System.Drawing.Color.Black;
            this.TxtContractCode.Location = new System.Drawing.Point(77, 25);
            this.TxtContractCode.Name = "TxtContractCode";
            this.TxtContractCode.Size = new System.Drawing.Size(655, 25);
            this.TxtContractCode.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(10, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 20);
            this.label1.TabIndex = 51;
            this.label1.Text = "合同编号";
            // 
            // Lblprice2
            // 
            this.Lblprice2.AutoSize = true;
            this.Lblprice2.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Lblprice2.ForeColor = System.Drawing.Color.Black;
            this.Lblprice2.Location = new System.Drawing.Point(222, 115);
            this.Lblprice2.Name = "Lblprice2";
            this.Lblprice2.Size = new System.Drawing.Size(43, 20);
            this.Lblprice2.TabIndex = 49;
            this.Lblprice2.Text = "元/月";
            // 
            // LblDeposit
            // 
            this.LblDeposit.AutoSize = true;
            this.LblDeposit.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblDeposit.ForeColor = System.Drawing.Color.Black;
            this.LblDeposit.Location = new System.Drawing.Point(10, 158);
            this.LblDeposit.Name = "LblDeposit";
            this.LblDeposit.Size = new System.Drawing.Size(65, 20);
            this.LblDeposit.TabIndex = 47;
            this.LblDeposit.Text = "押金金额";
            // 
            // TxtPrice
            // 
            this.TxtPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtPrice.ForeColor = System.Drawing.Color.Black;
            this.TxtPrice.Location = new System.Drawing.Point(77, 112);
            this.TxtPrice.Name = "TxtPrice";
            this.TxtPrice.Size = new System.Drawing.Size(145, 25);
            this.TxtPrice.TabIndex = 8;
            this.TxtPrice.Text = "0.00";
            this.TxtPrice.TextChanged += new System.EventHandler(this.TxtPrice_TextChanged);
            this.TxtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TxtPrice_KeyPress);
            this.TxtPrice.Leave += new System.EventHandler(this.TxtPrice_Leave);
            // 
            // LblPrice
            // 
            this.LblPrice.AutoSize = true;
            this.LblPrice.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblPrice.ForeColor = System.Drawing.Color.Black;
            this.LblPrice.Location = new System.Drawing.Point(10, 115);
            this.LblPrice.Name = "LblPrice";
            this.LblPrice.Size = new System.Drawing.Size(65, 20);
            this.LblPrice.TabIndex = 44;
            this.LblPrice.Text = "租赁单价";
            // 
            // TxtMark
            // 
            this.TxtMark.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtMark.ForeColor = System.Drawing.Color.Black;
            this.TxtMark.Location = new System.Drawing.Point(77, 195);
            this.TxtMark.Name = "TxtMark";
            this.TxtMark.Size = new System.Drawing.Size(735, 25);
            this.TxtMark.TabIndex = 13;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(10, 198);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 20);
            this.label9.TabIndex = 42;
            this.label9.Text = "备注信息";
            // 
            // TxtAllMoney
            // 
            this.TxtAllMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAllMoney.ForeColor = System.Drawing.Color.Black;
            this.TxtAllMoney.Location = new System.Drawing.Point(364, 155);
            this.TxtAllMoney.Name = "TxtAllMoney";
            this.TxtAllMoney.ReadOnly = true;
            this.TxtAllMoney.Size = new System.Drawing.Size(160, 25);
            this.TxtAllMoney.TabIndex = 41;
            this.TxtAllMoney.Text = "0.00";
            // 
            // LblMoney
            // 
            this.LblMoney.AutoSize = true;
            this.LblMoney.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblMoney.ForeColor = System.Drawing.Color.Black;
            this.LblMoney.Location = new System.Drawing.Point(297, 158);
            this.LblMoney.Name = "LblMoney";
            this.LblMoney.Size = new System.Drawing.Size(65, 20);
            this.LblMoney.TabIndex = 40;
            this.LblMoney.Text = "合同总额";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(10, 65);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 20);
            this.label6.TabIndex = 37;
            this.label6.Text = "身份证号";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(10, 25);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 20);
            this.label5.TabIndex = 44;
            this.label5.Text = "租户姓名";
            // 
            // TxtName
            // 
            this.TxtName.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtName.ForeColor = System.Drawing.Color.Black;
            this.TxtName.Location = new System.Drawing.Point(77, 22);
            this.TxtName.Name = "TxtName";
            this.TxtName.Size = new System.Drawing.Size(180, 25);
            this.TxtName.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(565, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 20);
            this.label4.TabIndex = 47;
            this.label4.Text = "联系电话";
            // 
            // TxtTel
            // 
            this.TxtTel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtTel.ForeColor = System.Drawing.Color.Black;
            this.TxtTel.Location = new System.Drawing.Point(632, 22);
            this.TxtTel.Name = "TxtTel";
            this.TxtTel.Size = new System.Drawing.Size(180, 25);
            this.TxtTel.TabIndex = 2;
            // 
            // TxtIDCard
            // 
            this.TxtIDCard.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtIDCard.ForeColor = System.Drawing.Color.Black;
            this.TxtIDCard.Location = new System.Drawing.Point(77, 62);
            this.TxtIDCard.Name = "TxtIDCard";
            this.TxtIDCard.Size = new System.Drawing.Size(180, 25);
            this.TxtIDCard.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(299, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 20);
            this.label3.TabIndex = 53;
            this.label3.Text = "联系地址";
            // 
            // TxtAddress
            // 
            this.TxtAddress.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtAddress.ForeColor = System.Drawing.Color.Black;
            this.TxtAddress.Location = new System.Drawing.Point(366, 62);
            this.TxtAddress.Name = "TxtAddress";
            this.TxtAddress.Size = new System.Drawing.Size(446, 25);
            this.TxtAddress.TabIndex = 4;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.rbtSex1);
            this.groupBox7.Controls.Add(this.rbtSex0);
            this.groupBox7.Location = new System.Drawing.Point(295, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(250, 40);
            this.groupBox7.TabIndex = 110;
            this.groupBox7.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(3, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 20);
            this.label17.TabIndex = 20;
            this.label17.Text = "业主性别";
            // 
            // rbtSex1
            // 
            this.rbtSex1.AutoSize = true;
            this.rbtSex1.Checked = true;
            this.rbtSex1.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtSex1.ForeColor = System.Drawing.Color.Black;
            this.rbtSex1.Location = new System.Drawing.Point(73, 15);
            this.rbtSex1.Name = "rbtSex1";
            this.rbtSex1.Size = new System.Drawing.Size(39, 18);
            this.rbtSex1.TabIndex = 110;
            this.rbtSex1.TabStop = true;
            this.rbtSex1.Text = "男";
            this.rbtSex1.UseVisualStyleBackColor = true;
            this.rbtSex1.Click += new System.EventHandler(this.rbtSex1_Click);
            // 
            // rbtSex0
            // 
            this.rbtSex0.AutoSize = true;
            this.rbtSex0.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rbtSex0.ForeColor = System.Drawing.Color.Black;
            this.rbtSex0.Location = new System.Drawing.Point(152, 15);
            this.rbtSex0.Name = "rbtSex0";
            this.rbtSex0.Size = new System.Drawing.Size(39, 18);
            this.rbtSex0.TabIndex = 112;
            this.rbtSex0.Text = "女";
            this.rbtSex0.UseVisualStyleBackColor = true;
            this.rbtSex0.Click += new System.EventHandler(this.rbtSex0_Click);
            // 
            // GB2
            // 
            this.GB2.Controls.Add(this.groupBox7);
            this.GB2.Controls.Add(this.TxtAddress);
            this.GB2.Controls.Add(this.label3);
            this.GB2.Controls.Add(this.TxtIDCard);
            this.GB2.Controls.Add(this.TxtTel);
            this.GB2.Controls.Add(this.label4);
            this.GB2.Controls.Add(this.TxtName);
            this.GB2.Controls.Add(this.label5);
            this.GB2.Controls.Add(this.label6);
            this.GB2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB2.ForeColor = System.Drawing.Color.Red;
            this.GB2.Location = new System.Drawing.Point(10, 99);
            this.GB2.Name = "GB2";
            this.GB2.Size = new System.Drawing.Size(825, 106);
            this.GB2.TabIndex = 47;
            this.GB2.TabStop = false;
            this.GB2.Text = "租户信息";
            // 
            // btnsave
            // 
            this.btnsave.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnsave.Image = global::PropertyMS.Properties.Resources.按钮保存;
            this.btnsave.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnsave.Location = new System.Drawing.Point(494, 467);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(65, 27);
            this.btnsave.TabIndex = 3;
            this.btnsave.Text = "保存";
            this.btnsave.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnsave.UseVisualStyleBackColor = true;
            this.btnsave.Visible = false;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnclose
            // 
            this.btnclose.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnclose.Image = global::PropertyMS.Properties.Resources.按钮关闭;
            this.btnclose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnclose.Location = new System.Drawing.Point(770, 467);
            this.btnclose.Name = "btnclose";
            this.btnclose.Size = new System.Drawing.Size(65, 27);
            this.btnclose.TabIndex = 4;
            this.btnclose.Text = "关闭";
            this.btnclose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnclose.UseVisualStyleBackColor = true;
            this.btnclose.Click += new System.EventHandler(this.btnclose_Click);
            // 
            // BtnNext
            // 
            this.BtnNext.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnNext.Location = new System.Drawing.Point(678, 467);
            this.BtnNext.Name = "BtnNext";
            this.BtnNext.Size = new System.Drawing.Size(65, 27);
            this.BtnNext.TabIndex = 50;
            this.BtnNext.Text = "下一步";
            this.BtnNext.UseVisualStyleBackColor = true;
            this.BtnNext.Click += new System.EventHandler(this.BtnNext_Click);
            // 
            // BtnPre
            // 
            this.BtnPre.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BtnPre.Location = new System.Drawing.Point(586, 467);
            this.BtnPre.Name = "BtnPre";
            this.BtnPre.Size = new System.Drawing.Size(65, 27);
            this.BtnPre.TabIndex = 51;
            this.BtnPre.Text = "上一步";
            this.BtnPre.UseVisualStyleBackColor = true;
            this.BtnPre.Visible = false;
            this.BtnPre.Click += new System.EventHandler(this.BtnPre_Click);
            // 
            // GB4
            // 
            this.GB4.Controls.Add(this.PanelFee);
            this.GB4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GB4.ForeColor = System.Drawing.SystemColors.MenuHighlight;
            this.GB4.Location = new System.Drawing.Point(856, 15);
            this.GB4.Name = "GB4";
            this.GB4.Size = new System.Drawing.Size(825, 442);
            this.GB4.TabIndex = 52;
            this.GB4.TabStop = false;
            this.GB4.Text = "设置缴费详情";
            // 
            // PanelFee
            // 
            this.PanelFee.AutoScroll = true;
            this.PanelFee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PanelFee.Location = new System.Drawing.Point(7, 21);
            this.PanelFee.Name = "PanelFee";
            this.PanelFee.Size = new System.Drawing.Size(812, 415);
            this.PanelFee.TabIndex = 13;
            // 
            // ChkProduceFeeDetail
            // 
            this.ChkProduceFeeDetail.AutoSize = true;
            this.ChkProduceFeeDetail.Checked = true;
            this.ChkProduceFeeDetail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkProduceFeeDetail.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkProduceFeeDetail.Location = new System.Drawing.Point(24, 469);
            this.ChkProduceFeeDetail.Name = "ChkProduceFeeDetail";
            this.ChkProduceFeeDetail.Size = new System.Drawing.Size(182, 24);
            this.ChkProduceFeeDetail.TabIndex = 53;
            this.ChkProduceFeeDetail.Text = "自动按周期生成租金账单";
            this.ChkProduceFeeDetail.UseVisualStyleBackColor = true;
            // 
            // ChkRound
            // 
            this.ChkRound.AutoSize = true;
            this.ChkRound.Checked = true;
            this.ChkRound.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ChkRound.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ChkRound.ForeColor = System.Drawing.Color.Black;
            this.ChkRound.Location = new System.Drawing.Point(307, 70);
            this.ChkRound.Name = "ChkRound";
            this.ChkRound.Size = new System.Drawing.Size(56, 24);
            this.ChkRound.TabIndex = 54;
            this.ChkRound.Text = "租期";
            this.ChkRound.UseVisualStyleBackColor = true;
            this.ChkRound.Click += new System.EventHandler(this.checkBox1_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(565, 74);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 20);
            this.label11.TabIndex = 157;
            this.label11.Text = "止租日期";
            // 
            // TxtEDate
            // 
            this.TxtEDate.CalendarFont = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Enabled = false;
            this.TxtEDate.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TxtEDate.Location = new System.Drawing.Point(632, 72);
            this.TxtEDate.MaximumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate.MinimumSize = new System.Drawing.Size(180, 25);
            this.TxtEDate.Name = "TxtEDate";
            this.TxtEDate.Size = new System.Drawing.Size(180, 25);
            this.TxtEDate.TabIndex = 156;
            // 
            // HouseLeaseEdit
            // 
            this.AcceptButton = this.btnsave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(847, 508);
            this.Controls.Add(this.ChkProduceFeeDetail);
            this.Controls.Add(this.GB4);
            this.Controls.Add(this.BtnPre);
            this.Controls.Add(this.BtnNext);
            this.Controls.Add(this.GB3);
            this.Controls.Add(this.GB2);
            this.Controls.Add(this.GB1);
            this.Controls.Add(this.btnclose);
            this.Controls.Add(this.btnsave);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HouseLeaseEdit";
            this.Text = "房屋租赁";
            this.Load += new System.EventHandler(this.UserInfoAddEdit_Load);
            this.GB1.ResumeLayout(false);
            this.GB1.PerformLayout();
            this.GB3.ResumeLayout(false);
            this.GB3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TxtFuNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtYaNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TxtMonthNum)).EndInit();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.GB2.ResumeLayout(false);
            this.GB2.PerformLayout();
            this.GB4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblRoom;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnclose;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox GB1;
        private System.Windows.Forms.TextBox TxtBuildArea;
        private System.Windows.Forms.GroupBox GB3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox TxtDepositMoney;
        private System.Windows.Forms.DateTimePicker TxtMonth;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown TxtMonthNum;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.DateTimePicker TxtSDate;
        private System.Windows.Forms.TextBox TxtContractCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Lblprice2;
        private System.Windows.Forms.Label LblDeposit;
        private System.Windows.Forms.TextBox TxtPrice;
        private System.Windows.Forms.Label LblPrice;
        private System.Windows.Forms.TextBox TxtMark;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox TxtAllMoney;
        private System.Windows.Forms.Label LblMoney;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox TxtName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox TxtTel;
        private System.Windows.Forms.TextBox TxtIDCard;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox TxtAddress;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.RadioButton rbtSex1;
        private System.Windows.Forms.RadioButton rbtSex0;
        private System.Windows.Forms.GroupBox GB2;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox TxtLeaseMoney;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown TxtFuNum;
        private System.Windows.Forms.NumericUpDown TxtYaNum;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox TxtRoom;
        private System.Windows.Forms.TextBox TxtUnit;
        private System.Windows.Forms.TextBox TxtFloor;
        private System.Windows.Forms.Button BtnAutoCode;
        private System.Windows.Forms.Button BtnNext;
        private System.Windows.Forms.Button BtnPre;
        private System.Windows.Forms.GroupBox GB4;
        private System.Windows.Forms.Panel PanelFee;
        private System.Windows.Forms.CheckBox ChkProduceFeeDetail;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker TxtEDate;
        private System.Windows.Forms.CheckBox ChkRound;
    }
}
