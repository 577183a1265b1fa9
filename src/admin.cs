/*
 * Lets a factory user set the model and input types, switch the calibration state, step output
 * points, calibrate input points and write the DP adjustment. Each button handler first copies its
 * values from the controls into the static psys fields and then calls Queue, which sets the
 * command number last and zeroes TimeStep and trsindex2. The Owner must be a Form1 before any
 * button is pressed. A half-second timer, started on Load, shows the model, the calibration state,
 * three ADC readings and the stored value of the chosen point.
 */
using System;
using System.Windows.Forms;

namespace DP
{
    /// <summary>
    /// 管理员 (factory window): starts the factory commands of Form1's serial timer (2 model, 3
    /// calibration state, 6 clear settings, 7 output and 8 input calibration, 13 DP adjust) and
    /// shows what the gauge reports for them. Form1 is its Owner.
    /// </summary>
    public class admin : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label1;
        private TextBox tbModel;
        private ComboBox cbType1;
        private ComboBox cbType2;
        private ComboBox cbType3;
        private Button btModel;
        private Label label2;
        private ComboBox cbCalState;
        private Button btCalState;
        private Button btClearSet;
        private Label label3;
        private ComboBox cbPoint;
        private Label label4;
        private TextBox tbStep;
        private Button btAdd;
        private Button btSub;
        private Button btInput;
        private Label label5;
        private TextBox tbAdjDp;
        private Label label6;
        private TextBox tbAutoRange;
        private Button btDp;
        private Label labelModel;
        private Label labelCalState;
        private Label labelAdc;
        private Label labelPoint;
        private Timer timerShow;

        public admin()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Queues a command for Form1's serial timer, as button6_Click does, while the port is open.
        /// </summary>
        private void Queue(int cmd)
        {
            // With the port closed only a message appears, but the calling handler has already
            // changed psys, so those values stay set.
            if (!((Form1)Owner).serialPort1.IsOpen)
            {
                MessageBox.Show("please open serialport", "error");
                return;
            }
            // The data fields are written before this line in every handler, so they are in place
            // by the time the command number is set.
            psys.trsindex = cmd;
            psys.TimeStep = 0;
            psys.trsindex2 = 0;
        }

        // 输入类型的代码：none 0, 4~20mA 11, 0~10V 12
        private static int TypeCode(ComboBox type)
        {
            // Index 2 (0~10V) gives 12, and each type box starts at index 1, giving 11; an index
            // of -1 (no selection) throws IndexOutOfRangeException.
            return new[] { 0, 11, 12 }[type.SelectedIndex];
        }

        private void admin_Load(object sender, EventArgs e)
        {
            // The boxes start from the values already in psys, so Write DP resends them unchanged
            // unless they are edited.
            tbAdjDp.Text = Convert.ToString(psys.adjdp);
            tbAutoRange.Text = Convert.ToString(psys.dpAutoRange);
            timerShow.Start();
        }

        private void btModel_Click(object sender, EventArgs e)
        {
            // The text is parsed as hex: the default 1231 becomes 0x1231, which is 4657; text that
            // is not hex throws FormatException before anything is queued.
            psys.ProductSetnum = Convert.ToInt32(tbModel.Text, 16);
            psys.inputstyle1 = TypeCode(cbType1);
            psys.inputstyle2 = TypeCode(cbType2);
            psys.inputstyle3 = TypeCode(cbType3);
            Queue(2);
        }

        private void btCalState_Click(object sender, EventArgs e)
        {
            psys.Caldata = cbCalState.SelectedIndex;
            Queue(3);
        }

        private void btClearSet_Click(object sender, EventArgs e)
        {
            Queue(6);
        }

        private void btStep_Click(object sender, EventArgs e)
        {
            // The + and - buttons share this handler, and the sender picks the sign; the step must
            // fit a 16-bit integer or Convert throws.
            psys.ADD_SUB = sender == btAdd ? "+" : "-";
            psys.OutputCalStep = cbPoint.SelectedIndex;
            psys.OutputStep = Convert.ToInt16(tbStep.Text);
            Queue(7);
        }

        // 输入标定：标定点取其通道的 ADC 读数 (A1/V1: ADC1, A2/V2: ADC2, A3/V3: ADC3)
        private void btInput_Click(object sender, EventArgs e)
        {
            // The second character of the point name picks the reading: V2H reads ADC2. The
            // reading is stored, as text, in the psys field named exactly like the point.
            int adc = (int)typeof(psys).GetField("ADC" + cbPoint.Text[1]).GetValue(null);
            typeof(psys).GetField(cbPoint.Text).SetValue(null, Convert.ToString(adc));
            // Input points are numbered from 18: A1L, at index 0, gives 18, and V3H, at index 17,
            // gives 35.
            psys.OutputCalStep = 18 + cbPoint.SelectedIndex;
            Queue(8);
        }

        private void btDp_Click(object sender, EventArgs e)
        {
            psys.adjdp = Convert.ToInt32(tbAdjDp.Text);
            psys.dpAutoRange = Convert.ToInt32(tbAutoRange.Text);
            Queue(13);
        }

        private void timerShow_Tick(object sender, EventArgs e)
        {
            // The format X4 prints four hex digits, so 0x1231 shows as 1231, the same form that is
            // typed into tbModel.
            labelModel.Text = "型号：" + psys.ReadProductno.ToString("X4");
            labelCalState.Text = psys.TrsCalstu;
            labelAdc.Text = "ADC：" + psys.ADC1 + "  " + psys.ADC2 + "  " + psys.ADC3;
            // Looks up the field named by the current point, so the label follows the selection; a
            // field never set shows as empty.
            labelPoint.Text = cbPoint.Text + "：" + typeof(psys).GetField(cbPoint.Text).GetValue(null);
        }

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
            this.label1 = new System.Windows.Forms.Label();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.cbType1 = new System.Windows.Forms.ComboBox();
            this.cbType2 = new System.Windows.Forms.ComboBox();
            this.cbType3 = new System.Windows.Forms.ComboBox();
            this.btModel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCalState = new System.Windows.Forms.ComboBox();
            this.btCalState = new System.Windows.Forms.Button();
            this.btClearSet = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbPoint = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbStep = new System.Windows.Forms.TextBox();
            this.btAdd = new System.Windows.Forms.Button();
            this.btSub = new System.Windows.Forms.Button();
            this.btInput = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tbAdjDp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbAutoRange = new System.Windows.Forms.TextBox();
            this.btDp = new System.Windows.Forms.Button();
            this.labelModel = new System.Windows.Forms.Label();
            this.labelCalState = new System.Windows.Forms.Label();
            this.labelAdc = new System.Windows.Forms.Label();
            this.labelPoint = new System.Windows.Forms.Label();
            this.timerShow = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 20);
            this.label1.Text = "Model (hex)";
            // 
            // tbModel
            // 
            this.tbModel.Location = new System.Drawing.Point(100, 12);
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new System.Drawing.Size(60, 21);
            this.tbModel.Text = "1231";
            // 
            // cbType1
            // 
            this.cbType1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType1.Items.AddRange(new object[] { "none", "4~20mA", "0~10V" });
            this.cbType1.Location = new System.Drawing.Point(170, 12);
            this.cbType1.Name = "cbType1";
            this.cbType1.Size = new System.Drawing.Size(75, 21);
            this.cbType1.SelectedIndex = 1;
            // 
            // cbType2
            // 
            this.cbType2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType2.Items.AddRange(new object[] { "none", "4~20mA", "0~10V" });
            this.cbType2.Location = new System.Drawing.Point(250, 12);
            this.cbType2.Name = "cbType2";
            this.cbType2.Size = new System.Drawing.Size(75, 21);
            this.cbType2.SelectedIndex = 1;
            // 
            // cbType3
            // 
            this.cbType3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbType3.Items.AddRange(new object[] { "none", "4~20mA", "0~10V" });
            this.cbType3.Location = new System.Drawing.Point(330, 12);
            this.cbType3.Name = "cbType3";
            this.cbType3.Size = new System.Drawing.Size(75, 21);
            this.cbType3.SelectedIndex = 1;
            // 
            // btModel
            // 
            this.btModel.Location = new System.Drawing.Point(415, 10);
            this.btModel.Name = "btModel";
            this.btModel.Size = new System.Drawing.Size(110, 25);
            this.btModel.Text = "Change Model";
            this.btModel.Click += new System.EventHandler(this.btModel_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 20);
            this.label2.Text = "Cal State";
            // 
            // cbCalState
            // 
            this.cbCalState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCalState.Items.AddRange(new object[] { "0 output", "1 voltage input", "2 current input" });
            this.cbCalState.Location = new System.Drawing.Point(100, 47);
            this.cbCalState.Name = "cbCalState";
            this.cbCalState.Size = new System.Drawing.Size(145, 21);
            this.cbCalState.SelectedIndex = 0;
            // 
            // btCalState
            // 
            this.btCalState.Location = new System.Drawing.Point(250, 45);
            this.btCalState.Name = "btCalState";
            this.btCalState.Size = new System.Drawing.Size(75, 25);
            this.btCalState.Text = "Switch";
            this.btCalState.Click += new System.EventHandler(this.btCalState_Click);
            // 
            // btClearSet
            // 
            this.btClearSet.Location = new System.Drawing.Point(415, 45);
            this.btClearSet.Name = "btClearSet";
            this.btClearSet.Size = new System.Drawing.Size(110, 25);
            this.btClearSet.Text = "Clear Settings";
            this.btClearSet.Click += new System.EventHandler(this.btClearSet_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 85);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 20);
            this.label3.Text = "Cal Point";
            // 
            // cbPoint
            // 
            this.cbPoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPoint.Items.AddRange(new object[] {
            "A1L", "A1M", "A1H", "V1L", "V1M", "V1H",
            "A2L", "A2M", "A2H", "V2L", "V2M", "V2H",
            "A3L", "A3M", "A3H", "V3L", "V3M", "V3H"});
            this.cbPoint.Location = new System.Drawing.Point(100, 82);
            this.cbPoint.Name = "cbPoint";
            this.cbPoint.Size = new System.Drawing.Size(60, 21);
            this.cbPoint.SelectedIndex = 0;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(170, 85);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(35, 20);
            this.label4.Text = "Step";
            // 
            // tbStep
            // 
            this.tbStep.Location = new System.Drawing.Point(210, 82);
            this.tbStep.Name = "tbStep";
            this.tbStep.Size = new System.Drawing.Size(50, 21);
            this.tbStep.Text = "10";
            // 
            // btAdd
            // 
            this.btAdd.Location = new System.Drawing.Point(265, 80);
            this.btAdd.Name = "btAdd";
            this.btAdd.Size = new System.Drawing.Size(30, 25);
            this.btAdd.Text = "+";
            this.btAdd.Click += new System.EventHandler(this.btStep_Click);
            // 
            // btSub
            // 
            this.btSub.Location = new System.Drawing.Point(295, 80);
            this.btSub.Name = "btSub";
            this.btSub.Size = new System.Drawing.Size(30, 25);
            this.btSub.Text = "-";
            this.btSub.Click += new System.EventHandler(this.btStep_Click);
            // 
            // btInput
            // 
            this.btInput.Location = new System.Drawing.Point(415, 80);
            this.btInput.Name = "btInput";
            this.btInput.Size = new System.Drawing.Size(110, 25);
            this.btInput.Text = "Input Calibrate";
            this.btInput.Click += new System.EventHandler(this.btInput_Click);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 120);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 20);
            this.label5.Text = "DP Adjust";
            // 
            // tbAdjDp
            // 
            this.tbAdjDp.Location = new System.Drawing.Point(100, 117);
            this.tbAdjDp.Name = "tbAdjDp";
            this.tbAdjDp.Size = new System.Drawing.Size(60, 21);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(170, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(75, 20);
            this.label6.Text = "Auto Zero";
            // 
            // tbAutoRange
            // 
            this.tbAutoRange.Location = new System.Drawing.Point(250, 117);
            this.tbAutoRange.Name = "tbAutoRange";
            this.tbAutoRange.Size = new System.Drawing.Size(75, 21);
            // 
            // btDp
            // 
            this.btDp.Location = new System.Drawing.Point(415, 115);
            this.btDp.Name = "btDp";
            this.btDp.Size = new System.Drawing.Size(110, 25);
            this.btDp.Text = "Write DP";
            this.btDp.Click += new System.EventHandler(this.btDp_Click);
            // 
            // labelModel
            // 
            this.labelModel.Location = new System.Drawing.Point(12, 160);
            this.labelModel.Name = "labelModel";
            this.labelModel.Size = new System.Drawing.Size(150, 20);
            // 
            // labelCalState
            // 
            this.labelCalState.Location = new System.Drawing.Point(170, 160);
            this.labelCalState.Name = "labelCalState";
            this.labelCalState.Size = new System.Drawing.Size(200, 20);
            // 
            // labelAdc
            // 
            this.labelAdc.Location = new System.Drawing.Point(12, 185);
            this.labelAdc.Name = "labelAdc";
            this.labelAdc.Size = new System.Drawing.Size(250, 20);
            // 
            // labelPoint
            // 
            this.labelPoint.Location = new System.Drawing.Point(270, 185);
            this.labelPoint.Name = "labelPoint";
            this.labelPoint.Size = new System.Drawing.Size(150, 20);
            // 
            // timerShow
            // 
            this.timerShow.Interval = 500;
            this.timerShow.Tick += new System.EventHandler(this.timerShow_Tick);
            // 
            // admin
            // 
            this.ClientSize = new System.Drawing.Size(540, 215);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbModel);
            this.Controls.Add(this.cbType1);
            this.Controls.Add(this.cbType2);
            this.Controls.Add(this.cbType3);
            this.Controls.Add(this.btModel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbCalState);
            this.Controls.Add(this.btCalState);
            this.Controls.Add(this.btClearSet);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbPoint);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbStep);
            this.Controls.Add(this.btAdd);
            this.Controls.Add(this.btSub);
            this.Controls.Add(this.btInput);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbAdjDp);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbAutoRange);
            this.Controls.Add(this.btDp);
            this.Controls.Add(this.labelModel);
            this.Controls.Add(this.labelCalState);
            this.Controls.Add(this.labelAdc);
            this.Controls.Add(this.labelPoint);
            this.Name = "admin";
            this.Text = "管理员";
            this.Load += new System.EventHandler(this.admin_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
