namespace IAPTool
{
    partial class Form1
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.richTextBoxRx0 = new System.Windows.Forms.RichTextBox();
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.comboBoxPort1BPS = new System.Windows.Forms.ComboBox();
            this.comboBoxPort2BPS = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxMsgODR = new System.Windows.Forms.ComboBox();
            this.radioButtonDevTypeUser = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButtonDevTypeBaseRTK = new System.Windows.Forms.RadioButton();
            this.radioButtonDevTypeBaseNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonDevTypeRover = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxCanBPS = new System.Windows.Forms.ComboBox();
            this.textBoxHdgOffset = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.刷新率 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageUART1 = new System.Windows.Forms.TabPage();
            this.comboBoxTx0 = new System.Windows.Forms.ComboBox();
            this.button0Send = new System.Windows.Forms.Button();
            this.richTextBoxTx0 = new System.Windows.Forms.RichTextBox();
            this.tabPageUART2 = new System.Windows.Forms.TabPage();
            this.comboBoxTx1 = new System.Windows.Forms.ComboBox();
            this.button1Send = new System.Windows.Forms.Button();
            this.richTextBoxTx1 = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRx1 = new System.Windows.Forms.RichTextBox();
            this.tabPageDTU = new System.Windows.Forms.TabPage();
            this.comboBoxTx2 = new System.Windows.Forms.ComboBox();
            this.button2Send = new System.Windows.Forms.Button();
            this.richTextBoxTx2 = new System.Windows.Forms.RichTextBox();
            this.richTextBoxRx2 = new System.Windows.Forms.RichTextBox();
            this.tabPageFix3 = new System.Windows.Forms.TabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.textBoxFix3SavePath = new System.Windows.Forms.TextBox();
            this.buttonFix3Save = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.labelFix3FixType = new System.Windows.Forms.Label();
            this.labelFix3SatNum = new System.Windows.Forms.Label();
            this.labelFix3HDOP = new System.Windows.Forms.Label();
            this.labelFix3VDOP = new System.Windows.Forms.Label();
            this.labelFix3PDOP = new System.Windows.Forms.Label();
            this.labelFix3VelAccD = new System.Windows.Forms.Label();
            this.labelFix3VelAccE = new System.Windows.Forms.Label();
            this.labelFix3VelAccN = new System.Windows.Forms.Label();
            this.labelFix3PosAccD = new System.Windows.Forms.Label();
            this.labelFix3PosAccE = new System.Windows.Forms.Label();
            this.labelFix3PosAccN = new System.Windows.Forms.Label();
            this.labelFix3HdgAcc = new System.Windows.Forms.Label();
            this.labelFix3Heading = new System.Windows.Forms.Label();
            this.labelFix3VelD = new System.Windows.Forms.Label();
            this.labelFix3VelE = new System.Windows.Forms.Label();
            this.labelFix3VelN = new System.Windows.Forms.Label();
            this.labelFix3UTC = new System.Windows.Forms.Label();
            this.labelFix3Alt = new System.Windows.Forms.Label();
            this.labelFix3Lon = new System.Windows.Forms.Label();
            this.labelFix3Lat = new System.Windows.Forms.Label();
            this.tabPageCFG = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.labelIAP = new System.Windows.Forms.Label();
            this.buttonIAP = new System.Windows.Forms.Button();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.labelDevSN = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.checkBoxMqttEnable = new System.Windows.Forms.CheckBox();
            this.textBoxMqttAccountPswd = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBoxMqttAccountName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxMqttPort = new System.Windows.Forms.TextBox();
            this.textBoxMqttDomainName = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.buttonParamSave = new System.Windows.Forms.Button();
            this.buttonParamRead = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxNtripEnable = new System.Windows.Forms.CheckBox();
            this.textBoxNtripAccountPswd = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBoxNtripAccountName = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBoxNtripPort = new System.Windows.Forms.TextBox();
            this.textBoxNtripMountName = new System.Windows.Forms.TextBox();
            this.textBoxNtripDomainName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cbxSerialPort = new System.Windows.Forms.ComboBox();
            this.buttonSerialControl = new System.Windows.Forms.Button();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.checkBoxNewLine = new System.Windows.Forms.CheckBox();
            this.radioButtonRxHEX = new System.Windows.Forms.RadioButton();
            this.radioButtonRxASCII = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.radioButtonTxHEX = new System.Windows.Forms.RadioButton();
            this.radioButtonTxASCII = new System.Windows.Forms.RadioButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageUART1.SuspendLayout();
            this.tabPageUART2.SuspendLayout();
            this.tabPageDTU.SuspendLayout();
            this.tabPageFix3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.tabPageCFG.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // richTextBoxRx0
            // 
            this.richTextBoxRx0.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx0.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx0.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx0.Name = "richTextBoxRx0";
            this.richTextBoxRx0.Size = new System.Drawing.Size(678, 496);
            this.richTextBoxRx0.TabIndex = 1;
            this.richTextBoxRx0.Text = "";
            this.richTextBoxRx0.DoubleClick += new System.EventHandler(this.richTextBoxRx0_DoubleClick);
            // 
            // comboBoxPort1BPS
            // 
            this.comboBoxPort1BPS.FormattingEnabled = true;
            this.comboBoxPort1BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comboBoxPort1BPS.Location = new System.Drawing.Point(350, 83);
            this.comboBoxPort1BPS.Name = "comboBoxPort1BPS";
            this.comboBoxPort1BPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxPort1BPS.TabIndex = 21;
            this.comboBoxPort1BPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort1BPS_SelectedIndexChanged);
            // 
            // comboBoxPort2BPS
            // 
            this.comboBoxPort2BPS.FormattingEnabled = true;
            this.comboBoxPort2BPS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.comboBoxPort2BPS.Location = new System.Drawing.Point(350, 123);
            this.comboBoxPort2BPS.Name = "comboBoxPort2BPS";
            this.comboBoxPort2BPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxPort2BPS.TabIndex = 19;
            this.comboBoxPort2BPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxPort2BPS_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(232, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 24);
            this.label3.TabIndex = 22;
            this.label3.Text = "串口1波特率:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(232, 127);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 24);
            this.label2.TabIndex = 20;
            this.label2.Text = "串口2波特率:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(234, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 24);
            this.label1.TabIndex = 18;
            this.label1.Text = "CAN 波特率:";
            // 
            // comboBoxMsgODR
            // 
            this.comboBoxMsgODR.FormattingEnabled = true;
            this.comboBoxMsgODR.Items.AddRange(new object[] {
            "1Hz",
            "2Hz",
            "5Hz",
            "10Hz",
            "20Hz"});
            this.comboBoxMsgODR.Location = new System.Drawing.Point(113, 39);
            this.comboBoxMsgODR.Name = "comboBoxMsgODR";
            this.comboBoxMsgODR.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.comboBoxMsgODR.Size = new System.Drawing.Size(93, 32);
            this.comboBoxMsgODR.TabIndex = 0;
            this.comboBoxMsgODR.SelectedIndexChanged += new System.EventHandler(this.comboBoxMsgODR_SelectedIndexChanged);
            // 
            // radioButtonDevTypeUser
            // 
            this.radioButtonDevTypeUser.AutoSize = true;
            this.radioButtonDevTypeUser.Location = new System.Drawing.Point(387, 38);
            this.radioButtonDevTypeUser.Name = "radioButtonDevTypeUser";
            this.radioButtonDevTypeUser.Size = new System.Drawing.Size(85, 28);
            this.radioButtonDevTypeUser.TabIndex = 1;
            this.radioButtonDevTypeUser.TabStop = true;
            this.radioButtonDevTypeUser.Text = "自定义";
            this.radioButtonDevTypeUser.UseVisualStyleBackColor = true;
            this.radioButtonDevTypeUser.CheckedChanged += new System.EventHandler(this.radioButtonDevType_CheckedChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.radioButtonDevTypeBaseRTK);
            this.groupBox3.Controls.Add(this.radioButtonDevTypeUser);
            this.groupBox3.Controls.Add(this.radioButtonDevTypeBaseNormal);
            this.groupBox3.Controls.Add(this.radioButtonDevTypeRover);
            this.groupBox3.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox3.Location = new System.Drawing.Point(10, 17);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(484, 81);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "设备模式";
            // 
            // radioButtonDevTypeBaseRTK
            // 
            this.radioButtonDevTypeBaseRTK.AutoSize = true;
            this.radioButtonDevTypeBaseRTK.Location = new System.Drawing.Point(258, 38);
            this.radioButtonDevTypeBaseRTK.Name = "radioButtonDevTypeBaseRTK";
            this.radioButtonDevTypeBaseRTK.Size = new System.Drawing.Size(100, 28);
            this.radioButtonDevTypeBaseRTK.TabIndex = 2;
            this.radioButtonDevTypeBaseRTK.TabStop = true;
            this.radioButtonDevTypeBaseRTK.Text = "RTK基站";
            this.radioButtonDevTypeBaseRTK.UseVisualStyleBackColor = true;
            // 
            // radioButtonDevTypeBaseNormal
            // 
            this.radioButtonDevTypeBaseNormal.AutoSize = true;
            this.radioButtonDevTypeBaseNormal.Location = new System.Drawing.Point(126, 38);
            this.radioButtonDevTypeBaseNormal.Name = "radioButtonDevTypeBaseNormal";
            this.radioButtonDevTypeBaseNormal.Size = new System.Drawing.Size(103, 28);
            this.radioButtonDevTypeBaseNormal.TabIndex = 1;
            this.radioButtonDevTypeBaseNormal.TabStop = true;
            this.radioButtonDevTypeBaseNormal.Text = "普通基站";
            this.radioButtonDevTypeBaseNormal.UseVisualStyleBackColor = true;
            this.radioButtonDevTypeBaseNormal.CheckedChanged += new System.EventHandler(this.radioButtonDevType_CheckedChanged);
            // 
            // radioButtonDevTypeRover
            // 
            this.radioButtonDevTypeRover.AutoSize = true;
            this.radioButtonDevTypeRover.Location = new System.Drawing.Point(12, 38);
            this.radioButtonDevTypeRover.Name = "radioButtonDevTypeRover";
            this.radioButtonDevTypeRover.Size = new System.Drawing.Size(85, 28);
            this.radioButtonDevTypeRover.TabIndex = 0;
            this.radioButtonDevTypeRover.TabStop = true;
            this.radioButtonDevTypeRover.Text = "移动端";
            this.radioButtonDevTypeRover.UseVisualStyleBackColor = true;
            this.radioButtonDevTypeRover.CheckedChanged += new System.EventHandler(this.radioButtonDevType_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxCanBPS);
            this.groupBox2.Controls.Add(this.comboBoxPort2BPS);
            this.groupBox2.Controls.Add(this.comboBoxPort1BPS);
            this.groupBox2.Controls.Add(this.textBoxHdgOffset);
            this.groupBox2.Controls.Add(this.comboBoxMsgODR);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.刷新率);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox2.Location = new System.Drawing.Point(10, 104);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(484, 167);
            this.groupBox2.TabIndex = 13;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "基础配置";
            // 
            // comboBoxCanBPS
            // 
            this.comboBoxCanBPS.FormattingEnabled = true;
            this.comboBoxCanBPS.Items.AddRange(new object[] {
            "100k",
            "125k",
            "150k",
            "200k",
            "250k",
            "300k",
            "400k",
            "500k",
            "600k",
            "700k",
            "1000k"});
            this.comboBoxCanBPS.Location = new System.Drawing.Point(350, 40);
            this.comboBoxCanBPS.Name = "comboBoxCanBPS";
            this.comboBoxCanBPS.Size = new System.Drawing.Size(102, 32);
            this.comboBoxCanBPS.TabIndex = 26;
            this.comboBoxCanBPS.SelectedIndexChanged += new System.EventHandler(this.comboBoxCanBPS_SelectedIndexChanged);
            // 
            // textBoxHdgOffset
            // 
            this.textBoxHdgOffset.Location = new System.Drawing.Point(113, 84);
            this.textBoxHdgOffset.Name = "textBoxHdgOffset";
            this.textBoxHdgOffset.Size = new System.Drawing.Size(93, 31);
            this.textBoxHdgOffset.TabIndex = 25;
            this.textBoxHdgOffset.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxHdgOffset.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxHdgOffset_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(25, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 24);
            this.label4.TabIndex = 24;
            this.label4.Text = "航向偏置:";
            // 
            // 刷新率
            // 
            this.刷新率.AutoSize = true;
            this.刷新率.Location = new System.Drawing.Point(25, 43);
            this.刷新率.Name = "刷新率";
            this.刷新率.Size = new System.Drawing.Size(86, 24);
            this.刷新率.TabIndex = 16;
            this.刷新率.Text = "数据频率:";
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageUART1);
            this.tabControl1.Controls.Add(this.tabPageUART2);
            this.tabControl1.Controls.Add(this.tabPageDTU);
            this.tabControl1.Controls.Add(this.tabPageFix3);
            this.tabControl1.Controls.Add(this.tabPageCFG);
            this.tabControl1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabControl1.Location = new System.Drawing.Point(233, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(693, 702);
            this.tabControl1.TabIndex = 13;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // tabPageUART1
            // 
            this.tabPageUART1.Controls.Add(this.comboBoxTx0);
            this.tabPageUART1.Controls.Add(this.button0Send);
            this.tabPageUART1.Controls.Add(this.richTextBoxTx0);
            this.tabPageUART1.Controls.Add(this.richTextBoxRx0);
            this.tabPageUART1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPageUART1.Location = new System.Drawing.Point(4, 33);
            this.tabPageUART1.Name = "tabPageUART1";
            this.tabPageUART1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUART1.Size = new System.Drawing.Size(685, 665);
            this.tabPageUART1.TabIndex = 0;
            this.tabPageUART1.Text = "UART1";
            this.tabPageUART1.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx0
            // 
            this.comboBoxTx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx0.FormattingEnabled = true;
            this.comboBoxTx0.Location = new System.Drawing.Point(7, 626);
            this.comboBoxTx0.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx0.Name = "comboBoxTx0";
            this.comboBoxTx0.Size = new System.Drawing.Size(572, 30);
            this.comboBoxTx0.TabIndex = 7;
            this.comboBoxTx0.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx0_SelectedIndexChanged);
            // 
            // button0Send
            // 
            this.button0Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button0Send.Location = new System.Drawing.Point(595, 545);
            this.button0Send.Name = "button0Send";
            this.button0Send.Size = new System.Drawing.Size(75, 40);
            this.button0Send.TabIndex = 5;
            this.button0Send.Text = "发送";
            this.button0Send.UseVisualStyleBackColor = true;
            this.button0Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx0
            // 
            this.richTextBoxTx0.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx0.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx0.Location = new System.Drawing.Point(7, 511);
            this.richTextBoxTx0.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx0.Name = "richTextBoxTx0";
            this.richTextBoxTx0.Size = new System.Drawing.Size(572, 108);
            this.richTextBoxTx0.TabIndex = 4;
            this.richTextBoxTx0.Text = "";
            this.richTextBoxTx0.TextChanged += new System.EventHandler(this.richTextBoxTx0_TextChanged);
            // 
            // tabPageUART2
            // 
            this.tabPageUART2.Controls.Add(this.comboBoxTx1);
            this.tabPageUART2.Controls.Add(this.button1Send);
            this.tabPageUART2.Controls.Add(this.richTextBoxTx1);
            this.tabPageUART2.Controls.Add(this.richTextBoxRx1);
            this.tabPageUART2.Location = new System.Drawing.Point(4, 33);
            this.tabPageUART2.Name = "tabPageUART2";
            this.tabPageUART2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUART2.Size = new System.Drawing.Size(685, 665);
            this.tabPageUART2.TabIndex = 1;
            this.tabPageUART2.Text = "UART2";
            this.tabPageUART2.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx1
            // 
            this.comboBoxTx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx1.FormattingEnabled = true;
            this.comboBoxTx1.Location = new System.Drawing.Point(7, 626);
            this.comboBoxTx1.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx1.Name = "comboBoxTx1";
            this.comboBoxTx1.Size = new System.Drawing.Size(572, 30);
            this.comboBoxTx1.TabIndex = 8;
            this.comboBoxTx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx1_SelectedIndexChanged);
            // 
            // button1Send
            // 
            this.button1Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1Send.Location = new System.Drawing.Point(595, 545);
            this.button1Send.Name = "button1Send";
            this.button1Send.Size = new System.Drawing.Size(75, 40);
            this.button1Send.TabIndex = 7;
            this.button1Send.Text = "发送";
            this.button1Send.UseVisualStyleBackColor = true;
            this.button1Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx1
            // 
            this.richTextBoxTx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx1.Location = new System.Drawing.Point(7, 511);
            this.richTextBoxTx1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx1.Name = "richTextBoxTx1";
            this.richTextBoxTx1.Size = new System.Drawing.Size(572, 108);
            this.richTextBoxTx1.TabIndex = 6;
            this.richTextBoxTx1.Text = "";
            this.richTextBoxTx1.TextChanged += new System.EventHandler(this.richTextBoxTx1_TextChanged);
            // 
            // richTextBoxRx1
            // 
            this.richTextBoxRx1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx1.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx1.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx1.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx1.Name = "richTextBoxRx1";
            this.richTextBoxRx1.Size = new System.Drawing.Size(678, 496);
            this.richTextBoxRx1.TabIndex = 2;
            this.richTextBoxRx1.Text = "";
            this.richTextBoxRx1.DoubleClick += new System.EventHandler(this.richTextBoxRx1_DoubleClick);
            // 
            // tabPageDTU
            // 
            this.tabPageDTU.Controls.Add(this.comboBoxTx2);
            this.tabPageDTU.Controls.Add(this.button2Send);
            this.tabPageDTU.Controls.Add(this.richTextBoxTx2);
            this.tabPageDTU.Controls.Add(this.richTextBoxRx2);
            this.tabPageDTU.Location = new System.Drawing.Point(4, 33);
            this.tabPageDTU.Name = "tabPageDTU";
            this.tabPageDTU.Size = new System.Drawing.Size(685, 665);
            this.tabPageDTU.TabIndex = 2;
            this.tabPageDTU.Text = "DTU";
            this.tabPageDTU.UseVisualStyleBackColor = true;
            // 
            // comboBoxTx2
            // 
            this.comboBoxTx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTx2.FormattingEnabled = true;
            this.comboBoxTx2.Location = new System.Drawing.Point(7, 626);
            this.comboBoxTx2.Margin = new System.Windows.Forms.Padding(4);
            this.comboBoxTx2.Name = "comboBoxTx2";
            this.comboBoxTx2.Size = new System.Drawing.Size(572, 30);
            this.comboBoxTx2.TabIndex = 8;
            this.comboBoxTx2.SelectedIndexChanged += new System.EventHandler(this.comboBoxTx2_SelectedIndexChanged);
            // 
            // button2Send
            // 
            this.button2Send.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2Send.Location = new System.Drawing.Point(595, 545);
            this.button2Send.Name = "button2Send";
            this.button2Send.Size = new System.Drawing.Size(75, 40);
            this.button2Send.TabIndex = 7;
            this.button2Send.Text = "发送";
            this.button2Send.UseVisualStyleBackColor = true;
            this.button2Send.Click += new System.EventHandler(this.buttonSend_Click);
            // 
            // richTextBoxTx2
            // 
            this.richTextBoxTx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxTx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxTx2.Location = new System.Drawing.Point(7, 511);
            this.richTextBoxTx2.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxTx2.Name = "richTextBoxTx2";
            this.richTextBoxTx2.Size = new System.Drawing.Size(572, 108);
            this.richTextBoxTx2.TabIndex = 6;
            this.richTextBoxTx2.Text = "";
            this.richTextBoxTx2.TextChanged += new System.EventHandler(this.richTextBoxTx2_TextChanged);
            // 
            // richTextBoxRx2
            // 
            this.richTextBoxRx2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxRx2.Font = new System.Drawing.Font("Consolas", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBoxRx2.Location = new System.Drawing.Point(7, 7);
            this.richTextBoxRx2.Margin = new System.Windows.Forms.Padding(4);
            this.richTextBoxRx2.Name = "richTextBoxRx2";
            this.richTextBoxRx2.Size = new System.Drawing.Size(678, 496);
            this.richTextBoxRx2.TabIndex = 2;
            this.richTextBoxRx2.Text = "";
            this.richTextBoxRx2.DoubleClick += new System.EventHandler(this.richTextBoxRx2_DoubleClick);
            // 
            // tabPageFix3
            // 
            this.tabPageFix3.Controls.Add(this.label10);
            this.tabPageFix3.Controls.Add(this.textBoxFix3SavePath);
            this.tabPageFix3.Controls.Add(this.buttonFix3Save);
            this.tabPageFix3.Controls.Add(this.groupBox11);
            this.tabPageFix3.Location = new System.Drawing.Point(4, 33);
            this.tabPageFix3.Name = "tabPageFix3";
            this.tabPageFix3.Size = new System.Drawing.Size(685, 665);
            this.tabPageFix3.TabIndex = 6;
            this.tabPageFix3.Text = "FIX3";
            this.tabPageFix3.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(4, 316);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 24);
            this.label10.TabIndex = 27;
            // 
            // textBoxFix3SavePath
            // 
            this.textBoxFix3SavePath.Location = new System.Drawing.Point(3, 313);
            this.textBoxFix3SavePath.Name = "textBoxFix3SavePath";
            this.textBoxFix3SavePath.Size = new System.Drawing.Size(529, 31);
            this.textBoxFix3SavePath.TabIndex = 24;
            this.textBoxFix3SavePath.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // buttonFix3Save
            // 
            this.buttonFix3Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonFix3Save.Location = new System.Drawing.Point(559, 308);
            this.buttonFix3Save.Name = "buttonFix3Save";
            this.buttonFix3Save.Size = new System.Drawing.Size(108, 40);
            this.buttonFix3Save.TabIndex = 21;
            this.buttonFix3Save.Text = "数据保存";
            this.buttonFix3Save.UseVisualStyleBackColor = true;
            this.buttonFix3Save.Click += new System.EventHandler(this.buttonFix3Save_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.labelFix3FixType);
            this.groupBox11.Controls.Add(this.labelFix3SatNum);
            this.groupBox11.Controls.Add(this.labelFix3HDOP);
            this.groupBox11.Controls.Add(this.labelFix3VDOP);
            this.groupBox11.Controls.Add(this.labelFix3PDOP);
            this.groupBox11.Controls.Add(this.labelFix3VelAccD);
            this.groupBox11.Controls.Add(this.labelFix3VelAccE);
            this.groupBox11.Controls.Add(this.labelFix3VelAccN);
            this.groupBox11.Controls.Add(this.labelFix3PosAccD);
            this.groupBox11.Controls.Add(this.labelFix3PosAccE);
            this.groupBox11.Controls.Add(this.labelFix3PosAccN);
            this.groupBox11.Controls.Add(this.labelFix3HdgAcc);
            this.groupBox11.Controls.Add(this.labelFix3Heading);
            this.groupBox11.Controls.Add(this.labelFix3VelD);
            this.groupBox11.Controls.Add(this.labelFix3VelE);
            this.groupBox11.Controls.Add(this.labelFix3VelN);
            this.groupBox11.Controls.Add(this.labelFix3UTC);
            this.groupBox11.Controls.Add(this.labelFix3Alt);
            this.groupBox11.Controls.Add(this.labelFix3Lon);
            this.groupBox11.Controls.Add(this.labelFix3Lat);
            this.groupBox11.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox11.Location = new System.Drawing.Point(3, 15);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(678, 278);
            this.groupBox11.TabIndex = 16;
            this.groupBox11.TabStop = false;
            this.groupBox11.Text = "FIX3数据";
            // 
            // labelFix3FixType
            // 
            this.labelFix3FixType.AutoSize = true;
            this.labelFix3FixType.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3FixType.Location = new System.Drawing.Point(459, 231);
            this.labelFix3FixType.Name = "labelFix3FixType";
            this.labelFix3FixType.Size = new System.Drawing.Size(109, 23);
            this.labelFix3FixType.TabIndex = 46;
            this.labelFix3FixType.Text = "FixType:0";
            // 
            // labelFix3SatNum
            // 
            this.labelFix3SatNum.AutoSize = true;
            this.labelFix3SatNum.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3SatNum.Location = new System.Drawing.Point(470, 205);
            this.labelFix3SatNum.Name = "labelFix3SatNum";
            this.labelFix3SatNum.Size = new System.Drawing.Size(98, 23);
            this.labelFix3SatNum.TabIndex = 45;
            this.labelFix3SatNum.Text = "SatNum:0";
            // 
            // labelFix3HDOP
            // 
            this.labelFix3HDOP.AutoSize = true;
            this.labelFix3HDOP.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3HDOP.Location = new System.Drawing.Point(492, 84);
            this.labelFix3HDOP.Name = "labelFix3HDOP";
            this.labelFix3HDOP.Size = new System.Drawing.Size(109, 23);
            this.labelFix3HDOP.TabIndex = 44;
            this.labelFix3HDOP.Text = "HDOP:99.9";
            // 
            // labelFix3VDOP
            // 
            this.labelFix3VDOP.AutoSize = true;
            this.labelFix3VDOP.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VDOP.Location = new System.Drawing.Point(494, 58);
            this.labelFix3VDOP.Name = "labelFix3VDOP";
            this.labelFix3VDOP.Size = new System.Drawing.Size(109, 23);
            this.labelFix3VDOP.TabIndex = 43;
            this.labelFix3VDOP.Text = "VDOP:99.9";
            // 
            // labelFix3PDOP
            // 
            this.labelFix3PDOP.AutoSize = true;
            this.labelFix3PDOP.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3PDOP.Location = new System.Drawing.Point(495, 32);
            this.labelFix3PDOP.Name = "labelFix3PDOP";
            this.labelFix3PDOP.Size = new System.Drawing.Size(109, 23);
            this.labelFix3PDOP.TabIndex = 42;
            this.labelFix3PDOP.Text = "PDOP:99.9";
            // 
            // labelFix3VelAccD
            // 
            this.labelFix3VelAccD.AutoSize = true;
            this.labelFix3VelAccD.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelAccD.Location = new System.Drawing.Point(247, 173);
            this.labelFix3VelAccD.Name = "labelFix3VelAccD";
            this.labelFix3VelAccD.Size = new System.Drawing.Size(109, 23);
            this.labelFix3VelAccD.TabIndex = 41;
            this.labelFix3VelAccD.Text = "VelStdD:0";
            // 
            // labelFix3VelAccE
            // 
            this.labelFix3VelAccE.AutoSize = true;
            this.labelFix3VelAccE.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelAccE.Location = new System.Drawing.Point(247, 147);
            this.labelFix3VelAccE.Name = "labelFix3VelAccE";
            this.labelFix3VelAccE.Size = new System.Drawing.Size(109, 23);
            this.labelFix3VelAccE.TabIndex = 40;
            this.labelFix3VelAccE.Text = "VelStdE:0";
            // 
            // labelFix3VelAccN
            // 
            this.labelFix3VelAccN.AutoSize = true;
            this.labelFix3VelAccN.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelAccN.Location = new System.Drawing.Point(247, 121);
            this.labelFix3VelAccN.Name = "labelFix3VelAccN";
            this.labelFix3VelAccN.Size = new System.Drawing.Size(109, 23);
            this.labelFix3VelAccN.TabIndex = 39;
            this.labelFix3VelAccN.Text = "VelStdN:0";
            // 
            // labelFix3PosAccD
            // 
            this.labelFix3PosAccD.AutoSize = true;
            this.labelFix3PosAccD.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3PosAccD.Location = new System.Drawing.Point(247, 84);
            this.labelFix3PosAccD.Name = "labelFix3PosAccD";
            this.labelFix3PosAccD.Size = new System.Drawing.Size(109, 23);
            this.labelFix3PosAccD.TabIndex = 38;
            this.labelFix3PosAccD.Text = "PosStdD:0";
            // 
            // labelFix3PosAccE
            // 
            this.labelFix3PosAccE.AutoSize = true;
            this.labelFix3PosAccE.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3PosAccE.Location = new System.Drawing.Point(247, 58);
            this.labelFix3PosAccE.Name = "labelFix3PosAccE";
            this.labelFix3PosAccE.Size = new System.Drawing.Size(109, 23);
            this.labelFix3PosAccE.TabIndex = 37;
            this.labelFix3PosAccE.Text = "PosStdE:0";
            // 
            // labelFix3PosAccN
            // 
            this.labelFix3PosAccN.AutoSize = true;
            this.labelFix3PosAccN.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3PosAccN.Location = new System.Drawing.Point(247, 32);
            this.labelFix3PosAccN.Name = "labelFix3PosAccN";
            this.labelFix3PosAccN.Size = new System.Drawing.Size(109, 23);
            this.labelFix3PosAccN.TabIndex = 36;
            this.labelFix3PosAccN.Text = "PosStdN:0";
            // 
            // labelFix3HdgAcc
            // 
            this.labelFix3HdgAcc.AutoSize = true;
            this.labelFix3HdgAcc.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3HdgAcc.Location = new System.Drawing.Point(470, 147);
            this.labelFix3HdgAcc.Name = "labelFix3HdgAcc";
            this.labelFix3HdgAcc.Size = new System.Drawing.Size(98, 23);
            this.labelFix3HdgAcc.TabIndex = 35;
            this.labelFix3HdgAcc.Text = "HdgStd:0";
            // 
            // labelFix3Heading
            // 
            this.labelFix3Heading.AutoSize = true;
            this.labelFix3Heading.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3Heading.Location = new System.Drawing.Point(459, 121);
            this.labelFix3Heading.Name = "labelFix3Heading";
            this.labelFix3Heading.Size = new System.Drawing.Size(109, 23);
            this.labelFix3Heading.TabIndex = 34;
            this.labelFix3Heading.Text = "Heading:0";
            // 
            // labelFix3VelD
            // 
            this.labelFix3VelD.AutoSize = true;
            this.labelFix3VelD.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelD.Location = new System.Drawing.Point(34, 173);
            this.labelFix3VelD.Name = "labelFix3VelD";
            this.labelFix3VelD.Size = new System.Drawing.Size(76, 23);
            this.labelFix3VelD.TabIndex = 33;
            this.labelFix3VelD.Text = "VelD:0";
            // 
            // labelFix3VelE
            // 
            this.labelFix3VelE.AutoSize = true;
            this.labelFix3VelE.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelE.Location = new System.Drawing.Point(34, 147);
            this.labelFix3VelE.Name = "labelFix3VelE";
            this.labelFix3VelE.Size = new System.Drawing.Size(76, 23);
            this.labelFix3VelE.TabIndex = 32;
            this.labelFix3VelE.Text = "VelE:0";
            // 
            // labelFix3VelN
            // 
            this.labelFix3VelN.AutoSize = true;
            this.labelFix3VelN.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3VelN.Location = new System.Drawing.Point(34, 121);
            this.labelFix3VelN.Name = "labelFix3VelN";
            this.labelFix3VelN.Size = new System.Drawing.Size(76, 23);
            this.labelFix3VelN.TabIndex = 31;
            this.labelFix3VelN.Text = "VelN:0";
            // 
            // labelFix3UTC
            // 
            this.labelFix3UTC.AutoSize = true;
            this.labelFix3UTC.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3UTC.Location = new System.Drawing.Point(45, 232);
            this.labelFix3UTC.Name = "labelFix3UTC";
            this.labelFix3UTC.Size = new System.Drawing.Size(274, 23);
            this.labelFix3UTC.TabIndex = 30;
            this.labelFix3UTC.Text = "UTC:2025/12/12  14:15:31";
            // 
            // labelFix3Alt
            // 
            this.labelFix3Alt.AutoSize = true;
            this.labelFix3Alt.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3Alt.Location = new System.Drawing.Point(45, 84);
            this.labelFix3Alt.Name = "labelFix3Alt";
            this.labelFix3Alt.Size = new System.Drawing.Size(65, 23);
            this.labelFix3Alt.TabIndex = 28;
            this.labelFix3Alt.Text = "Alt:0";
            // 
            // labelFix3Lon
            // 
            this.labelFix3Lon.AutoSize = true;
            this.labelFix3Lon.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3Lon.Location = new System.Drawing.Point(45, 58);
            this.labelFix3Lon.Name = "labelFix3Lon";
            this.labelFix3Lon.Size = new System.Drawing.Size(65, 23);
            this.labelFix3Lon.TabIndex = 27;
            this.labelFix3Lon.Text = "Lon:0";
            // 
            // labelFix3Lat
            // 
            this.labelFix3Lat.AutoSize = true;
            this.labelFix3Lat.Font = new System.Drawing.Font("Consolas", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFix3Lat.Location = new System.Drawing.Point(45, 32);
            this.labelFix3Lat.Name = "labelFix3Lat";
            this.labelFix3Lat.Size = new System.Drawing.Size(65, 23);
            this.labelFix3Lat.TabIndex = 26;
            this.labelFix3Lat.Text = "Lat:0";
            // 
            // tabPageCFG
            // 
            this.tabPageCFG.Controls.Add(this.groupBox4);
            this.tabPageCFG.Controls.Add(this.groupBox10);
            this.tabPageCFG.Controls.Add(this.groupBox9);
            this.tabPageCFG.Controls.Add(this.buttonParamSave);
            this.tabPageCFG.Controls.Add(this.buttonParamRead);
            this.tabPageCFG.Controls.Add(this.groupBox1);
            this.tabPageCFG.Controls.Add(this.groupBox3);
            this.tabPageCFG.Controls.Add(this.groupBox2);
            this.tabPageCFG.Location = new System.Drawing.Point(4, 33);
            this.tabPageCFG.Name = "tabPageCFG";
            this.tabPageCFG.Size = new System.Drawing.Size(685, 665);
            this.tabPageCFG.TabIndex = 5;
            this.tabPageCFG.Text = "配置";
            this.tabPageCFG.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.labelIAP);
            this.groupBox4.Controls.Add(this.buttonIAP);
            this.groupBox4.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox4.Location = new System.Drawing.Point(500, 104);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(173, 167);
            this.groupBox4.TabIndex = 25;
            this.groupBox4.TabStop = false;
            // 
            // labelIAP
            // 
            this.labelIAP.AutoSize = true;
            this.labelIAP.Location = new System.Drawing.Point(40, 64);
            this.labelIAP.Name = "labelIAP";
            this.labelIAP.Size = new System.Drawing.Size(100, 24);
            this.labelIAP.TabIndex = 25;
            this.labelIAP.Text = "升级未启动";
            this.labelIAP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonIAP
            // 
            this.buttonIAP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonIAP.Location = new System.Drawing.Point(35, 115);
            this.buttonIAP.Name = "buttonIAP";
            this.buttonIAP.Size = new System.Drawing.Size(108, 40);
            this.buttonIAP.TabIndex = 24;
            this.buttonIAP.Text = "固件升级";
            this.buttonIAP.UseVisualStyleBackColor = true;
            this.buttonIAP.Click += new System.EventHandler(this.buttonIAP_Click);
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.labelDevSN);
            this.groupBox10.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox10.Location = new System.Drawing.Point(507, 17);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(166, 81);
            this.groupBox10.TabIndex = 23;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "序列号";
            // 
            // labelDevSN
            // 
            this.labelDevSN.AutoSize = true;
            this.labelDevSN.Location = new System.Drawing.Point(41, 41);
            this.labelDevSN.Name = "labelDevSN";
            this.labelDevSN.Size = new System.Drawing.Size(90, 24);
            this.labelDevSN.TabIndex = 19;
            this.labelDevSN.Text = "FFFFFFFF";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.checkBoxMqttEnable);
            this.groupBox9.Controls.Add(this.textBoxMqttAccountPswd);
            this.groupBox9.Controls.Add(this.label11);
            this.groupBox9.Controls.Add(this.textBoxMqttAccountName);
            this.groupBox9.Controls.Add(this.label12);
            this.groupBox9.Controls.Add(this.textBoxMqttPort);
            this.groupBox9.Controls.Add(this.textBoxMqttDomainName);
            this.groupBox9.Controls.Add(this.label13);
            this.groupBox9.Controls.Add(this.label14);
            this.groupBox9.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox9.Location = new System.Drawing.Point(10, 466);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(484, 188);
            this.groupBox9.TabIndex = 22;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "MQTT";
            // 
            // checkBoxMqttEnable
            // 
            this.checkBoxMqttEnable.AutoSize = true;
            this.checkBoxMqttEnable.Location = new System.Drawing.Point(408, 21);
            this.checkBoxMqttEnable.Name = "checkBoxMqttEnable";
            this.checkBoxMqttEnable.Size = new System.Drawing.Size(68, 28);
            this.checkBoxMqttEnable.TabIndex = 34;
            this.checkBoxMqttEnable.Text = "使能";
            this.checkBoxMqttEnable.UseVisualStyleBackColor = true;
            this.checkBoxMqttEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // textBoxMqttAccountPswd
            // 
            this.textBoxMqttAccountPswd.Location = new System.Drawing.Point(76, 146);
            this.textBoxMqttAccountPswd.Name = "textBoxMqttAccountPswd";
            this.textBoxMqttAccountPswd.Size = new System.Drawing.Size(188, 31);
            this.textBoxMqttAccountPswd.TabIndex = 33;
            this.textBoxMqttAccountPswd.Text = "123456";
            this.textBoxMqttAccountPswd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMqttAccountPswd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMqttAccountPswd_KeyPress);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(26, 149);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(50, 24);
            this.label11.TabIndex = 32;
            this.label11.Text = "密码:";
            // 
            // textBoxMqttAccountName
            // 
            this.textBoxMqttAccountName.Location = new System.Drawing.Point(76, 105);
            this.textBoxMqttAccountName.Name = "textBoxMqttAccountName";
            this.textBoxMqttAccountName.Size = new System.Drawing.Size(397, 31);
            this.textBoxMqttAccountName.TabIndex = 31;
            this.textBoxMqttAccountName.Text = "user001";
            this.textBoxMqttAccountName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMqttAccountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMqttAccountName_KeyPress);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(26, 108);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(50, 24);
            this.label12.TabIndex = 30;
            this.label12.Text = "账号:";
            // 
            // textBoxMqttPort
            // 
            this.textBoxMqttPort.Location = new System.Drawing.Point(335, 146);
            this.textBoxMqttPort.Name = "textBoxMqttPort";
            this.textBoxMqttPort.Size = new System.Drawing.Size(138, 31);
            this.textBoxMqttPort.TabIndex = 25;
            this.textBoxMqttPort.Text = "1234";
            this.textBoxMqttPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMqttPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMqttPort_KeyPress);
            // 
            // textBoxMqttDomainName
            // 
            this.textBoxMqttDomainName.Location = new System.Drawing.Point(76, 59);
            this.textBoxMqttDomainName.Name = "textBoxMqttDomainName";
            this.textBoxMqttDomainName.Size = new System.Drawing.Size(397, 31);
            this.textBoxMqttDomainName.TabIndex = 23;
            this.textBoxMqttDomainName.Text = "test.com";
            this.textBoxMqttDomainName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxMqttDomainName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxMqttDomainName_KeyPress);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(285, 149);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 24);
            this.label13.TabIndex = 20;
            this.label13.Text = "端口:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(26, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(50, 24);
            this.label14.TabIndex = 18;
            this.label14.Text = "域名:";
            // 
            // buttonParamSave
            // 
            this.buttonParamSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParamSave.Location = new System.Drawing.Point(535, 602);
            this.buttonParamSave.Name = "buttonParamSave";
            this.buttonParamSave.Size = new System.Drawing.Size(108, 40);
            this.buttonParamSave.TabIndex = 21;
            this.buttonParamSave.Text = "参数保存";
            this.buttonParamSave.UseVisualStyleBackColor = true;
            this.buttonParamSave.Click += new System.EventHandler(this.buttonParamSave_Click);
            // 
            // buttonParamRead
            // 
            this.buttonParamRead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonParamRead.Location = new System.Drawing.Point(535, 540);
            this.buttonParamRead.Name = "buttonParamRead";
            this.buttonParamRead.Size = new System.Drawing.Size(108, 40);
            this.buttonParamRead.TabIndex = 20;
            this.buttonParamRead.Text = "参数读取";
            this.buttonParamRead.UseVisualStyleBackColor = true;
            this.buttonParamRead.Click += new System.EventHandler(this.buttonParamRead_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxNtripEnable);
            this.groupBox1.Controls.Add(this.textBoxNtripAccountPswd);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.textBoxNtripAccountName);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.textBoxNtripPort);
            this.groupBox1.Controls.Add(this.textBoxNtripMountName);
            this.groupBox1.Controls.Add(this.textBoxNtripDomainName);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox1.Location = new System.Drawing.Point(10, 274);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(484, 188);
            this.groupBox1.TabIndex = 19;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "CORS";
            // 
            // checkBoxNtripEnable
            // 
            this.checkBoxNtripEnable.AutoSize = true;
            this.checkBoxNtripEnable.Location = new System.Drawing.Point(408, 21);
            this.checkBoxNtripEnable.Name = "checkBoxNtripEnable";
            this.checkBoxNtripEnable.Size = new System.Drawing.Size(68, 28);
            this.checkBoxNtripEnable.TabIndex = 30;
            this.checkBoxNtripEnable.Text = "使能";
            this.checkBoxNtripEnable.UseVisualStyleBackColor = true;
            this.checkBoxNtripEnable.CheckedChanged += new System.EventHandler(this.checkBoxEnable_CheckedChanged);
            // 
            // textBoxNtripAccountPswd
            // 
            this.textBoxNtripAccountPswd.Location = new System.Drawing.Point(335, 146);
            this.textBoxNtripAccountPswd.Name = "textBoxNtripAccountPswd";
            this.textBoxNtripAccountPswd.Size = new System.Drawing.Size(138, 31);
            this.textBoxNtripAccountPswd.TabIndex = 29;
            this.textBoxNtripAccountPswd.Text = "123456";
            this.textBoxNtripAccountPswd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNtripAccountPswd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNtripAccountPswd_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(285, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(50, 24);
            this.label9.TabIndex = 28;
            this.label9.Text = "密码:";
            // 
            // textBoxNtripAccountName
            // 
            this.textBoxNtripAccountName.Location = new System.Drawing.Point(75, 146);
            this.textBoxNtripAccountName.Name = "textBoxNtripAccountName";
            this.textBoxNtripAccountName.Size = new System.Drawing.Size(188, 31);
            this.textBoxNtripAccountName.TabIndex = 27;
            this.textBoxNtripAccountName.Text = "user001";
            this.textBoxNtripAccountName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNtripAccountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNtripAccountName_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(26, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 24);
            this.label8.TabIndex = 26;
            this.label8.Text = "账号:";
            // 
            // textBoxNtripPort
            // 
            this.textBoxNtripPort.Location = new System.Drawing.Point(335, 105);
            this.textBoxNtripPort.Name = "textBoxNtripPort";
            this.textBoxNtripPort.Size = new System.Drawing.Size(138, 31);
            this.textBoxNtripPort.TabIndex = 25;
            this.textBoxNtripPort.Text = "8002";
            this.textBoxNtripPort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNtripPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNtripPort_KeyPress);
            // 
            // textBoxNtripMountName
            // 
            this.textBoxNtripMountName.Location = new System.Drawing.Point(75, 105);
            this.textBoxNtripMountName.Name = "textBoxNtripMountName";
            this.textBoxNtripMountName.Size = new System.Drawing.Size(188, 31);
            this.textBoxNtripMountName.TabIndex = 24;
            this.textBoxNtripMountName.Text = "AUTO";
            this.textBoxNtripMountName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNtripMountName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNtripMountName_KeyPress);
            // 
            // textBoxNtripDomainName
            // 
            this.textBoxNtripDomainName.Location = new System.Drawing.Point(76, 59);
            this.textBoxNtripDomainName.Name = "textBoxNtripDomainName";
            this.textBoxNtripDomainName.Size = new System.Drawing.Size(397, 31);
            this.textBoxNtripDomainName.TabIndex = 23;
            this.textBoxNtripDomainName.Text = "rtk.ntrip.qxwz.com";
            this.textBoxNtripDomainName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.textBoxNtripDomainName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxNtripDomainName_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 108);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 24);
            this.label5.TabIndex = 22;
            this.label5.Text = "挂载点:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(285, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 24);
            this.label6.TabIndex = 20;
            this.label6.Text = "端口:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(26, 62);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(50, 24);
            this.label7.TabIndex = 18;
            this.label7.Text = "域名:";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cbxSerialPort);
            this.groupBox6.Controls.Add(this.buttonSerialControl);
            this.groupBox6.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox6.Location = new System.Drawing.Point(12, 5);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(215, 151);
            this.groupBox6.TabIndex = 17;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "端口";
            // 
            // cbxSerialPort
            // 
            this.cbxSerialPort.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cbxSerialPort.FormattingEnabled = true;
            this.cbxSerialPort.Location = new System.Drawing.Point(8, 35);
            this.cbxSerialPort.Margin = new System.Windows.Forms.Padding(4);
            this.cbxSerialPort.Name = "cbxSerialPort";
            this.cbxSerialPort.Size = new System.Drawing.Size(200, 31);
            this.cbxSerialPort.TabIndex = 6;
            // 
            // buttonSerialControl
            // 
            this.buttonSerialControl.BackColor = System.Drawing.Color.DarkRed;
            this.buttonSerialControl.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonSerialControl.ForeColor = System.Drawing.Color.Transparent;
            this.buttonSerialControl.Location = new System.Drawing.Point(127, 90);
            this.buttonSerialControl.Margin = new System.Windows.Forms.Padding(4);
            this.buttonSerialControl.Name = "buttonSerialControl";
            this.buttonSerialControl.Size = new System.Drawing.Size(80, 40);
            this.buttonSerialControl.TabIndex = 4;
            this.buttonSerialControl.Text = "打开";
            this.buttonSerialControl.UseVisualStyleBackColor = false;
            this.buttonSerialControl.Click += new System.EventHandler(this.buttonSerialControl_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.checkBoxNewLine);
            this.groupBox7.Controls.Add(this.radioButtonRxHEX);
            this.groupBox7.Controls.Add(this.radioButtonRxASCII);
            this.groupBox7.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox7.Location = new System.Drawing.Point(12, 169);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(215, 139);
            this.groupBox7.TabIndex = 15;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "接收";
            // 
            // checkBoxNewLine
            // 
            this.checkBoxNewLine.AutoSize = true;
            this.checkBoxNewLine.Location = new System.Drawing.Point(19, 88);
            this.checkBoxNewLine.Name = "checkBoxNewLine";
            this.checkBoxNewLine.Size = new System.Drawing.Size(104, 28);
            this.checkBoxNewLine.TabIndex = 16;
            this.checkBoxNewLine.Text = "自动换行";
            this.checkBoxNewLine.UseVisualStyleBackColor = true;
            // 
            // radioButtonRxHEX
            // 
            this.radioButtonRxHEX.AutoSize = true;
            this.radioButtonRxHEX.Location = new System.Drawing.Point(127, 36);
            this.radioButtonRxHEX.Name = "radioButtonRxHEX";
            this.radioButtonRxHEX.Size = new System.Drawing.Size(64, 28);
            this.radioButtonRxHEX.TabIndex = 1;
            this.radioButtonRxHEX.Text = "Hex";
            this.radioButtonRxHEX.UseVisualStyleBackColor = true;
            // 
            // radioButtonRxASCII
            // 
            this.radioButtonRxASCII.AutoSize = true;
            this.radioButtonRxASCII.Checked = true;
            this.radioButtonRxASCII.Location = new System.Drawing.Point(19, 36);
            this.radioButtonRxASCII.Name = "radioButtonRxASCII";
            this.radioButtonRxASCII.Size = new System.Drawing.Size(76, 28);
            this.radioButtonRxASCII.TabIndex = 0;
            this.radioButtonRxASCII.TabStop = true;
            this.radioButtonRxASCII.Text = "ASCII";
            this.radioButtonRxASCII.UseVisualStyleBackColor = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.radioButtonTxHEX);
            this.groupBox8.Controls.Add(this.radioButtonTxASCII);
            this.groupBox8.Font = new System.Drawing.Font("微软雅黑", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.groupBox8.Location = new System.Drawing.Point(12, 320);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(215, 90);
            this.groupBox8.TabIndex = 16;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "发送";
            // 
            // radioButtonTxHEX
            // 
            this.radioButtonTxHEX.AutoSize = true;
            this.radioButtonTxHEX.Location = new System.Drawing.Point(127, 36);
            this.radioButtonTxHEX.Name = "radioButtonTxHEX";
            this.radioButtonTxHEX.Size = new System.Drawing.Size(64, 28);
            this.radioButtonTxHEX.TabIndex = 1;
            this.radioButtonTxHEX.TabStop = true;
            this.radioButtonTxHEX.Text = "Hex";
            this.radioButtonTxHEX.UseVisualStyleBackColor = true;
            // 
            // radioButtonTxASCII
            // 
            this.radioButtonTxASCII.AutoSize = true;
            this.radioButtonTxASCII.Checked = true;
            this.radioButtonTxASCII.Location = new System.Drawing.Point(19, 36);
            this.radioButtonTxASCII.Name = "radioButtonTxASCII";
            this.radioButtonTxASCII.Size = new System.Drawing.Size(76, 28);
            this.radioButtonTxASCII.TabIndex = 0;
            this.radioButtonTxASCII.TabStop = true;
            this.radioButtonTxASCII.Text = "ASCII";
            this.radioButtonTxASCII.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(931, 718);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.tabControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "Form1";
            this.Text = "RTK-Manager-V2.1";
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageUART1.ResumeLayout(false);
            this.tabPageUART2.ResumeLayout(false);
            this.tabPageDTU.ResumeLayout(false);
            this.tabPageFix3.ResumeLayout(false);
            this.tabPageFix3.PerformLayout();
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.tabPageCFG.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.RichTextBox richTextBoxRx0;
        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageUART1;
        private System.Windows.Forms.TabPage tabPageUART2;
        private System.Windows.Forms.TabPage tabPageDTU;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButtonDevTypeUser;
        private System.Windows.Forms.RadioButton radioButtonDevTypeBaseNormal;
        private System.Windows.Forms.RadioButton radioButtonDevTypeRover;
        private System.Windows.Forms.ComboBox comboBoxMsgODR;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button buttonSerialControl;
        private System.Windows.Forms.ComboBox cbxSerialPort;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton radioButtonTxHEX;
        private System.Windows.Forms.RadioButton radioButtonTxASCII;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton radioButtonRxHEX;
        private System.Windows.Forms.RadioButton radioButtonRxASCII;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TabPage tabPageCFG;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxPort1BPS;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxPort2BPS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label 刷新率;
        private System.Windows.Forms.TextBox textBoxHdgOffset;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox richTextBoxRx1;
        private System.Windows.Forms.RichTextBox richTextBoxRx2;
        private System.Windows.Forms.CheckBox checkBoxNewLine;
        private System.Windows.Forms.RichTextBox richTextBoxTx0;
        private System.Windows.Forms.Button button0Send;
        private System.Windows.Forms.Button button1Send;
        private System.Windows.Forms.RichTextBox richTextBoxTx1;
        private System.Windows.Forms.Button button2Send;
        private System.Windows.Forms.RichTextBox richTextBoxTx2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox textBoxNtripAccountName;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBoxNtripPort;
        private System.Windows.Forms.TextBox textBoxNtripMountName;
        private System.Windows.Forms.TextBox textBoxNtripDomainName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxNtripAccountPswd;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button buttonParamSave;
        private System.Windows.Forms.Button buttonParamRead;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox textBoxMqttPort;
        private System.Windows.Forms.TextBox textBoxMqttDomainName;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label labelDevSN;
        private System.Windows.Forms.TabPage tabPageFix3;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label labelFix3FixType;
        private System.Windows.Forms.Label labelFix3SatNum;
        private System.Windows.Forms.Label labelFix3HDOP;
        private System.Windows.Forms.Label labelFix3VDOP;
        private System.Windows.Forms.Label labelFix3PDOP;
        private System.Windows.Forms.Label labelFix3VelAccD;
        private System.Windows.Forms.Label labelFix3VelAccE;
        private System.Windows.Forms.Label labelFix3VelAccN;
        private System.Windows.Forms.Label labelFix3PosAccD;
        private System.Windows.Forms.Label labelFix3PosAccE;
        private System.Windows.Forms.Label labelFix3PosAccN;
        private System.Windows.Forms.Label labelFix3HdgAcc;
        private System.Windows.Forms.Label labelFix3Heading;
        private System.Windows.Forms.Label labelFix3VelD;
        private System.Windows.Forms.Label labelFix3VelE;
        private System.Windows.Forms.Label labelFix3VelN;
        private System.Windows.Forms.Label labelFix3UTC;
        private System.Windows.Forms.Label labelFix3Alt;
        private System.Windows.Forms.Label labelFix3Lon;
        private System.Windows.Forms.Label labelFix3Lat;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBoxFix3SavePath;
        private System.Windows.Forms.Button buttonFix3Save;
        private System.Windows.Forms.CheckBox checkBoxMqttEnable;
        private System.Windows.Forms.TextBox textBoxMqttAccountPswd;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBoxMqttAccountName;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox checkBoxNtripEnable;
        private System.Windows.Forms.Button buttonIAP;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label labelIAP;
        private System.Windows.Forms.ComboBox comboBoxCanBPS;
        private System.Windows.Forms.RadioButton radioButtonDevTypeBaseRTK;
        private System.Windows.Forms.ComboBox comboBoxTx0;
        private System.Windows.Forms.ComboBox comboBoxTx1;
        private System.Windows.Forms.ComboBox comboBoxTx2;
    }
}
