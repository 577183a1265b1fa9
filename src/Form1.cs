/*
 * Serial-port configuration window, declared as a partial Form that holds the controls for port
 * settings, RS485 addressing, input and output ranges, buzzer and relay setup, plus Excel interop
 * objects. Loading the form fills the port list, selects default baud, parity and stop-bit
 * entries, turns two picture boxes into round black indicators and resets two psys counters.
 * Closing the form closes the serial port, shuts Excel down, forces garbage collections and ends
 * the whole process. A click handler uses two user32 calls and the handle saved during load to
 * bring this window to the front.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DP
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Native call that returns the handle of the window that currently has focus;
        /// btnStartAD_Click compares it with Handle1 to decide whether to raise this form.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();
        /// <summary>
        /// The returned bool says whether Windows granted the request; the click handler ignores
        /// it.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);     //这个函数是设置本进程的窗口到最前端、激活等
        /// <summary>
        /// Window handle saved in Form1_Load, but only after the port list loads without error;
        /// when Load returns early it keeps its default value, IntPtr.Zero.
        /// </summary>
        public IntPtr Handle1;

        private Button btnOpenserialPort;
        private ComboBox comboBoxCom;
        /// <summary>
        /// Closed at the start of Form1_FormClosing, before any Excel shutdown work.
        /// </summary>
        internal SerialPort serialPort1;
        private SaveFileDialog saveFileDialog1;
        private ToolStripStatusLabel toolStripStatusERR;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private ToolStripStatusLabel toolStripStatusLabelTime;
        /// <summary>
        /// Started in Form1_Load before the port lookup, so it runs even when that lookup fails and
        /// Load returns early.
        /// </summary>
        private System.Windows.Forms.Timer timerStatueShowTime;
        private ComboBox comboBoxStopBits;
        private Label label11;
        private ToolStripMenuItem 文件FToolStripMenuItem;
        private ToolStripMenuItem 帮助HToolStripMenuItem;
        private ToolStripMenuItem 数据ToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem 退出ToolStripMenuItem;
        private ToolStripMenuItem 关于ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private GroupBox RS485;
        private TextBox TbCurr485iD;
        private Label label26;
        private ComboBox comboBoxParity;
        private Label label24;
        private Label label14;
        private Button button2;
        private GroupBox groupBox3;
        private TextBox textboxMinRHIn;
        private Label label12;
        private TextBox textboxMaxRHIn;
        private Label label10;
        private TextBox textboxMinTIn;
        private Label label13;
        private TextBox textboxMaxTIn;
        private Label label19;
        private Label label18;
        private Label label33;
        private Label label29;
        private Label label38;
        private Label label31;
        private TextBox textboxMinDpIn;
        private Label labelTdata;
        private Label label36;
        private TextBox textboxMaxDPin;
        private Label labelDpdata;
        private Label labelRHdata;
        private ComboBox comboBoxInputT_RH;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private ComboBox comboBoxInput_Dp;
        private ComboBox comboBoxOutput_T;
        private ComboBox comboBoxOutput_Rh;
        private ComboBox comboBoxOutput_Dp;
        private ComboBox comboBoxInputRH;
        private TextBox textboxMinRHout;
        private Label label17;
        private TextBox textboxMaxRHout;
        private Label label16;
        private TextBox textboxMinTOut;
        private TextBox textboxMaxTOut;
        private Label label15;
        private Label label9;
        private Label label8;
        private TextBox textboxMinDPout;
        private Label label7;
        private Button BtWrite999;
        private TextBox textboxMaxDPout;
        private GroupBox groupBox1;
        private TextBox tbBuzzSp1_1;
        private TextBox tbBuzzSp2_1;
        private TextBox tbBuzzOndly1;
        private TextBox tbBuzzOffdly1;
        private TextBox tbBuzzOffdly2;
        private TextBox tbBuzzOndly2;
        private TextBox tbBuzzSp2_2;
        private TextBox tbBuzzSp1_2;
        private TextBox tbBuzzOffdly3;
        private TextBox tbBuzzOndly3;
        private TextBox tbBuzzSp2_3;
        private TextBox tbBuzzSp1_3;
        private TextBox TbRly1DlyOff;
        private TextBox TbRly1DlyOn;
        private TextBox TbRly1Set2;
        private TextBox TbRly1Set1;
        private TextBox TbRly2DlyOff;
        private TextBox TbRly2DlyOn;
        private TextBox TbRly2Set2;
        private TextBox TbRly2Set1;
        private TextBox TbRly3DlyOff;
        private TextBox TbRly3DlyOn;
        private TextBox TbRly3Set2;
        private TextBox TbRly3Set1;
        private ComboBox cbBuzzStyle1;
        private ComboBox cbBuzzStyle2;
        private ComboBox cbBuzzStyle3;
        private ComboBox comboxRly1;
        private ComboBox comboxRly2;
        private ComboBox comboxRly3;
        private Button BtCalibration;
        private TextBox tbPassWord;
        private Label labelProductNum;
        private ComboBox comboBoxBaud;
        private ComboBox comboBBaud;
        private PictureBox pictureboxSerial;
        private Label label20;
        private TextBox TbTimect;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private StatusStrip statusStrip1;
        private ToolStripMenuItem openDirToolStripMenuItem;
        private ToolStripMenuItem helpHToolStripMenuItem;
        private ToolStripMenuItem aboutAToolStripMenuItem;
        private TextBox TbRly3OnStyle;
        private TextBox TbRly2OnStyle;
        private TextBox TbRly1OnStyle;
        private System.Windows.Forms.Timer timerSerial;
        private ComboBox CbOutPut3;
        private ComboBox CbOutPut2;
        private ComboBox CbOutPut1;
        private ComboBox CbInputSt3;
        private ComboBox CbInputSt2;
        private ComboBox CbInputSt1;
        private Button button5;
        private Button btlog;
        public TextBox textBoxMessage;
        private CheckBox RbAutoRead;
        private CheckBox CcbEnToWrite;
        private ComboBox CbBuzzWorkStyle1;
        private ComboBox CbBuzzWorkStyle2;
        private ComboBox CbBuzzWorkStyle3;
        private Button button3;
        private Label label21;
        private PictureBox pictureBox2;
        private GroupBox groupBox2;
        private Label lbRs485Stu;
        private ComboBox CbUpYaliTime;
        private ToolStripMenuItem 版本ToolStripMenuItem;
        private ToolStripMenuItem 打开文档ToolStripMenuItem;
        private Label label22;
        private GroupBox groupBox7;
        private Panel panel3;
        private Label label6;
        private RadioButton RbshowSwitch3;
        private RadioButton RbshowSwitch_3;
        private Panel panel2;
        private Label label23;
        private RadioButton RbshowSwitch2;
        private RadioButton RbshowSwitch_2;
        private Button button9;
        private Panel panel1;
        private Label label25;
        private RadioButton RbshowSwitch1;
        private RadioButton RbshowSwitch_1;
        private RadioButton rbRoll1;
        private RadioButton rbRoll2;
        private TextBox tbNewId;
        private Label label27;
        private ComboBox cbDisDly;
        private Label label28;
        private TextBox tbLedPwm;
        private Label label30;
        private GroupBox groupBox4;
        private Label label32;
        private Label label40;
        private PictureBox pictureBox1;
        private TextBox tbadj3;
        private TextBox tbadj2;
        private Label label39;
        private Label label41;
        private TextBox tbadj1;
        private Label label42;
        private Button button7;
        private Button button4;
        private Button button11;
        private GroupBox groupBox5;
        private ComboBox cbUnit3;
        private Button button12;
        private Label label44;
        private Label label46;
        private ComboBox cbUnit2;
        private ComboBox cbUnit1;
        private Label label45;
        private GroupBox Dp;
        private GroupBox groupBox8;
        private GroupBox groupBox6;
        private Button button6;
        private Button button1;
        private Button button8;
        private Label label34;
        private PictureBox pictureBox3;
        private Label label37;
        private Label label43;
        private Label label47;
        private Label label35;
        private GroupBox groupBox9;
        private Button button13;
        private Button btRecord;
        private System.Windows.Forms.Timer timer3;
        private Label label48;
        private TextBox tbRecordCt;
        private Button button10;

        public Form1()
        {
            // Builds every designer control; it must finish before Form1_Load touches the combo
            // boxes and picture boxes.
            InitializeComponent();
        }

        private Microsoft.Office.Interop.Excel.Worksheet sheet = null;//Excel允许打开多个工作表，默认工作表名为Sheet1、Sheet2、Sheet3...
        /// <summary>
        /// A field initializer, so the Excel Application COM instance is created when Form1 is
        /// constructed, before the constructor body and InitializeComponent run.
        /// </summary>
        Microsoft.Office.Interop.Excel.Application excel = new Microsoft.Office.Interop.Excel.Application();
        Microsoft.Office.Interop.Excel.Worksheet wSheet = null;  //用来声明EXCEL中的工作表
        Microsoft.Office.Interop.Excel.Workbook wBook = null;   //用来声明EXCEL中的工作簿

        TextBox log = new TextBox();

        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Shutdown order: close the port, close the workbooks and quit Excel, release the COM
        /// object, then collect garbage and end the process in the finally block, which runs even
        /// when an Excel step throws.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs outside the try, so an exception here skips the Excel cleanup and the finally
            // block.
            serialPort1.Close();
            try
            {
                excel.Workbooks.Close();//关闭EXCEL
                excel.Quit(); //退出EXCEL
                // Drops this process's COM reference to the Excel application once it has quit. It
                // runs inside the try, so any failure is swallowed by the empty catch.
                Marshal.ReleaseComObject(excel);//释放Excel对象
                // Clearing the field drops the managed reference, so the later collections can
                // reclaim the runtime wrapper.
                excel = null;
                System.Windows.Forms.Application.Exit();
                GC.Collect(GC.GetGeneration(wSheet));
                GC.Collect(GC.GetGeneration(wBook));
                GC.Collect(GC.GetGeneration(excel));
            }
            catch { }
            finally
            {
                GC.Collect();
                // Ends the process with the current exit code, whether the try block succeeded or
                // failed.
                Environment.Exit(Environment.ExitCode);
                base.Dispose();
                this.Close();
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        //窗口加载函数
        {
            // Turns off the check that throws when a control is used from a thread other than the
            // one that created it; the setting is static, so it covers every control in the
            // process.
            Control.CheckForIllegalCrossThreadCalls = false;
            this.timerStatueShowTime.Start();
            try
            {
                // With no ports present, GetPortNames gives an empty array rather than null.
                // AddRange then adds nothing, setting SelectedIndex to 0 throws, and the catch
                // shows the message and returns before the rest of the setup runs.
                String[] psServerPorts = SerialPort.GetPortNames();
                if (psServerPorts == null)
                {
                    MessageBox.Show("Not Found Serial Port", "Error");
                    return;
                }
                comboBoxCom.Items.AddRange(psServerPorts);
                // Selects the first port found, for example COM1 when the list is COM1 and COM3.
                comboBoxCom.SelectedIndex = 0;
            }
            catch
            {
                MessageBox.Show("Not Found Serial Port", "Error");
                return;
            }
            // Reading Handle creates the native window handle if it does not exist yet, so Handle1
            // always holds a real handle after this line.
            Handle1 = this.Handle;
            // These three selections are outside the try, so an empty item list in any of these
            // boxes would throw out of Load.
            comboBoxBaud.SelectedIndex = 0;
            comboBoxParity.SelectedIndex = 0;
            comboBoxStopBits.SelectedIndex = 0;


            // The ellipse is built from pictureboxSerial's client rectangle, and the same Region
            // is given to pictureBox2, so both controls are clipped to that shape in their own
            // coordinates.
            GraphicsPath gp = new GraphicsPath();
            gp.AddEllipse(pictureboxSerial.ClientRectangle);
            Region rg = new Region(gp);
            pictureboxSerial.Region = rg;
            pictureBox2.Region = rg;
            // The Region keeps its own copy of the shape, so the path can be disposed once the
            // Region is built.
            gp.Dispose();
            // With the black background, each clipped box shows as a filled black circle.
            pictureboxSerial.BackColor = Color.Black;
            pictureBox2.BackColor = Color.Black;

            Handle1 = this.Handle;

            // Sets ExcelSaveIndex and TryCnt on psys to zero every time the form loads.
            psys.ExcelSaveIndex = 0;
            psys.TryCnt = 0;
        }
        private void btnStartAD_Click(object sender, EventArgs e)
        {
            // Raises the window only when another window has focus; if this form is already in
            // front, nothing is called.
            if (Handle1 != GetForegroundWindow())   //先判断串口应用程序是否为当前窗口
            {
                SetForegroundWindow(Handle1);   //把本进程设置到最前端
            }
        }
       
    }
}
