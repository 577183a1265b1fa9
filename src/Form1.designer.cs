namespace DP
{
    partial class Form1
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.数据ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.版本ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开文档ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openDirToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusERR = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.comboBoxCom = new System.Windows.Forms.ComboBox();
            this.btnOpenserialPort = new System.Windows.Forms.Button();
            this.pictureboxSerial = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label20 = new System.Windows.Forms.Label();
            this.TbTimect = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.RbAutoRead = new System.Windows.Forms.CheckBox();
            this.CcbEnToWrite = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.labelProductNum = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.labelTdata = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.labelRHdata = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.labelDpdata = new System.Windows.Forms.Label();
            this.RS485 = new System.Windows.Forms.GroupBox();
            this.label26 = new System.Windows.Forms.Label();
            this.TbCurr485iD = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.tbNewId = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBoxBaud = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxParity = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxStopBits = new System.Windows.Forms.ComboBox();
            this.label32 = new System.Windows.Forms.Label();
            this.comboBBaud = new System.Windows.Forms.ComboBox();
            this.button7 = new System.Windows.Forms.Button();
            this.lbRs485Stu = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.btRecord = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.tbRecordCt = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.BtWrite999 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.label47 = new System.Windows.Forms.Label();
            this.tbPassWord = new System.Windows.Forms.TextBox();
            this.BtCalibration = new System.Windows.Forms.Button();
            this.btlog = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxInputT_RH = new System.Windows.Forms.ComboBox();
            this.CbInputSt1 = new System.Windows.Forms.ComboBox();
            this.textboxMinTIn = new System.Windows.Forms.TextBox();
            this.textboxMaxTIn = new System.Windows.Forms.TextBox();
            this.comboBoxOutput_T = new System.Windows.Forms.ComboBox();
            this.CbOutPut1 = new System.Windows.Forms.ComboBox();
            this.textboxMinTOut = new System.Windows.Forms.TextBox();
            this.textboxMaxTOut = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxInputRH = new System.Windows.Forms.ComboBox();
            this.CbInputSt2 = new System.Windows.Forms.ComboBox();
            this.textboxMinRHIn = new System.Windows.Forms.TextBox();
            this.textboxMaxRHIn = new System.Windows.Forms.TextBox();
            this.comboBoxOutput_Rh = new System.Windows.Forms.ComboBox();
            this.CbOutPut2 = new System.Windows.Forms.ComboBox();
            this.textboxMinRHout = new System.Windows.Forms.TextBox();
            this.textboxMaxRHout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxInput_Dp = new System.Windows.Forms.ComboBox();
            this.CbInputSt3 = new System.Windows.Forms.ComboBox();
            this.textboxMinDpIn = new System.Windows.Forms.TextBox();
            this.textboxMaxDPin = new System.Windows.Forms.TextBox();
            this.comboBoxOutput_Dp = new System.Windows.Forms.ComboBox();
            this.CbOutPut3 = new System.Windows.Forms.ComboBox();
            this.textboxMinDPout = new System.Windows.Forms.TextBox();
            this.textboxMaxDPout = new System.Windows.Forms.TextBox();
            this.button10 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.cbBuzzStyle1 = new System.Windows.Forms.ComboBox();
            this.CbBuzzWorkStyle1 = new System.Windows.Forms.ComboBox();
            this.tbBuzzSp1_1 = new System.Windows.Forms.TextBox();
            this.tbBuzzSp2_1 = new System.Windows.Forms.TextBox();
            this.tbBuzzOndly1 = new System.Windows.Forms.TextBox();
            this.tbBuzzOffdly1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.cbBuzzStyle2 = new System.Windows.Forms.ComboBox();
            this.CbBuzzWorkStyle2 = new System.Windows.Forms.ComboBox();
            this.tbBuzzSp1_2 = new System.Windows.Forms.TextBox();
            this.tbBuzzSp2_2 = new System.Windows.Forms.TextBox();
            this.tbBuzzOndly2 = new System.Windows.Forms.TextBox();
            this.tbBuzzOffdly2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.cbBuzzStyle3 = new System.Windows.Forms.ComboBox();
            this.CbBuzzWorkStyle3 = new System.Windows.Forms.ComboBox();
            this.tbBuzzSp1_3 = new System.Windows.Forms.TextBox();
            this.tbBuzzSp2_3 = new System.Windows.Forms.TextBox();
            this.tbBuzzOndly3 = new System.Windows.Forms.TextBox();
            this.tbBuzzOffdly3 = new System.Windows.Forms.TextBox();
            this.label29 = new System.Windows.Forms.Label();
            this.comboxRly1 = new System.Windows.Forms.ComboBox();
            this.TbRly1OnStyle = new System.Windows.Forms.TextBox();
            this.TbRly1Set1 = new System.Windows.Forms.TextBox();
            this.TbRly1Set2 = new System.Windows.Forms.TextBox();
            this.TbRly1DlyOn = new System.Windows.Forms.TextBox();
            this.TbRly1DlyOff = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboxRly2 = new System.Windows.Forms.ComboBox();
            this.TbRly2OnStyle = new System.Windows.Forms.TextBox();
            this.TbRly2Set1 = new System.Windows.Forms.TextBox();
            this.TbRly2Set2 = new System.Windows.Forms.TextBox();
            this.TbRly2DlyOn = new System.Windows.Forms.TextBox();
            this.TbRly2DlyOff = new System.Windows.Forms.TextBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboxRly3 = new System.Windows.Forms.ComboBox();
            this.TbRly3OnStyle = new System.Windows.Forms.TextBox();
            this.TbRly3Set1 = new System.Windows.Forms.TextBox();
            this.TbRly3Set2 = new System.Windows.Forms.TextBox();
            this.TbRly3DlyOn = new System.Windows.Forms.TextBox();
            this.TbRly3DlyOff = new System.Windows.Forms.TextBox();
            this.button8 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.RbshowSwitch1 = new System.Windows.Forms.RadioButton();
            this.RbshowSwitch_1 = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label23 = new System.Windows.Forms.Label();
            this.RbshowSwitch2 = new System.Windows.Forms.RadioButton();
            this.RbshowSwitch_2 = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.RbshowSwitch3 = new System.Windows.Forms.RadioButton();
            this.RbshowSwitch_3 = new System.Windows.Forms.RadioButton();
            this.rbRoll1 = new System.Windows.Forms.RadioButton();
            this.rbRoll2 = new System.Windows.Forms.RadioButton();
            this.label28 = new System.Windows.Forms.Label();
            this.cbDisDly = new System.Windows.Forms.ComboBox();
            this.button9 = new System.Windows.Forms.Button();
            this.label30 = new System.Windows.Forms.Label();
            this.tbLedPwm = new System.Windows.Forms.TextBox();
            this.button11 = new System.Windows.Forms.Button();
            this.Dp = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.CbUpYaliTime = new System.Windows.Forms.ComboBox();
            this.button3 = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label44 = new System.Windows.Forms.Label();
            this.cbUnit1 = new System.Windows.Forms.ComboBox();
            this.label46 = new System.Windows.Forms.Label();
            this.cbUnit2 = new System.Windows.Forms.ComboBox();
            this.label45 = new System.Windows.Forms.Label();
            this.cbUnit3 = new System.Windows.Forms.ComboBox();
            this.button12 = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label42 = new System.Windows.Forms.Label();
            this.tbadj1 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.tbadj2 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.tbadj3 = new System.Windows.Forms.TextBox();
            this.button6 = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label35 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerStatueShowTime = new System.Windows.Forms.Timer(this.components);
            this.timerSerial = new System.Windows.Forms.Timer(this.components);
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.RS485.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.Dp.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxSerial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件FToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1260, 24);
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件FToolStripMenuItem
            // 
            this.文件FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.数据ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.退出ToolStripMenuItem});
            this.文件FToolStripMenuItem.Name = "文件FToolStripMenuItem";
            this.文件FToolStripMenuItem.Text = "文件(&F)";
            // 
            // 数据ToolStripMenuItem
            // 
            this.数据ToolStripMenuItem.Name = "数据ToolStripMenuItem";
            this.数据ToolStripMenuItem.Text = "数据";
            this.数据ToolStripMenuItem.Click += new System.EventHandler(this.数据ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.关于ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.版本ToolStripMenuItem,
            this.打开文档ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Text = "帮助";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // 版本ToolStripMenuItem
            // 
            this.版本ToolStripMenuItem.Name = "版本ToolStripMenuItem";
            this.版本ToolStripMenuItem.Text = "版本";
            this.版本ToolStripMenuItem.Click += new System.EventHandler(this.版本ToolStripMenuItem_Click);
            // 
            // 打开文档ToolStripMenuItem
            // 
            this.打开文档ToolStripMenuItem.Name = "打开文档ToolStripMenuItem";
            this.打开文档ToolStripMenuItem.Text = "打开文档";
            this.打开文档ToolStripMenuItem.Click += new System.EventHandler(this.打开文档ToolStripMenuItem_Click);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File(&F)";
            // 
            // openDirToolStripMenuItem
            // 
            this.openDirToolStripMenuItem.Name = "openDirToolStripMenuItem";
            this.openDirToolStripMenuItem.Text = "Open Dir";
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            this.helpHToolStripMenuItem.Text = "Help(&H)";
            // 
            // aboutAToolStripMenuItem
            // 
            this.aboutAToolStripMenuItem.Name = "aboutAToolStripMenuItem";
            this.aboutAToolStripMenuItem.Text = "About(&A)";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3,
            this.toolStripStatusLabel4,
            this.toolStripStatusLabel5,
            this.toolStripStatusERR,
            this.toolStripStatusLabelTime});
            this.statusStrip1.Location = new System.Drawing.Point(0, 718);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1260, 22);
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "端口号：无";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "波特率：无";
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "数据位：无";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Text = "停止位：无";
            // 
            // toolStripStatusLabel5
            // 
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            // 
            // toolStripStatusERR
            // 
            this.toolStripStatusERR.Name = "toolStripStatusERR";
            // 
            // toolStripStatusLabelTime
            // 
            this.toolStripStatusLabelTime.Name = "toolStripStatusLabelTime";
            this.toolStripStatusLabelTime.Text = "系统当前时间：";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.comboBoxCom);
            this.groupBox2.Controls.Add(this.btnOpenserialPort);
            this.groupBox2.Controls.Add(this.pictureboxSerial);
            this.groupBox2.Controls.Add(this.pictureBox2);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.TbTimect);
            this.groupBox2.Controls.Add(this.button5);
            this.groupBox2.Controls.Add(this.RbAutoRead);
            this.groupBox2.Controls.Add(this.CcbEnToWrite);
            this.groupBox2.Location = new System.Drawing.Point(8, 30);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(272, 110);
            this.groupBox2.Text = "Serial Port";
            // 
            // comboBoxCom
            // 
            this.comboBoxCom.Location = new System.Drawing.Point(10, 20);
            this.comboBoxCom.Name = "comboBoxCom";
            this.comboBoxCom.Size = new System.Drawing.Size(116, 21);
            // 
            // btnOpenserialPort
            // 
            this.btnOpenserialPort.Location = new System.Drawing.Point(130, 19);
            this.btnOpenserialPort.Name = "btnOpenserialPort";
            this.btnOpenserialPort.Size = new System.Drawing.Size(76, 23);
            this.btnOpenserialPort.Text = "Connect";
            this.btnOpenserialPort.Click += new System.EventHandler(this.btnOpenserialPort_Click);
            // 
            // pictureboxSerial
            // 
            this.pictureboxSerial.Location = new System.Drawing.Point(212, 19);
            this.pictureboxSerial.Name = "pictureboxSerial";
            this.pictureboxSerial.Size = new System.Drawing.Size(24, 24);
            this.pictureboxSerial.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(240, 19);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 24);
            this.pictureBox2.TabStop = false;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(10, 52);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 16);
            this.label20.Text = "Poll (ms)";
            // 
            // TbTimect
            // 
            this.TbTimect.Location = new System.Drawing.Point(84, 49);
            this.TbTimect.Name = "TbTimect";
            this.TbTimect.Size = new System.Drawing.Size(60, 20);
            this.TbTimect.Text = "100";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(160, 48);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 23);
            this.button5.Text = "Restart";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // RbAutoRead
            // 
            this.RbAutoRead.Location = new System.Drawing.Point(10, 78);
            this.RbAutoRead.Name = "RbAutoRead";
            this.RbAutoRead.Size = new System.Drawing.Size(110, 20);
            this.RbAutoRead.Text = "auto read";
            this.RbAutoRead.CheckedChanged += new System.EventHandler(this.RbAutoRead_CheckedChanged);
            // 
            // CcbEnToWrite
            // 
            this.CcbEnToWrite.Location = new System.Drawing.Point(130, 78);
            this.CcbEnToWrite.Name = "CcbEnToWrite";
            this.CcbEnToWrite.Size = new System.Drawing.Size(130, 20);
            this.CcbEnToWrite.Text = "enable write";
            this.CcbEnToWrite.CheckedChanged += new System.EventHandler(this.CcbEnToWrite_CheckedChanged);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.labelProductNum);
            this.groupBox6.Controls.Add(this.label34);
            this.groupBox6.Controls.Add(this.labelTdata);
            this.groupBox6.Controls.Add(this.label37);
            this.groupBox6.Controls.Add(this.labelRHdata);
            this.groupBox6.Controls.Add(this.label43);
            this.groupBox6.Controls.Add(this.labelDpdata);
            this.groupBox6.Location = new System.Drawing.Point(8, 146);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(272, 130);
            this.groupBox6.Text = "Live Data";
            // 
            // labelProductNum
            // 
            this.labelProductNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelProductNum.Location = new System.Drawing.Point(10, 20);
            this.labelProductNum.Name = "labelProductNum";
            this.labelProductNum.Size = new System.Drawing.Size(250, 20);
            this.labelProductNum.Text = "MFDP----";
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(10, 49);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 16);
            this.label34.Text = "T";
            // 
            // labelTdata
            // 
            this.labelTdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTdata.Location = new System.Drawing.Point(56, 44);
            this.labelTdata.Name = "labelTdata";
            this.labelTdata.Size = new System.Drawing.Size(204, 24);
            this.labelTdata.Text = "----";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(10, 75);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(40, 16);
            this.label37.Text = "RH";
            // 
            // labelRHdata
            // 
            this.labelRHdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelRHdata.Location = new System.Drawing.Point(56, 70);
            this.labelRHdata.Name = "labelRHdata";
            this.labelRHdata.Size = new System.Drawing.Size(204, 24);
            this.labelRHdata.Text = "----";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(10, 101);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(40, 16);
            this.label43.Text = "DP";
            // 
            // labelDpdata
            // 
            this.labelDpdata.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelDpdata.Location = new System.Drawing.Point(56, 96);
            this.labelDpdata.Name = "labelDpdata";
            this.labelDpdata.Size = new System.Drawing.Size(204, 24);
            this.labelDpdata.Text = "----";
            // 
            // RS485
            // 
            this.RS485.Controls.Add(this.label26);
            this.RS485.Controls.Add(this.TbCurr485iD);
            this.RS485.Controls.Add(this.label27);
            this.RS485.Controls.Add(this.tbNewId);
            this.RS485.Controls.Add(this.label14);
            this.RS485.Controls.Add(this.comboBoxBaud);
            this.RS485.Controls.Add(this.label24);
            this.RS485.Controls.Add(this.comboBoxParity);
            this.RS485.Controls.Add(this.label11);
            this.RS485.Controls.Add(this.comboBoxStopBits);
            this.RS485.Controls.Add(this.label32);
            this.RS485.Controls.Add(this.comboBBaud);
            this.RS485.Controls.Add(this.button7);
            this.RS485.Controls.Add(this.lbRs485Stu);
            this.RS485.Location = new System.Drawing.Point(8, 282);
            this.RS485.Name = "RS485";
            this.RS485.Size = new System.Drawing.Size(272, 185);
            this.RS485.Text = "RS485";
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(10, 24);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(84, 16);
            this.label26.Text = "Current ID";
            // 
            // TbCurr485iD
            // 
            this.TbCurr485iD.Location = new System.Drawing.Point(100, 21);
            this.TbCurr485iD.Name = "TbCurr485iD";
            this.TbCurr485iD.Size = new System.Drawing.Size(60, 20);
            this.TbCurr485iD.Text = "1";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(10, 50);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(84, 16);
            this.label27.Text = "New ID";
            // 
            // tbNewId
            // 
            this.tbNewId.Location = new System.Drawing.Point(100, 47);
            this.tbNewId.Name = "tbNewId";
            this.tbNewId.Size = new System.Drawing.Size(60, 20);
            this.tbNewId.Text = "1";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(10, 76);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(84, 16);
            this.label14.Text = "Baud";
            // 
            // comboBoxBaud
            // 
            this.comboBoxBaud.Items.AddRange(new object[] {
            "9600",
            "4800",
            "2400",
            "19200"});
            this.comboBoxBaud.Location = new System.Drawing.Point(100, 73);
            this.comboBoxBaud.Name = "comboBoxBaud";
            this.comboBoxBaud.Size = new System.Drawing.Size(80, 21);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(10, 102);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(84, 16);
            this.label24.Text = "Parity";
            // 
            // comboBoxParity
            // 
            this.comboBoxParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.comboBoxParity.Location = new System.Drawing.Point(100, 99);
            this.comboBoxParity.Name = "comboBoxParity";
            this.comboBoxParity.Size = new System.Drawing.Size(80, 21);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 128);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 16);
            this.label11.Text = "Stop Bits";
            // 
            // comboBoxStopBits
            // 
            this.comboBoxStopBits.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxStopBits.Location = new System.Drawing.Point(100, 125);
            this.comboBoxStopBits.Name = "comboBoxStopBits";
            this.comboBoxStopBits.Size = new System.Drawing.Size(80, 21);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(10, 154);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(84, 16);
            this.label32.Text = "Spare";
            // 
            // comboBBaud
            // 
            this.comboBBaud.Enabled = false;
            this.comboBBaud.Location = new System.Drawing.Point(100, 151);
            this.comboBBaud.Name = "comboBBaud";
            this.comboBBaud.Size = new System.Drawing.Size(80, 21);
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(186, 20);
            this.button7.Name = "button7";
            this.button7.Size = new System.Drawing.Size(76, 23);
            this.button7.Text = "Write 485";
            this.button7.Click += new System.EventHandler(this.button7_Click_2);
            // 
            // lbRs485Stu
            // 
            this.lbRs485Stu.Location = new System.Drawing.Point(186, 50);
            this.lbRs485Stu.Name = "lbRs485Stu";
            this.lbRs485Stu.Size = new System.Drawing.Size(76, 36);
            this.lbRs485Stu.Text = "";
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.btRecord);
            this.groupBox9.Controls.Add(this.label48);
            this.groupBox9.Controls.Add(this.tbRecordCt);
            this.groupBox9.Location = new System.Drawing.Point(8, 473);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(272, 55);
            this.groupBox9.Text = "Record";
            // 
            // btRecord
            // 
            this.btRecord.Location = new System.Drawing.Point(10, 20);
            this.btRecord.Name = "btRecord";
            this.btRecord.Size = new System.Drawing.Size(110, 23);
            this.btRecord.Text = "Record";
            this.btRecord.Click += new System.EventHandler(this.btRecord_Click);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(128, 24);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(44, 16);
            this.label48.Text = "Count";
            // 
            // tbRecordCt
            // 
            this.tbRecordCt.Location = new System.Drawing.Point(176, 21);
            this.tbRecordCt.Name = "tbRecordCt";
            this.tbRecordCt.Size = new System.Drawing.Size(84, 20);
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.BtWrite999);
            this.groupBox8.Controls.Add(this.button13);
            this.groupBox8.Controls.Add(this.label47);
            this.groupBox8.Controls.Add(this.tbPassWord);
            this.groupBox8.Controls.Add(this.BtCalibration);
            this.groupBox8.Controls.Add(this.btlog);
            this.groupBox8.Location = new System.Drawing.Point(8, 534);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(272, 112);
            this.groupBox8.Text = "Factory";
            // 
            // BtWrite999
            // 
            this.BtWrite999.Location = new System.Drawing.Point(10, 20);
            this.BtWrite999.Name = "BtWrite999";
            this.BtWrite999.Size = new System.Drawing.Size(120, 23);
            this.BtWrite999.Text = "Factory Reset";
            this.BtWrite999.Click += new System.EventHandler(this.BtWrite999_Click);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(140, 20);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(120, 23);
            this.button13.Text = "Color";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(10, 53);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(70, 16);
            this.label47.Text = "Password";
            // 
            // tbPassWord
            // 
            this.tbPassWord.Location = new System.Drawing.Point(84, 50);
            this.tbPassWord.Name = "tbPassWord";
            this.tbPassWord.PasswordChar = '*';
            this.tbPassWord.Size = new System.Drawing.Size(176, 20);
            this.tbPassWord.TextChanged += new System.EventHandler(this.textBox37_TextChanged);
            // 
            // BtCalibration
            // 
            this.BtCalibration.Location = new System.Drawing.Point(10, 79);
            this.BtCalibration.Name = "BtCalibration";
            this.BtCalibration.Size = new System.Drawing.Size(120, 23);
            this.BtCalibration.Text = "Calibration";
            this.BtCalibration.Visible = false;
            this.BtCalibration.Click += new System.EventHandler(this.button7_Click);
            // 
            // btlog
            // 
            this.btlog.Location = new System.Drawing.Point(140, 79);
            this.btlog.Name = "btlog";
            this.btlog.Size = new System.Drawing.Size(120, 23);
            this.btlog.Text = "Log";
            this.btlog.Visible = false;
            this.btlog.Click += new System.EventHandler(this.btlog_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label13);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label15);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.comboBoxInputT_RH);
            this.groupBox3.Controls.Add(this.CbInputSt1);
            this.groupBox3.Controls.Add(this.textboxMinTIn);
            this.groupBox3.Controls.Add(this.textboxMaxTIn);
            this.groupBox3.Controls.Add(this.comboBoxOutput_T);
            this.groupBox3.Controls.Add(this.CbOutPut1);
            this.groupBox3.Controls.Add(this.textboxMinTOut);
            this.groupBox3.Controls.Add(this.textboxMaxTOut);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.comboBoxInputRH);
            this.groupBox3.Controls.Add(this.CbInputSt2);
            this.groupBox3.Controls.Add(this.textboxMinRHIn);
            this.groupBox3.Controls.Add(this.textboxMaxRHIn);
            this.groupBox3.Controls.Add(this.comboBoxOutput_Rh);
            this.groupBox3.Controls.Add(this.CbOutPut2);
            this.groupBox3.Controls.Add(this.textboxMinRHout);
            this.groupBox3.Controls.Add(this.textboxMaxRHout);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.comboBoxInput_Dp);
            this.groupBox3.Controls.Add(this.CbInputSt3);
            this.groupBox3.Controls.Add(this.textboxMinDpIn);
            this.groupBox3.Controls.Add(this.textboxMaxDPin);
            this.groupBox3.Controls.Add(this.comboBoxOutput_Dp);
            this.groupBox3.Controls.Add(this.CbOutPut3);
            this.groupBox3.Controls.Add(this.textboxMinDPout);
            this.groupBox3.Controls.Add(this.textboxMaxDPout);
            this.groupBox3.Controls.Add(this.button10);
            this.groupBox3.Controls.Add(this.button4);
            this.groupBox3.Location = new System.Drawing.Point(288, 30);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(632, 158);
            this.groupBox3.Text = "Input / Output Range";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(44, 20);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 16);
            this.label4.Text = "Input";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(130, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 16);
            this.label5.Text = "In Signal";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(212, 20);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 16);
            this.label13.Text = "Min In";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(274, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(56, 16);
            this.label19.Text = "Max In";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(336, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(80, 16);
            this.label7.Text = "Output";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(422, 20);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(76, 16);
            this.label8.Text = "Out Signal";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(504, 20);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 16);
            this.label9.Text = "Min Out";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(566, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 16);
            this.label15.Text = "Max Out";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 16);
            this.label1.Text = "T";
            // 
            // comboBoxInputT_RH
            // 
            this.comboBoxInputT_RH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputT_RH.Items.AddRange(new object[] {
            "none",
            "analog in",
            "sensor"});
            this.comboBoxInputT_RH.Location = new System.Drawing.Point(44, 40);
            this.comboBoxInputT_RH.Name = "comboBoxInputT_RH";
            this.comboBoxInputT_RH.Size = new System.Drawing.Size(80, 21);
            // 
            // CbInputSt1
            // 
            this.CbInputSt1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbInputSt1.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V"});
            this.CbInputSt1.Location = new System.Drawing.Point(130, 40);
            this.CbInputSt1.Name = "CbInputSt1";
            this.CbInputSt1.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinTIn
            // 
            this.textboxMinTIn.Location = new System.Drawing.Point(212, 40);
            this.textboxMinTIn.Name = "textboxMinTIn";
            this.textboxMinTIn.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxTIn
            // 
            this.textboxMaxTIn.Location = new System.Drawing.Point(274, 40);
            this.textboxMaxTIn.Name = "textboxMaxTIn";
            this.textboxMaxTIn.Size = new System.Drawing.Size(56, 20);
            // 
            // comboBoxOutput_T
            // 
            this.comboBoxOutput_T.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput_T.Items.AddRange(new object[] {
            "none",
            "analog",
            "485",
            "other"});
            this.comboBoxOutput_T.Location = new System.Drawing.Point(336, 40);
            this.comboBoxOutput_T.Name = "comboBoxOutput_T";
            this.comboBoxOutput_T.Size = new System.Drawing.Size(80, 21);
            // 
            // CbOutPut1
            // 
            this.CbOutPut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbOutPut1.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V",
            "other"});
            this.CbOutPut1.Location = new System.Drawing.Point(422, 40);
            this.CbOutPut1.Name = "CbOutPut1";
            this.CbOutPut1.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinTOut
            // 
            this.textboxMinTOut.Location = new System.Drawing.Point(504, 40);
            this.textboxMinTOut.Name = "textboxMinTOut";
            this.textboxMinTOut.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxTOut
            // 
            this.textboxMaxTOut.Location = new System.Drawing.Point(566, 40);
            this.textboxMaxTOut.Name = "textboxMaxTOut";
            this.textboxMaxTOut.Size = new System.Drawing.Size(56, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(10, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 16);
            this.label2.Text = "RH";
            // 
            // comboBoxInputRH
            // 
            this.comboBoxInputRH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInputRH.Items.AddRange(new object[] {
            "none",
            "analog in",
            "sensor"});
            this.comboBoxInputRH.Location = new System.Drawing.Point(44, 67);
            this.comboBoxInputRH.Name = "comboBoxInputRH";
            this.comboBoxInputRH.Size = new System.Drawing.Size(80, 21);
            // 
            // CbInputSt2
            // 
            this.CbInputSt2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbInputSt2.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V"});
            this.CbInputSt2.Location = new System.Drawing.Point(130, 67);
            this.CbInputSt2.Name = "CbInputSt2";
            this.CbInputSt2.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinRHIn
            // 
            this.textboxMinRHIn.Location = new System.Drawing.Point(212, 67);
            this.textboxMinRHIn.Name = "textboxMinRHIn";
            this.textboxMinRHIn.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxRHIn
            // 
            this.textboxMaxRHIn.Location = new System.Drawing.Point(274, 67);
            this.textboxMaxRHIn.Name = "textboxMaxRHIn";
            this.textboxMaxRHIn.Size = new System.Drawing.Size(56, 20);
            // 
            // comboBoxOutput_Rh
            // 
            this.comboBoxOutput_Rh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput_Rh.Items.AddRange(new object[] {
            "none",
            "analog",
            "485",
            "other"});
            this.comboBoxOutput_Rh.Location = new System.Drawing.Point(336, 67);
            this.comboBoxOutput_Rh.Name = "comboBoxOutput_Rh";
            this.comboBoxOutput_Rh.Size = new System.Drawing.Size(80, 21);
            // 
            // CbOutPut2
            // 
            this.CbOutPut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbOutPut2.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V",
            "other"});
            this.CbOutPut2.Location = new System.Drawing.Point(422, 67);
            this.CbOutPut2.Name = "CbOutPut2";
            this.CbOutPut2.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinRHout
            // 
            this.textboxMinRHout.Location = new System.Drawing.Point(504, 67);
            this.textboxMinRHout.Name = "textboxMinRHout";
            this.textboxMinRHout.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxRHout
            // 
            this.textboxMaxRHout.Location = new System.Drawing.Point(566, 67);
            this.textboxMaxRHout.Name = "textboxMaxRHout";
            this.textboxMaxRHout.Size = new System.Drawing.Size(56, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 97);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 16);
            this.label3.Text = "DP";
            // 
            // comboBoxInput_Dp
            // 
            this.comboBoxInput_Dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxInput_Dp.Items.AddRange(new object[] {
            "none",
            "analog in",
            "sensor 1",
            "sensor 2",
            "485"});
            this.comboBoxInput_Dp.Location = new System.Drawing.Point(44, 94);
            this.comboBoxInput_Dp.Name = "comboBoxInput_Dp";
            this.comboBoxInput_Dp.Size = new System.Drawing.Size(80, 21);
            // 
            // CbInputSt3
            // 
            this.CbInputSt3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbInputSt3.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V"});
            this.CbInputSt3.Location = new System.Drawing.Point(130, 94);
            this.CbInputSt3.Name = "CbInputSt3";
            this.CbInputSt3.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinDpIn
            // 
            this.textboxMinDpIn.Location = new System.Drawing.Point(212, 94);
            this.textboxMinDpIn.Name = "textboxMinDpIn";
            this.textboxMinDpIn.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxDPin
            // 
            this.textboxMaxDPin.Location = new System.Drawing.Point(274, 94);
            this.textboxMaxDPin.Name = "textboxMaxDPin";
            this.textboxMaxDPin.Size = new System.Drawing.Size(56, 20);
            // 
            // comboBoxOutput_Dp
            // 
            this.comboBoxOutput_Dp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxOutput_Dp.Items.AddRange(new object[] {
            "none",
            "analog",
            "485",
            "other"});
            this.comboBoxOutput_Dp.Location = new System.Drawing.Point(336, 94);
            this.comboBoxOutput_Dp.Name = "comboBoxOutput_Dp";
            this.comboBoxOutput_Dp.Size = new System.Drawing.Size(80, 21);
            // 
            // CbOutPut3
            // 
            this.CbOutPut3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbOutPut3.Items.AddRange(new object[] {
            "none",
            "4~20mA",
            "0~10V",
            "other"});
            this.CbOutPut3.Location = new System.Drawing.Point(422, 94);
            this.CbOutPut3.Name = "CbOutPut3";
            this.CbOutPut3.Size = new System.Drawing.Size(76, 21);
            // 
            // textboxMinDPout
            // 
            this.textboxMinDPout.Location = new System.Drawing.Point(504, 94);
            this.textboxMinDPout.Name = "textboxMinDPout";
            this.textboxMinDPout.Size = new System.Drawing.Size(56, 20);
            // 
            // textboxMaxDPout
            // 
            this.textboxMaxDPout.Location = new System.Drawing.Point(566, 94);
            this.textboxMaxDPout.Name = "textboxMaxDPout";
            this.textboxMaxDPout.Size = new System.Drawing.Size(56, 20);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(44, 124);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(162, 23);
            this.button10.Text = "Write Input Type";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(460, 124);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(162, 23);
            this.button4.Text = "Write Range";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label36);
            this.groupBox1.Controls.Add(this.label38);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.cbBuzzStyle1);
            this.groupBox1.Controls.Add(this.CbBuzzWorkStyle1);
            this.groupBox1.Controls.Add(this.tbBuzzSp1_1);
            this.groupBox1.Controls.Add(this.tbBuzzSp2_1);
            this.groupBox1.Controls.Add(this.tbBuzzOndly1);
            this.groupBox1.Controls.Add(this.tbBuzzOffdly1);
            this.groupBox1.Controls.Add(this.label17);
            this.groupBox1.Controls.Add(this.cbBuzzStyle2);
            this.groupBox1.Controls.Add(this.CbBuzzWorkStyle2);
            this.groupBox1.Controls.Add(this.tbBuzzSp1_2);
            this.groupBox1.Controls.Add(this.tbBuzzSp2_2);
            this.groupBox1.Controls.Add(this.tbBuzzOndly2);
            this.groupBox1.Controls.Add(this.tbBuzzOffdly2);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.cbBuzzStyle3);
            this.groupBox1.Controls.Add(this.CbBuzzWorkStyle3);
            this.groupBox1.Controls.Add(this.tbBuzzSp1_3);
            this.groupBox1.Controls.Add(this.tbBuzzSp2_3);
            this.groupBox1.Controls.Add(this.tbBuzzOndly3);
            this.groupBox1.Controls.Add(this.tbBuzzOffdly3);
            this.groupBox1.Controls.Add(this.label29);
            this.groupBox1.Controls.Add(this.comboxRly1);
            this.groupBox1.Controls.Add(this.TbRly1OnStyle);
            this.groupBox1.Controls.Add(this.TbRly1Set1);
            this.groupBox1.Controls.Add(this.TbRly1Set2);
            this.groupBox1.Controls.Add(this.TbRly1DlyOn);
            this.groupBox1.Controls.Add(this.TbRly1DlyOff);
            this.groupBox1.Controls.Add(this.label31);
            this.groupBox1.Controls.Add(this.comboxRly2);
            this.groupBox1.Controls.Add(this.TbRly2OnStyle);
            this.groupBox1.Controls.Add(this.TbRly2Set1);
            this.groupBox1.Controls.Add(this.TbRly2Set2);
            this.groupBox1.Controls.Add(this.TbRly2DlyOn);
            this.groupBox1.Controls.Add(this.TbRly2DlyOff);
            this.groupBox1.Controls.Add(this.label33);
            this.groupBox1.Controls.Add(this.comboxRly3);
            this.groupBox1.Controls.Add(this.TbRly3OnStyle);
            this.groupBox1.Controls.Add(this.TbRly3Set1);
            this.groupBox1.Controls.Add(this.TbRly3Set2);
            this.groupBox1.Controls.Add(this.TbRly3DlyOn);
            this.groupBox1.Controls.Add(this.TbRly3DlyOff);
            this.groupBox1.Controls.Add(this.button8);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Location = new System.Drawing.Point(288, 194);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(632, 212);
            this.groupBox1.Text = "Alarm / Relay";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(78, 20);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(70, 16);
            this.label36.Text = "Mode";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(154, 20);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(70, 16);
            this.label38.Text = "Style";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(230, 20);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(60, 16);
            this.label10.Text = "SP1";
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(296, 20);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(60, 16);
            this.label12.Text = "SP2";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(362, 20);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(60, 16);
            this.label21.Text = "Delay on";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(428, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(60, 16);
            this.label22.Text = "Delay off";
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 43);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(64, 16);
            this.label16.Text = "T Alarm";
            // 
            // cbBuzzStyle1
            // 
            this.cbBuzzStyle1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuzzStyle1.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.cbBuzzStyle1.Location = new System.Drawing.Point(78, 40);
            this.cbBuzzStyle1.Name = "cbBuzzStyle1";
            this.cbBuzzStyle1.Size = new System.Drawing.Size(70, 21);
            // 
            // CbBuzzWorkStyle1
            // 
            this.CbBuzzWorkStyle1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBuzzWorkStyle1.Items.AddRange(new object[] {
            "off",
            "high",
            "low",
            "in",
            "out"});
            this.CbBuzzWorkStyle1.Location = new System.Drawing.Point(154, 40);
            this.CbBuzzWorkStyle1.Name = "CbBuzzWorkStyle1";
            this.CbBuzzWorkStyle1.Size = new System.Drawing.Size(70, 21);
            // 
            // tbBuzzSp1_1
            // 
            this.tbBuzzSp1_1.Location = new System.Drawing.Point(230, 40);
            this.tbBuzzSp1_1.Name = "tbBuzzSp1_1";
            this.tbBuzzSp1_1.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzSp2_1
            // 
            this.tbBuzzSp2_1.Location = new System.Drawing.Point(296, 40);
            this.tbBuzzSp2_1.Name = "tbBuzzSp2_1";
            this.tbBuzzSp2_1.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOndly1
            // 
            this.tbBuzzOndly1.Location = new System.Drawing.Point(362, 40);
            this.tbBuzzOndly1.Name = "tbBuzzOndly1";
            this.tbBuzzOndly1.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOffdly1
            // 
            this.tbBuzzOffdly1.Location = new System.Drawing.Point(428, 40);
            this.tbBuzzOffdly1.Name = "tbBuzzOffdly1";
            this.tbBuzzOffdly1.Size = new System.Drawing.Size(60, 20);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(10, 70);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 16);
            this.label17.Text = "RH Alarm";
            // 
            // cbBuzzStyle2
            // 
            this.cbBuzzStyle2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuzzStyle2.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.cbBuzzStyle2.Location = new System.Drawing.Point(78, 67);
            this.cbBuzzStyle2.Name = "cbBuzzStyle2";
            this.cbBuzzStyle2.Size = new System.Drawing.Size(70, 21);
            // 
            // CbBuzzWorkStyle2
            // 
            this.CbBuzzWorkStyle2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBuzzWorkStyle2.Items.AddRange(new object[] {
            "off",
            "high",
            "low",
            "in",
            "out"});
            this.CbBuzzWorkStyle2.Location = new System.Drawing.Point(154, 67);
            this.CbBuzzWorkStyle2.Name = "CbBuzzWorkStyle2";
            this.CbBuzzWorkStyle2.Size = new System.Drawing.Size(70, 21);
            // 
            // tbBuzzSp1_2
            // 
            this.tbBuzzSp1_2.Location = new System.Drawing.Point(230, 67);
            this.tbBuzzSp1_2.Name = "tbBuzzSp1_2";
            this.tbBuzzSp1_2.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzSp2_2
            // 
            this.tbBuzzSp2_2.Location = new System.Drawing.Point(296, 67);
            this.tbBuzzSp2_2.Name = "tbBuzzSp2_2";
            this.tbBuzzSp2_2.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOndly2
            // 
            this.tbBuzzOndly2.Location = new System.Drawing.Point(362, 67);
            this.tbBuzzOndly2.Name = "tbBuzzOndly2";
            this.tbBuzzOndly2.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOffdly2
            // 
            this.tbBuzzOffdly2.Location = new System.Drawing.Point(428, 67);
            this.tbBuzzOffdly2.Name = "tbBuzzOffdly2";
            this.tbBuzzOffdly2.Size = new System.Drawing.Size(60, 20);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 97);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 16);
            this.label18.Text = "DP Alarm";
            // 
            // cbBuzzStyle3
            // 
            this.cbBuzzStyle3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbBuzzStyle3.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.cbBuzzStyle3.Location = new System.Drawing.Point(78, 94);
            this.cbBuzzStyle3.Name = "cbBuzzStyle3";
            this.cbBuzzStyle3.Size = new System.Drawing.Size(70, 21);
            // 
            // CbBuzzWorkStyle3
            // 
            this.CbBuzzWorkStyle3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CbBuzzWorkStyle3.Items.AddRange(new object[] {
            "off",
            "high",
            "low",
            "in",
            "out"});
            this.CbBuzzWorkStyle3.Location = new System.Drawing.Point(154, 94);
            this.CbBuzzWorkStyle3.Name = "CbBuzzWorkStyle3";
            this.CbBuzzWorkStyle3.Size = new System.Drawing.Size(70, 21);
            // 
            // tbBuzzSp1_3
            // 
            this.tbBuzzSp1_3.Location = new System.Drawing.Point(230, 94);
            this.tbBuzzSp1_3.Name = "tbBuzzSp1_3";
            this.tbBuzzSp1_3.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzSp2_3
            // 
            this.tbBuzzSp2_3.Location = new System.Drawing.Point(296, 94);
            this.tbBuzzSp2_3.Name = "tbBuzzSp2_3";
            this.tbBuzzSp2_3.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOndly3
            // 
            this.tbBuzzOndly3.Location = new System.Drawing.Point(362, 94);
            this.tbBuzzOndly3.Name = "tbBuzzOndly3";
            this.tbBuzzOndly3.Size = new System.Drawing.Size(60, 20);
            // 
            // tbBuzzOffdly3
            // 
            this.tbBuzzOffdly3.Location = new System.Drawing.Point(428, 94);
            this.tbBuzzOffdly3.Name = "tbBuzzOffdly3";
            this.tbBuzzOffdly3.Size = new System.Drawing.Size(60, 20);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(10, 130);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(64, 16);
            this.label29.Text = "T Relay";
            // 
            // comboxRly1
            // 
            this.comboxRly1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxRly1.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.comboxRly1.Location = new System.Drawing.Point(78, 127);
            this.comboxRly1.Name = "comboxRly1";
            this.comboxRly1.Size = new System.Drawing.Size(70, 21);
            this.comboxRly1.SelectedIndex = 0;
            // 
            // TbRly1OnStyle
            // 
            this.TbRly1OnStyle.Location = new System.Drawing.Point(154, 127);
            this.TbRly1OnStyle.Name = "TbRly1OnStyle";
            this.TbRly1OnStyle.Size = new System.Drawing.Size(70, 20);
            // 
            // TbRly1Set1
            // 
            this.TbRly1Set1.Location = new System.Drawing.Point(230, 127);
            this.TbRly1Set1.Name = "TbRly1Set1";
            this.TbRly1Set1.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly1Set2
            // 
            this.TbRly1Set2.Location = new System.Drawing.Point(296, 127);
            this.TbRly1Set2.Name = "TbRly1Set2";
            this.TbRly1Set2.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly1DlyOn
            // 
            this.TbRly1DlyOn.Location = new System.Drawing.Point(362, 127);
            this.TbRly1DlyOn.Name = "TbRly1DlyOn";
            this.TbRly1DlyOn.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly1DlyOff
            // 
            this.TbRly1DlyOff.Location = new System.Drawing.Point(428, 127);
            this.TbRly1DlyOff.Name = "TbRly1DlyOff";
            this.TbRly1DlyOff.Size = new System.Drawing.Size(60, 20);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(10, 157);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 16);
            this.label31.Text = "RH Relay";
            // 
            // comboxRly2
            // 
            this.comboxRly2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxRly2.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.comboxRly2.Location = new System.Drawing.Point(78, 154);
            this.comboxRly2.Name = "comboxRly2";
            this.comboxRly2.Size = new System.Drawing.Size(70, 21);
            this.comboxRly2.SelectedIndex = 0;
            // 
            // TbRly2OnStyle
            // 
            this.TbRly2OnStyle.Location = new System.Drawing.Point(154, 154);
            this.TbRly2OnStyle.Name = "TbRly2OnStyle";
            this.TbRly2OnStyle.Size = new System.Drawing.Size(70, 20);
            // 
            // TbRly2Set1
            // 
            this.TbRly2Set1.Location = new System.Drawing.Point(230, 154);
            this.TbRly2Set1.Name = "TbRly2Set1";
            this.TbRly2Set1.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly2Set2
            // 
            this.TbRly2Set2.Location = new System.Drawing.Point(296, 154);
            this.TbRly2Set2.Name = "TbRly2Set2";
            this.TbRly2Set2.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly2DlyOn
            // 
            this.TbRly2DlyOn.Location = new System.Drawing.Point(362, 154);
            this.TbRly2DlyOn.Name = "TbRly2DlyOn";
            this.TbRly2DlyOn.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly2DlyOff
            // 
            this.TbRly2DlyOff.Location = new System.Drawing.Point(428, 154);
            this.TbRly2DlyOff.Name = "TbRly2DlyOff";
            this.TbRly2DlyOff.Size = new System.Drawing.Size(60, 20);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 184);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 16);
            this.label33.Text = "DP Relay";
            // 
            // comboxRly3
            // 
            this.comboxRly3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboxRly3.Items.AddRange(new object[] {
            "off",
            "on",
            "auto"});
            this.comboxRly3.Location = new System.Drawing.Point(78, 181);
            this.comboxRly3.Name = "comboxRly3";
            this.comboxRly3.Size = new System.Drawing.Size(70, 21);
            this.comboxRly3.SelectedIndex = 0;
            // 
            // TbRly3OnStyle
            // 
            this.TbRly3OnStyle.Location = new System.Drawing.Point(154, 181);
            this.TbRly3OnStyle.Name = "TbRly3OnStyle";
            this.TbRly3OnStyle.Size = new System.Drawing.Size(70, 20);
            // 
            // TbRly3Set1
            // 
            this.TbRly3Set1.Location = new System.Drawing.Point(230, 181);
            this.TbRly3Set1.Name = "TbRly3Set1";
            this.TbRly3Set1.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly3Set2
            // 
            this.TbRly3Set2.Location = new System.Drawing.Point(296, 181);
            this.TbRly3Set2.Name = "TbRly3Set2";
            this.TbRly3Set2.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly3DlyOn
            // 
            this.TbRly3DlyOn.Location = new System.Drawing.Point(362, 181);
            this.TbRly3DlyOn.Name = "TbRly3DlyOn";
            this.TbRly3DlyOn.Size = new System.Drawing.Size(60, 20);
            // 
            // TbRly3DlyOff
            // 
            this.TbRly3DlyOff.Location = new System.Drawing.Point(428, 181);
            this.TbRly3DlyOff.Name = "TbRly3DlyOff";
            this.TbRly3DlyOff.Size = new System.Drawing.Size(60, 20);
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(500, 39);
            this.button8.Name = "button8";
            this.button8.Size = new System.Drawing.Size(120, 23);
            this.button8.Text = "Write Alarm";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(500, 68);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(120, 23);
            this.button1.Text = "Clear Alarm";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.Location = new System.Drawing.Point(288, 412);
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxMessage.Size = new System.Drawing.Size(632, 300);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel1);
            this.groupBox7.Controls.Add(this.panel2);
            this.groupBox7.Controls.Add(this.panel3);
            this.groupBox7.Controls.Add(this.rbRoll1);
            this.groupBox7.Controls.Add(this.rbRoll2);
            this.groupBox7.Controls.Add(this.label28);
            this.groupBox7.Controls.Add(this.cbDisDly);
            this.groupBox7.Controls.Add(this.button9);
            this.groupBox7.Controls.Add(this.label30);
            this.groupBox7.Controls.Add(this.tbLedPwm);
            this.groupBox7.Controls.Add(this.button11);
            this.groupBox7.Location = new System.Drawing.Point(928, 30);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(324, 192);
            this.groupBox7.Text = "Display";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.RbshowSwitch1);
            this.panel1.Controls.Add(this.RbshowSwitch_1);
            this.panel1.Location = new System.Drawing.Point(10, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(304, 26);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(0, 5);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(90, 16);
            this.label25.Text = "T Display";
            // 
            // RbshowSwitch1
            // 
            this.RbshowSwitch1.Location = new System.Drawing.Point(100, 3);
            this.RbshowSwitch1.Name = "RbshowSwitch1";
            this.RbshowSwitch1.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch1.Text = "On";
            // 
            // RbshowSwitch_1
            // 
            this.RbshowSwitch_1.Location = new System.Drawing.Point(170, 3);
            this.RbshowSwitch_1.Name = "RbshowSwitch_1";
            this.RbshowSwitch_1.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch_1.Text = "Off";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label23);
            this.panel2.Controls.Add(this.RbshowSwitch2);
            this.panel2.Controls.Add(this.RbshowSwitch_2);
            this.panel2.Location = new System.Drawing.Point(10, 46);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(304, 26);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(0, 5);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(90, 16);
            this.label23.Text = "RH Display";
            // 
            // RbshowSwitch2
            // 
            this.RbshowSwitch2.Location = new System.Drawing.Point(100, 3);
            this.RbshowSwitch2.Name = "RbshowSwitch2";
            this.RbshowSwitch2.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch2.Text = "On";
            // 
            // RbshowSwitch_2
            // 
            this.RbshowSwitch_2.Location = new System.Drawing.Point(170, 3);
            this.RbshowSwitch_2.Name = "RbshowSwitch_2";
            this.RbshowSwitch_2.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch_2.Text = "Off";
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.RbshowSwitch3);
            this.panel3.Controls.Add(this.RbshowSwitch_3);
            this.panel3.Location = new System.Drawing.Point(10, 74);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(304, 26);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(0, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 16);
            this.label6.Text = "DP Display";
            // 
            // RbshowSwitch3
            // 
            this.RbshowSwitch3.Location = new System.Drawing.Point(100, 3);
            this.RbshowSwitch3.Name = "RbshowSwitch3";
            this.RbshowSwitch3.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch3.Text = "On";
            // 
            // RbshowSwitch_3
            // 
            this.RbshowSwitch_3.Location = new System.Drawing.Point(170, 3);
            this.RbshowSwitch_3.Name = "RbshowSwitch_3";
            this.RbshowSwitch_3.Size = new System.Drawing.Size(60, 20);
            this.RbshowSwitch_3.Text = "Off";
            // 
            // rbRoll1
            // 
            this.rbRoll1.Location = new System.Drawing.Point(10, 104);
            this.rbRoll1.Name = "rbRoll1";
            this.rbRoll1.Size = new System.Drawing.Size(90, 20);
            this.rbRoll1.Text = "Fixed";
            // 
            // rbRoll2
            // 
            this.rbRoll2.Location = new System.Drawing.Point(110, 104);
            this.rbRoll2.Name = "rbRoll2";
            this.rbRoll2.Size = new System.Drawing.Size(90, 20);
            this.rbRoll2.Text = "Roll";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(10, 133);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(96, 16);
            this.label28.Text = "Roll time (s)";
            // 
            // cbDisDly
            // 
            this.cbDisDly.Items.AddRange(new object[] {
            "1",
            "2",
            "2.5",
            "3",
            "4",
            "5",
            "10"});
            this.cbDisDly.Location = new System.Drawing.Point(110, 130);
            this.cbDisDly.Name = "cbDisDly";
            this.cbDisDly.Size = new System.Drawing.Size(70, 21);
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(194, 129);
            this.button9.Name = "button9";
            this.button9.Size = new System.Drawing.Size(120, 23);
            this.button9.Text = "Write Display";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(10, 162);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(96, 16);
            this.label30.Text = "Backlight";
            // 
            // tbLedPwm
            // 
            this.tbLedPwm.Location = new System.Drawing.Point(110, 159);
            this.tbLedPwm.Name = "tbLedPwm";
            this.tbLedPwm.Size = new System.Drawing.Size(70, 20);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(194, 158);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(120, 23);
            this.button11.Text = "Write Backlight";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            // 
            // Dp
            // 
            this.Dp.Controls.Add(this.button2);
            this.Dp.Controls.Add(this.label40);
            this.Dp.Controls.Add(this.CbUpYaliTime);
            this.Dp.Controls.Add(this.button3);
            this.Dp.Location = new System.Drawing.Point(928, 228);
            this.Dp.Name = "Dp";
            this.Dp.Size = new System.Drawing.Size(324, 84);
            this.Dp.Text = "DP";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(10, 20);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(120, 23);
            this.button2.Text = "Clear Zero";
            this.button2.Click += new System.EventHandler(this.button2_Click_1);
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 54);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(96, 16);
            this.label40.Text = "Refresh (s)";
            // 
            // CbUpYaliTime
            // 
            this.CbUpYaliTime.Items.AddRange(new object[] {
            "0.5",
            "1",
            "5",
            "10",
            "30"});
            this.CbUpYaliTime.Location = new System.Drawing.Point(110, 51);
            this.CbUpYaliTime.Name = "CbUpYaliTime";
            this.CbUpYaliTime.Size = new System.Drawing.Size(70, 21);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(194, 50);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(120, 23);
            this.button3.Text = "Write Time";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.label44);
            this.groupBox5.Controls.Add(this.cbUnit1);
            this.groupBox5.Controls.Add(this.label46);
            this.groupBox5.Controls.Add(this.cbUnit2);
            this.groupBox5.Controls.Add(this.label45);
            this.groupBox5.Controls.Add(this.cbUnit3);
            this.groupBox5.Controls.Add(this.button12);
            this.groupBox5.Location = new System.Drawing.Point(928, 318);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(324, 104);
            this.groupBox5.Text = "Unit";
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(10, 23);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(70, 16);
            this.label44.Text = "T Unit";
            // 
            // cbUnit1
            // 
            this.cbUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit1.Items.AddRange(new object[] {
            "℃",
            "℉"});
            this.cbUnit1.Location = new System.Drawing.Point(84, 20);
            this.cbUnit1.Name = "cbUnit1";
            this.cbUnit1.Size = new System.Drawing.Size(80, 21);
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(10, 50);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(70, 16);
            this.label46.Text = "RH Unit";
            // 
            // cbUnit2
            // 
            this.cbUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit2.Items.AddRange(new object[] {
            "%RH"});
            this.cbUnit2.Location = new System.Drawing.Point(84, 47);
            this.cbUnit2.Name = "cbUnit2";
            this.cbUnit2.Size = new System.Drawing.Size(80, 21);
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 77);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(70, 16);
            this.label45.Text = "DP Unit";
            // 
            // cbUnit3
            // 
            this.cbUnit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnit3.Items.AddRange(new object[] {
            "Pa",
            "kPa",
            "mbar",
            "inH2O",
            "mmH2O",
            "psi"});
            this.cbUnit3.Location = new System.Drawing.Point(84, 74);
            this.cbUnit3.Name = "cbUnit3";
            this.cbUnit3.Size = new System.Drawing.Size(80, 21);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(194, 19);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(120, 23);
            this.button12.Text = "Write Unit";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label42);
            this.groupBox4.Controls.Add(this.tbadj1);
            this.groupBox4.Controls.Add(this.label41);
            this.groupBox4.Controls.Add(this.tbadj2);
            this.groupBox4.Controls.Add(this.label39);
            this.groupBox4.Controls.Add(this.tbadj3);
            this.groupBox4.Controls.Add(this.button6);
            this.groupBox4.Controls.Add(this.pictureBox1);
            this.groupBox4.Location = new System.Drawing.Point(928, 428);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(324, 104);
            this.groupBox4.Text = "Coefficient";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(10, 23);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 16);
            this.label42.Text = "T Coef";
            // 
            // tbadj1
            // 
            this.tbadj1.Location = new System.Drawing.Point(84, 20);
            this.tbadj1.Name = "tbadj1";
            this.tbadj1.Size = new System.Drawing.Size(80, 20);
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(10, 50);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(70, 16);
            this.label41.Text = "RH Coef";
            // 
            // tbadj2
            // 
            this.tbadj2.Location = new System.Drawing.Point(84, 47);
            this.tbadj2.Name = "tbadj2";
            this.tbadj2.Size = new System.Drawing.Size(80, 20);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(10, 77);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(70, 16);
            this.label39.Text = "DP Coef";
            // 
            // tbadj3
            // 
            this.tbadj3.Location = new System.Drawing.Point(84, 74);
            this.tbadj3.Name = "tbadj3";
            this.tbadj3.Size = new System.Drawing.Size(80, 20);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(194, 19);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(120, 23);
            this.button6.Text = "Write Coefficient";
            this.button6.Click += new System.EventHandler(this.button6_Click_1);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(194, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(120, 44);
            this.pictureBox1.TabStop = false;
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(928, 540);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(120, 16);
            this.label35.Text = "wiring";
            this.label35.MouseHover += new System.EventHandler(this.label35_MouseHover_1);
            this.label35.MouseLeave += new System.EventHandler(this.label35_MouseLeave_1);
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(928, 560);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(324, 150);
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Visible = false;
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // timerStatueShowTime
            // 
            this.timerStatueShowTime.Interval = 1000;
            this.timerStatueShowTime.Tick += new System.EventHandler(this.timerStatueShowTime_Tick);
            // 
            // timerSerial
            // 
            this.timerSerial.Interval = 100;
            this.timerSerial.Tick += new System.EventHandler(this.timerSerial_Tick);
            // 
            // timer3
            // 
            this.timer3.Enabled = true;
            this.timer3.Interval = 100;
            this.timer3.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(1260, 740);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.RS485);
            this.Controls.Add(this.groupBox9);
            this.Controls.Add(this.groupBox8);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxMessage);
            this.Controls.Add(this.groupBox7);
            this.Controls.Add(this.Dp);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.pictureBox3);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "MFDP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Form1_MouseClick);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.RS485.ResumeLayout(false);
            this.RS485.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.Dp.ResumeLayout(false);
            this.Dp.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureboxSerial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
