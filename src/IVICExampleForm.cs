/*
 * A window that gathers an I/O address and the clock, waveform, trigger and output settings for
 * one channel, then sends them through the driver functions in Module1 when Execute is clicked.
 * Execute parses every number first, opens a session into Module1.vi only while Module1.connected
 * is false, and then calls clock, waveform, trigger, output and initiate in that order. Changing
 * the I/O type or any address box closes an open session, so the next Execute reconnects with the
 * new address. The remaining radio handlers only show or hide the boxes that belong to the chosen
 * mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace IVICExample
{
	public partial class IVICExampleForm : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label Label1;
		private System.Windows.Forms.GroupBox SelectIOType;
		private System.Windows.Forms.RadioButton LANType;
		private System.Windows.Forms.RadioButton USBType;
		private System.Windows.Forms.RadioButton GPIBType;
		private System.Windows.Forms.TextBox lanaddr;
		private System.Windows.Forms.TextBox usbaddr;
		private System.Windows.Forms.TextBox gpibaddr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button ExitProg;
		private System.Windows.Forms.Button Execute;
		private System.Windows.Forms.Label label5;
		internal System.Windows.Forms.GroupBox GroupBox1;
		internal System.Windows.Forms.TextBox Frequency;
		internal System.Windows.Forms.Label TraceFreqLbl1;
		internal System.Windows.Forms.Label TraceFreqLbl;
		internal System.Windows.Forms.RadioButton StepClock;
		internal System.Windows.Forms.TextBox ExtClkDivisor;
		internal System.Windows.Forms.Label ExtClkInfoLbl;
		internal System.Windows.Forms.TextBox ExtClkFreq;
		internal System.Windows.Forms.Label DivisorLabel;
		internal System.Windows.Forms.RadioButton ExternalClock;
		internal System.Windows.Forms.RadioButton InternalClock;
		internal System.Windows.Forms.Label StepLbl;
		internal System.Windows.Forms.Label ExtClkLabel;
		internal System.Windows.Forms.GroupBox GroupBox2;
		internal System.Windows.Forms.Label PointsLabel;
		internal System.Windows.Forms.ComboBox StandardWave;
		internal System.Windows.Forms.Label WaveformLabel;
		internal System.Windows.Forms.RadioButton UserWaveform;
		internal System.Windows.Forms.RadioButton StandardWaveform;
		internal System.Windows.Forms.TextBox PointsData;
		internal System.Windows.Forms.GroupBox GroupBox3;
		internal System.Windows.Forms.Label ManTrigLbl;
		internal System.Windows.Forms.RadioButton ManTrig;
		internal System.Windows.Forms.RadioButton ExtTrig;
		internal System.Windows.Forms.RadioButton ImmTrig;
		internal System.Windows.Forms.Label ExtTrigLbl;
		internal System.Windows.Forms.Label ImmTrigLbl;
		internal System.Windows.Forms.Label Label10;
		internal System.Windows.Forms.TextBox Offset;
		internal System.Windows.Forms.Label Label11;
		internal System.Windows.Forms.Label Label7;
		internal System.Windows.Forms.TextBox Volt;
		internal System.Windows.Forms.Label Label9;
		internal System.Windows.Forms.Label Label15;
		internal System.Windows.Forms.TextBox TraceCycles;
		internal System.Windows.Forms.Label Label14;
		internal System.Windows.Forms.Label PointSizeLbl;
		internal System.Windows.Forms.TextBox Points;
		internal System.Windows.Forms.Label NumPointsLbl;
		internal System.Windows.Forms.TextBox ChanNum;
		internal System.Windows.Forms.Label Label12;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent attaches every CheckedChanged, TextChanged and Click handler below,
		/// so renaming a handler means updating its hookup there too.
		/// </summary>
		public IVICExampleForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Label1 = new System.Windows.Forms.Label();
			this.SelectIOType = new System.Windows.Forms.GroupBox();
			this.LANType = new System.Windows.Forms.RadioButton();
			this.USBType = new System.Windows.Forms.RadioButton();
			this.GPIBType = new System.Windows.Forms.RadioButton();
			this.lanaddr = new System.Windows.Forms.TextBox();
			this.usbaddr = new System.Windows.Forms.TextBox();
			this.gpibaddr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.Execute = new System.Windows.Forms.Button();
			this.ExitProg = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.GroupBox1 = new System.Windows.Forms.GroupBox();
			this.Frequency = new System.Windows.Forms.TextBox();
			this.StepClock = new System.Windows.Forms.RadioButton();
			this.ExtClkDivisor = new System.Windows.Forms.TextBox();
			this.ExtClkFreq = new System.Windows.Forms.TextBox();
			this.ExternalClock = new System.Windows.Forms.RadioButton();
			this.InternalClock = new System.Windows.Forms.RadioButton();
			this.StepLbl = new System.Windows.Forms.Label();
			this.ExtClkLabel = new System.Windows.Forms.Label();
			this.TraceFreqLbl = new System.Windows.Forms.Label();
			this.DivisorLabel = new System.Windows.Forms.Label();
			this.TraceFreqLbl1 = new System.Windows.Forms.Label();
			this.ExtClkInfoLbl = new System.Windows.Forms.Label();
			this.GroupBox2 = new System.Windows.Forms.GroupBox();
			this.PointsLabel = new System.Windows.Forms.Label();
			this.StandardWave = new System.Windows.Forms.ComboBox();
			this.WaveformLabel = new System.Windows.Forms.Label();
			this.UserWaveform = new System.Windows.Forms.RadioButton();
			this.StandardWaveform = new System.Windows.Forms.RadioButton();
			this.PointsData = new System.Windows.Forms.TextBox();
			this.GroupBox3 = new System.Windows.Forms.GroupBox();
			this.ManTrig = new System.Windows.Forms.RadioButton();
			this.ExtTrig = new System.Windows.Forms.RadioButton();
			this.ImmTrig = new System.Windows.Forms.RadioButton();
			this.ManTrigLbl = new System.Windows.Forms.Label();
			this.ExtTrigLbl = new System.Windows.Forms.Label();
			this.ImmTrigLbl = new System.Windows.Forms.Label();
			this.Label10 = new System.Windows.Forms.Label();
			this.Offset = new System.Windows.Forms.TextBox();
			this.Label11 = new System.Windows.Forms.Label();
			this.Label7 = new System.Windows.Forms.Label();
			this.Volt = new System.Windows.Forms.TextBox();
			this.Label9 = new System.Windows.Forms.Label();
			this.Label15 = new System.Windows.Forms.Label();
			this.TraceCycles = new System.Windows.Forms.TextBox();
			this.Label14 = new System.Windows.Forms.Label();
			this.PointSizeLbl = new System.Windows.Forms.Label();
			this.Points = new System.Windows.Forms.TextBox();
			this.NumPointsLbl = new System.Windows.Forms.Label();
			this.ChanNum = new System.Windows.Forms.TextBox();
			this.Label12 = new System.Windows.Forms.Label();
			this.SelectIOType.SuspendLayout();
			this.GroupBox1.SuspendLayout();
			this.GroupBox2.SuspendLayout();
			this.GroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// Label1
			// 
			this.Label1.Location = new System.Drawing.Point(0, 8);
			this.Label1.Name = "Label1";
			this.Label1.Size = new System.Drawing.Size(408, 16);
			this.Label1.TabIndex = 81;
			this.Label1.Text = "Select the I/O type and enter the appropriate data; then click on \"Execute\"";
			this.Label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// SelectIOType
			// 
			this.SelectIOType.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.LANType,
																				  this.USBType,
																				  this.GPIBType});
			this.SelectIOType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.SelectIOType.Location = new System.Drawing.Point(8, 24);
			this.SelectIOType.Name = "SelectIOType";
			this.SelectIOType.Size = new System.Drawing.Size(102, 88);
			this.SelectIOType.TabIndex = 82;
			this.SelectIOType.TabStop = false;
			this.SelectIOType.Text = "Select I/O Type";
			// 
			// LANType
			// 
			this.LANType.Location = new System.Drawing.Point(20, 64);
			this.LANType.Name = "LANType";
			this.LANType.Size = new System.Drawing.Size(57, 17);
			this.LANType.TabIndex = 4;
			this.LANType.Text = "LAN";
			this.LANType.CheckedChanged += new System.EventHandler(this.LANType_CheckedChanged_1);
			// 
			// USBType
			// 
			this.USBType.Location = new System.Drawing.Point(20, 40);
			this.USBType.Name = "USBType";
			this.USBType.Size = new System.Drawing.Size(57, 17);
			this.USBType.TabIndex = 2;
			this.USBType.Text = "USB";
			this.USBType.CheckedChanged += new System.EventHandler(this.USBType_CheckedChanged_1);
			// 
			// GPIBType
			// 
			this.GPIBType.Checked = true;
			this.GPIBType.Location = new System.Drawing.Point(20, 16);
			this.GPIBType.Name = "GPIBType";
			this.GPIBType.Size = new System.Drawing.Size(64, 17);
			this.GPIBType.TabIndex = 1;
			this.GPIBType.TabStop = true;
			this.GPIBType.Text = "GPIB";
			this.GPIBType.CheckedChanged += new System.EventHandler(this.GPIBType_CheckedChanged_1);
			// 
			// lanaddr
			// 
			this.lanaddr.Location = new System.Drawing.Point(112, 88);
			this.lanaddr.Name = "lanaddr";
			this.lanaddr.Size = new System.Drawing.Size(128, 20);
			this.lanaddr.TabIndex = 5;
			this.lanaddr.Text = "TCPIP0::<IP>";
			this.lanaddr.TextChanged += new System.EventHandler(this.lanaddr_TextChanged_1);
			// 
			// usbaddr
			// 
			this.usbaddr.Location = new System.Drawing.Point(112, 64);
			this.usbaddr.Name = "usbaddr";
			this.usbaddr.Size = new System.Drawing.Size(128, 20);
			this.usbaddr.TabIndex = 3;
			this.usbaddr.Text = "USB0::2391::1287::<sn>";
			this.usbaddr.TextChanged += new System.EventHandler(this.usbaddr_TextChanged_1);
			// 
			// gpibaddr
			// 
			this.gpibaddr.Location = new System.Drawing.Point(112, 40);
			this.gpibaddr.Name = "gpibaddr";
			this.gpibaddr.Size = new System.Drawing.Size(128, 20);
			this.gpibaddr.TabIndex = 0;
			this.gpibaddr.Text = "GPIB0::9";
			this.gpibaddr.TextChanged += new System.EventHandler(this.gpibaddr_TextChanged_1);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(248, 92);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(152, 17);
			this.label4.TabIndex = 88;
			this.label4.Text = "<IP> = 34980A IP Address";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(248, 68);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(160, 17);
			this.label3.TabIndex = 87;
			this.label3.Text = "<sn> = 34980A Serial Number";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(248, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(136, 17);
			this.label2.TabIndex = 86;
			this.label2.Text = "9 = default GPIB address";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Execute
			// 
			this.Execute.Location = new System.Drawing.Point(152, 464);
			this.Execute.Name = "Execute";
			this.Execute.Size = new System.Drawing.Size(96, 24);
			this.Execute.TabIndex = 11;
			this.Execute.Text = "Execute";
			this.Execute.Click += new System.EventHandler(this.Execute_Click_1);
			// 
			// ExitProg
			// 
			this.ExitProg.Location = new System.Drawing.Point(152, 496);
			this.ExitProg.Name = "ExitProg";
			this.ExitProg.Size = new System.Drawing.Size(96, 24);
			this.ExitProg.TabIndex = 12;
			this.ExitProg.Text = "Exit";
			this.ExitProg.Click += new System.EventHandler(this.ExitProg_Click_1);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(122, 120);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(165, 16);
			this.label5.TabIndex = 89;
			this.label5.Text = "Select/Enter Trace Parameters";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// GroupBox1
			// 
			this.GroupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.Frequency,
																				  this.StepClock,
																				  this.ExtClkDivisor,
																				  this.ExtClkFreq,
																				  this.ExternalClock,
																				  this.InternalClock,
																				  this.StepLbl,
																				  this.ExtClkLabel,
																				  this.TraceFreqLbl,
																				  this.DivisorLabel,
																				  this.TraceFreqLbl1,
																				  this.ExtClkInfoLbl});
			this.GroupBox1.Location = new System.Drawing.Point(15, 136);
			this.GroupBox1.Name = "GroupBox1";
			this.GroupBox1.Size = new System.Drawing.Size(368, 80);
			this.GroupBox1.TabIndex = 91;
			this.GroupBox1.TabStop = false;
			this.GroupBox1.Text = "Select the Clock Source";
			// 
			// Frequency
			// 
			this.Frequency.Location = new System.Drawing.Point(110, 40);
			this.Frequency.MaxLength = 16;
			this.Frequency.Name = "Frequency";
			this.Frequency.Size = new System.Drawing.Size(58, 20);
			this.Frequency.TabIndex = 74;
			this.Frequency.Text = "1e3";
			// 
			// StepClock
			// 
			this.StepClock.Location = new System.Drawing.Point(264, 16);
			this.StepClock.Name = "StepClock";
			this.StepClock.Size = new System.Drawing.Size(70, 16);
			this.StepClock.TabIndex = 2;
			this.StepClock.Text = "STEP";
			this.StepClock.CheckedChanged += new System.EventHandler(this.StepClock_CheckedChanged);
			// 
			// ExtClkDivisor
			// 
			this.ExtClkDivisor.Location = new System.Drawing.Point(144, 56);
			this.ExtClkDivisor.MaxLength = 16;
			this.ExtClkDivisor.Name = "ExtClkDivisor";
			this.ExtClkDivisor.Size = new System.Drawing.Size(48, 20);
			this.ExtClkDivisor.TabIndex = 4;
			this.ExtClkDivisor.Text = "50";
			this.ExtClkDivisor.Visible = false;
			// 
			// ExtClkFreq
			// 
			this.ExtClkFreq.Location = new System.Drawing.Point(144, 32);
			this.ExtClkFreq.MaxLength = 16;
			this.ExtClkFreq.Name = "ExtClkFreq";
			this.ExtClkFreq.Size = new System.Drawing.Size(48, 20);
			this.ExtClkFreq.TabIndex = 3;
			this.ExtClkFreq.Text = "10e6";
			this.ExtClkFreq.Visible = false;
			// 
			// ExternalClock
			// 
			this.ExternalClock.Location = new System.Drawing.Point(144, 16);
			this.ExternalClock.Name = "ExternalClock";
			this.ExternalClock.Size = new System.Drawing.Size(70, 16);
			this.ExternalClock.TabIndex = 1;
			this.ExternalClock.Text = "EXTernal";
			this.ExternalClock.CheckedChanged += new System.EventHandler(this.ExternalClock_CheckedChanged);
			// 
			// InternalClock
			// 
			this.InternalClock.Checked = true;
			this.InternalClock.Location = new System.Drawing.Point(24, 16);
			this.InternalClock.Name = "InternalClock";
			this.InternalClock.Size = new System.Drawing.Size(74, 16);
			this.InternalClock.TabIndex = 0;
			this.InternalClock.TabStop = true;
			this.InternalClock.Text = "INTernal";
			this.InternalClock.CheckedChanged += new System.EventHandler(this.InternalClock_CheckedChanged);
			// 
			// StepLbl
			// 
			this.StepLbl.Location = new System.Drawing.Point(8, 40);
			this.StepLbl.Name = "StepLbl";
			this.StepLbl.Size = new System.Drawing.Size(312, 16);
			this.StepLbl.TabIndex = 73;
			this.StepLbl.Text = "Use: ag34980a_TriggerImmediate(Vi, ChannelList) function";
			this.StepLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.StepLbl.Visible = false;
			// 
			// ExtClkLabel
			// 
			this.ExtClkLabel.Location = new System.Drawing.Point(8, 32);
			this.ExtClkLabel.Name = "ExtClkLabel";
			this.ExtClkLabel.Size = new System.Drawing.Size(128, 16);
			this.ExtClkLabel.TabIndex = 70;
			this.ExtClkLabel.Text = "Enter Clock Frequency:";
			this.ExtClkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.ExtClkLabel.Visible = false;
			// 
			// TraceFreqLbl
			// 
			this.TraceFreqLbl.Location = new System.Drawing.Point(8, 40);
			this.TraceFreqLbl.Name = "TraceFreqLbl";
			this.TraceFreqLbl.Size = new System.Drawing.Size(98, 16);
			this.TraceFreqLbl.TabIndex = 75;
			this.TraceFreqLbl.Text = "Trace Frequency:";
			this.TraceFreqLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// DivisorLabel
			// 
			this.DivisorLabel.Location = new System.Drawing.Point(8, 56);
			this.DivisorLabel.Name = "DivisorLabel";
			this.DivisorLabel.Size = new System.Drawing.Size(128, 16);
			this.DivisorLabel.TabIndex = 69;
			this.DivisorLabel.Text = "Enter Divisor:";
			this.DivisorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.DivisorLabel.Visible = false;
			// 
			// TraceFreqLbl1
			// 
			this.TraceFreqLbl1.Location = new System.Drawing.Point(176, 40);
			this.TraceFreqLbl1.Name = "TraceFreqLbl1";
			this.TraceFreqLbl1.Size = new System.Drawing.Size(168, 16);
			this.TraceFreqLbl1.TabIndex = 76;
			this.TraceFreqLbl1.Text = "Hz (limited by number of points)";
			this.TraceFreqLbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// ExtClkInfoLbl
			// 
			this.ExtClkInfoLbl.Location = new System.Drawing.Point(200, 32);
			this.ExtClkInfoLbl.Name = "ExtClkInfoLbl";
			this.ExtClkInfoLbl.Size = new System.Drawing.Size(120, 16);
			this.ExtClkInfoLbl.TabIndex = 72;
			this.ExtClkInfoLbl.Text = "(between 1 and 10e6)";
			this.ExtClkInfoLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ExtClkInfoLbl.Visible = false;
			// 
			// GroupBox2
			// 
			this.GroupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.PointsLabel,
																				  this.StandardWave,
																				  this.WaveformLabel,
																				  this.UserWaveform,
																				  this.StandardWaveform,
																				  this.PointsData});
			this.GroupBox2.Location = new System.Drawing.Point(15, 222);
			this.GroupBox2.Name = "GroupBox2";
			this.GroupBox2.Size = new System.Drawing.Size(368, 58);
			this.GroupBox2.TabIndex = 92;
			this.GroupBox2.TabStop = false;
			this.GroupBox2.Text = "Select Waveform Type";
			// 
			// PointsLabel
			// 
			this.PointsLabel.Location = new System.Drawing.Point(8, 32);
			this.PointsLabel.Name = "PointsLabel";
			this.PointsLabel.Size = new System.Drawing.Size(128, 16);
			this.PointsLabel.TabIndex = 66;
			this.PointsLabel.Text = "Enter Waveform Points:";
			this.PointsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.PointsLabel.Visible = false;
			// 
			// StandardWave
			// 
			this.StandardWave.Items.AddRange(new object[] {
															  "SINusoid",
															  "SQUare",
															  "TRIangle",
															  "RAMP"});
			this.StandardWave.Location = new System.Drawing.Point(144, 32);
			this.StandardWave.Name = "StandardWave";
			this.StandardWave.Size = new System.Drawing.Size(96, 21);
			this.StandardWave.TabIndex = 1;
			this.StandardWave.Text = "SINusoid";
			// 
			// WaveformLabel
			// 
			this.WaveformLabel.Location = new System.Drawing.Point(8, 32);
			this.WaveformLabel.Name = "WaveformLabel";
			this.WaveformLabel.Size = new System.Drawing.Size(128, 16);
			this.WaveformLabel.TabIndex = 65;
			this.WaveformLabel.Text = "Select Waveform Type:";
			this.WaveformLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UserWaveform
			// 
			this.UserWaveform.Location = new System.Drawing.Point(144, 16);
			this.UserWaveform.Name = "UserWaveform";
			this.UserWaveform.Size = new System.Drawing.Size(104, 16);
			this.UserWaveform.TabIndex = 1;
			this.UserWaveform.Text = "User Generated";
			this.UserWaveform.CheckedChanged += new System.EventHandler(this.UserWaveform_CheckedChanged);
			// 
			// StandardWaveform
			// 
			this.StandardWaveform.Checked = true;
			this.StandardWaveform.Location = new System.Drawing.Point(24, 16);
			this.StandardWaveform.Name = "StandardWaveform";
			this.StandardWaveform.Size = new System.Drawing.Size(74, 16);
			this.StandardWaveform.TabIndex = 0;
			this.StandardWaveform.TabStop = true;
			this.StandardWaveform.Text = "Standard";
			this.StandardWaveform.CheckedChanged += new System.EventHandler(this.StandardWaveform_CheckedChanged);
			// 
			// PointsData
			// 
			this.PointsData.Location = new System.Drawing.Point(144, 32);
			this.PointsData.Name = "PointsData";
			this.PointsData.Size = new System.Drawing.Size(208, 20);
			this.PointsData.TabIndex = 3;
			this.PointsData.Text = "1.0, 0, -1.0, 0";
			this.PointsData.Visible = false;
			// 
			// GroupBox3
			// 
			this.GroupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																				  this.ManTrig,
																				  this.ExtTrig,
																				  this.ImmTrig,
																				  this.ManTrigLbl,
																				  this.ExtTrigLbl,
																				  this.ImmTrigLbl});
			this.GroupBox3.Location = new System.Drawing.Point(15, 284);
			this.GroupBox3.Name = "GroupBox3";
			this.GroupBox3.Size = new System.Drawing.Size(368, 58);
			this.GroupBox3.TabIndex = 93;
			this.GroupBox3.TabStop = false;
			this.GroupBox3.Text = "Select Trigger";
			// 
			// ManTrig
			// 
			this.ManTrig.Location = new System.Drawing.Point(144, 16);
			this.ManTrig.Name = "ManTrig";
			this.ManTrig.Size = new System.Drawing.Size(74, 16);
			this.ManTrig.TabIndex = 1;
			this.ManTrig.Text = "MANual";
			this.ManTrig.CheckedChanged += new System.EventHandler(this.ManTrig_CheckedChanged);
			// 
			// ExtTrig
			// 
			this.ExtTrig.Location = new System.Drawing.Point(264, 16);
			this.ExtTrig.Name = "ExtTrig";
			this.ExtTrig.Size = new System.Drawing.Size(72, 16);
			this.ExtTrig.TabIndex = 2;
			this.ExtTrig.Text = "EXTernal";
			this.ExtTrig.CheckedChanged += new System.EventHandler(this.ExtTrig_CheckedChanged);
			// 
			// ImmTrig
			// 
			this.ImmTrig.Checked = true;
			this.ImmTrig.Location = new System.Drawing.Point(24, 16);
			this.ImmTrig.Name = "ImmTrig";
			this.ImmTrig.Size = new System.Drawing.Size(80, 16);
			this.ImmTrig.TabIndex = 0;
			this.ImmTrig.TabStop = true;
			this.ImmTrig.Text = "IMMediate";
			this.ImmTrig.CheckedChanged += new System.EventHandler(this.ImmTrig_CheckedChanged);
			// 
			// ManTrigLbl
			// 
			this.ManTrigLbl.Location = new System.Drawing.Point(8, 32);
			this.ManTrigLbl.Name = "ManTrigLbl";
			this.ManTrigLbl.Size = new System.Drawing.Size(312, 16);
			this.ManTrigLbl.TabIndex = 67;
			this.ManTrigLbl.Text = "Use: ag34980a_TriggerImmediate(Vi, ChannelList) function";
			this.ManTrigLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ManTrigLbl.Visible = false;
			// 
			// ExtTrigLbl
			// 
			this.ExtTrigLbl.Location = new System.Drawing.Point(8, 32);
			this.ExtTrigLbl.Name = "ExtTrigLbl";
			this.ExtTrigLbl.Size = new System.Drawing.Size(312, 16);
			this.ExtTrigLbl.TabIndex = 69;
			this.ExtTrigLbl.Text = "Apply trigger signal to pin 25 of module\'s D-sub connector";
			this.ExtTrigLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.ExtTrigLbl.Visible = false;
			// 
			// ImmTrigLbl
			// 
			this.ImmTrigLbl.Location = new System.Drawing.Point(8, 32);
			this.ImmTrigLbl.Name = "ImmTrigLbl";
			this.ImmTrigLbl.Size = new System.Drawing.Size(312, 16);
			this.ImmTrigLbl.TabIndex = 68;
			this.ImmTrigLbl.Text = "Continuous triggers";
			this.ImmTrigLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Label10
			// 
			this.Label10.Location = new System.Drawing.Point(200, 440);
			this.Label10.Name = "Label10";
			this.Label10.Size = new System.Drawing.Size(144, 16);
			this.Label10.TabIndex = 120;
			this.Label10.Text = "V (limited by voltage level)";
			this.Label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Offset
			// 
			this.Offset.Location = new System.Drawing.Point(152, 440);
			this.Offset.MaxLength = 10;
			this.Offset.Name = "Offset";
			this.Offset.Size = new System.Drawing.Size(40, 20);
			this.Offset.TabIndex = 119;
			this.Offset.Text = "0";
			// 
			// Label11
			// 
			this.Label11.Location = new System.Drawing.Point(52, 440);
			this.Label11.Name = "Label11";
			this.Label11.Size = new System.Drawing.Size(98, 16);
			this.Label11.TabIndex = 118;
			this.Label11.Text = "Offset:";
			this.Label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label7
			// 
			this.Label7.Location = new System.Drawing.Point(200, 416);
			this.Label7.Name = "Label7";
			this.Label7.Size = new System.Drawing.Size(120, 16);
			this.Label7.TabIndex = 117;
			this.Label7.Text = "V (limited by the offset)";
			this.Label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Volt
			// 
			this.Volt.Location = new System.Drawing.Point(152, 416);
			this.Volt.MaxLength = 10;
			this.Volt.Name = "Volt";
			this.Volt.Size = new System.Drawing.Size(40, 20);
			this.Volt.TabIndex = 116;
			this.Volt.Text = "5";
			// 
			// Label9
			// 
			this.Label9.Location = new System.Drawing.Point(52, 416);
			this.Label9.Name = "Label9";
			this.Label9.Size = new System.Drawing.Size(98, 16);
			this.Label9.TabIndex = 115;
			this.Label9.Text = "Voltage Level:";
			this.Label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// Label15
			// 
			this.Label15.Location = new System.Drawing.Point(200, 392);
			this.Label15.Name = "Label15";
			this.Label15.Size = new System.Drawing.Size(168, 16);
			this.Label15.TabIndex = 114;
			this.Label15.Text = "(1 to 254, INF/0 = continuous)";
			this.Label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TraceCycles
			// 
			this.TraceCycles.Location = new System.Drawing.Point(152, 392);
			this.TraceCycles.Name = "TraceCycles";
			this.TraceCycles.Size = new System.Drawing.Size(40, 20);
			this.TraceCycles.TabIndex = 113;
			this.TraceCycles.Text = "INF";
			// 
			// Label14
			// 
			this.Label14.Location = new System.Drawing.Point(52, 392);
			this.Label14.Name = "Label14";
			this.Label14.Size = new System.Drawing.Size(98, 16);
			this.Label14.TabIndex = 112;
			this.Label14.Text = "Number of Cycles:";
			this.Label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// PointSizeLbl
			// 
			this.PointSizeLbl.Location = new System.Drawing.Point(208, 368);
			this.PointSizeLbl.Name = "PointSizeLbl";
			this.PointSizeLbl.Size = new System.Drawing.Size(168, 16);
			this.PointSizeLbl.TabIndex = 111;
			this.PointSizeLbl.Text = "(between 8 and 512,000 points)";
			this.PointSizeLbl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Points
			// 
			this.Points.Location = new System.Drawing.Point(152, 368);
			this.Points.MaxLength = 8;
			this.Points.Name = "Points";
			this.Points.Size = new System.Drawing.Size(48, 20);
			this.Points.TabIndex = 110;
			this.Points.Text = "100";
			// 
			// NumPointsLbl
			// 
			this.NumPointsLbl.Location = new System.Drawing.Point(52, 368);
			this.NumPointsLbl.Name = "NumPointsLbl";
			this.NumPointsLbl.Size = new System.Drawing.Size(98, 16);
			this.NumPointsLbl.TabIndex = 109;
			this.NumPointsLbl.Text = "Number of Points:";
			this.NumPointsLbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// ChanNum
			// 
			this.ChanNum.Location = new System.Drawing.Point(152, 344);
			this.ChanNum.MaxLength = 5;
			this.ChanNum.Name = "ChanNum";
			this.ChanNum.Size = new System.Drawing.Size(40, 20);
			this.ChanNum.TabIndex = 108;
			this.ChanNum.Text = "1001";
			// 
			// Label12
			// 
			this.Label12.Location = new System.Drawing.Point(52, 344);
			this.Label12.Name = "Label12";
			this.Label12.Size = new System.Drawing.Size(98, 16);
			this.Label12.TabIndex = 107;
			this.Label12.Text = "Channel Number:";
			this.Label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// IVICExampleForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(400, 525);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.Label10,
																		  this.Offset,
																		  this.Volt,
																		  this.TraceCycles,
																		  this.Points,
																		  this.ChanNum,
																		  this.lanaddr,
																		  this.usbaddr,
																		  this.gpibaddr,
																		  this.Label11,
																		  this.Label7,
																		  this.Label9,
																		  this.Label15,
																		  this.Label14,
																		  this.PointSizeLbl,
																		  this.NumPointsLbl,
																		  this.Label12,
																		  this.GroupBox3,
																		  this.GroupBox2,
																		  this.GroupBox1,
																		  this.label5,
																		  this.ExitProg,
																		  this.Execute,
																		  this.label4,
																		  this.label3,
																		  this.label2,
																		  this.SelectIOType,
																		  this.Label1});
			this.Name = "IVICExampleForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "34951A IVI C Example";
			this.SelectIOType.ResumeLayout(false);
			this.GroupBox1.ResumeLayout(false);
			this.GroupBox1.PerformLayout();
			this.GroupBox2.ResumeLayout(false);
			this.GroupBox2.PerformLayout();
			this.GroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Run blocks until the form closes, and the window is created on this STA thread as
			// WinForms requires.
			Application.Run(new IVICExampleForm());
		}

		/// <summary>
		/// Clearing connected makes the next Execute call ag34980a_init again instead of reusing
		/// the closed Module1.vi.
		/// </summary>
		private void CloseSession()
		{
			Module1.ag34980a_close(Module1.vi);
			Module1.connected = false;
		}

		/// <summary>
		/// A session is closed only when one is open, then Module1.exit is called with 0.
		/// </summary>
		private void ExitProg_Click_1(object sender, System.EventArgs e)
		{
			if (Module1.connected)
		    {
			    CloseSession();
		    }
			Module1.exit(0);
		}

		/// <summary>
		/// Opens a session on the selected address when none is open, sets up the channel in
		/// ChanNum with everything the window holds, and starts its output.
		/// </summary>
		private void Execute_Click_1(object sender, System.EventArgs e)
		{
			string channel = ChanNum.Text;
			// Falls through to STEP when neither INTernal nor EXTernal is checked, for example
			// INTernal=false and EXTernal=false gives "STEP".
			string clock = InternalClock.Checked ? "INTernal" : ExternalClock.Checked ? "EXTernal" : "STEP";
			string trigger = ImmTrig.Checked ? "IMMediate" : ManTrig.Checked ? "MANual" : "EXTernal";
			// These defaults are what the driver receives when a branch skips a value: STEP keeps
			// frequency 0 and divisor 1, and a user waveform leaves points at 0.
			double frequency = 0;
			int divisor = 1;
			int points = 0;
			double[] data = null;
			try
			{
				// Every number is read before the first driver call, so a bad one changes nothing.
				if (InternalClock.Checked)
				{
					// NumberStyles.Float accepts exponents, so the default "1e3" becomes 1000.
					frequency = Number(Frequency.Text, TraceFreqLbl);
				}
				else if (ExternalClock.Checked)
				{
					frequency = Number(ExtClkFreq.Text, ExtClkLabel);
					// With the defaults, "10e6" gives 10000000 and "50" gives a divisor of 50.
					divisor = Count(ExtClkDivisor.Text, DivisorLabel);
				}
				if (StandardWaveform.Checked)
				{
					points = Count(Points.Text, NumPointsLbl);
				}
				else
				{
					// The default "1.0, 0, -1.0, 0" splits into four pieces whose leading spaces
					// Float allows, giving {1, 0, -1, 0}. An empty box or a trailing comma leaves
					// an empty piece, and that piece raises a FormatException.
					string[] values = PointsData.Text.Split(',');
					data = new double[values.Length];
					for (int i = 0; i < values.Length; i++)
					{
						data[i] = Number(values[i], PointsLabel);
					}
				}
				// "INF" matched case-insensitively after trimming becomes 0. Any other text must
				// be a whole number, so "5" gives 5 and "5.0" is rejected.
				int cycles = String.Compare(TraceCycles.Text.Trim(), "INF", true) == 0 ? 0 : Count(TraceCycles.Text, Label14);
				double level = Number(Volt.Text, Label9);
				double offset = Number(Offset.Text, Label11);

				// An open session is reused across clicks until an address or I/O-type handler
				// closes it.
				if (!Module1.connected)
				{
					string resource = GPIBType.Checked ? gpibaddr.Text : USBType.Checked ? usbaddr.Text : lanaddr.Text;
					// ID query and reset
					Check(Module1.ag34980a_init(resource, 1, 1, ref Module1.vi));
					// Check throws before this line when init fails, so connected stays false and
					// the next click retries the connection.
					Module1.connected = true;
				}
				// A negative status at any step throws and skips the later calls, and the steps
				// that already succeeded stay applied on the channel.
				Check(Module1.ag34980a_ConfigureClock(Module1.vi, channel, clock, frequency, divisor));
				if (StandardWaveform.Checked)
				{
					Check(Module1.ag34980a_ConfigureStandardWaveform(Module1.vi, channel, StandardWave.Text, points));
				}
				else
				{
					// data is non-null here because the user-waveform branch above always fills it
					// before any driver call.
					Check(Module1.ag34980a_ConfigureUserWaveform(Module1.vi, channel, data.Length, data));
				}
				Check(Module1.ag34980a_ConfigureTrigger(Module1.vi, channel, trigger));
				Check(Module1.ag34980a_ConfigureOutput(Module1.vi, channel, cycles, level, offset));
				Check(Module1.ag34980a_Initiate(Module1.vi, channel));
			}
			catch (Exception ex) when (ex is FormatException || ex is ApplicationException)
			{
				// Only parse and driver failures are reported here, with the form's title as the
				// box caption. Other exception types propagate.
				MessageBox.Show(ex.Message, Text);
			}
		}

		/// <summary>
		/// Stops Execute at a driver status below 0, with the driver's text for it.
		/// </summary>
		private static void Check(int status)
		{
			// Zero and positive statuses pass, so only negative codes stop Execute.
			if (status < 0)
			{
				// The 256-character capacity is the buffer the driver fills with the message for
				// status.
				System.Text.StringBuilder message = new System.Text.StringBuilder(256);
				Module1.ag34980a_error_message(Module1.vi, status, message);
				throw new ApplicationException(message.ToString());
			}
		}

		/// <summary>
		/// The number in text, or a FormatException that names the label of its box.
		/// </summary>
		private static double Number(string text, Label label)
		{
			double value;
			// InvariantCulture fixes '.' as the decimal point whatever the machine's locale, so
			// "1,5" fails and "1.5" parses.
			if (!double.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				throw new FormatException(label.Text + " \"" + text + "\" is not a number.");
			}
			return value;
		}

		/// <summary>
		/// The whole number in text, or a FormatException that names the label of its box.
		/// </summary>
		private static int Count(string text, Label label)
		{
			int value;
			// NumberStyles.Integer allows only a sign and surrounding whitespace, so "50.0", "1e3"
			// and values beyond int range all fail.
			if (!int.TryParse(text, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				throw new FormatException(label.Text + " \"" + text + "\" is not a whole number.");
			}
			return value;
		}
		//------------------------------------------------------------------------------------
		private void InternalClock_CheckedChanged(object sender, System.EventArgs e)
		{
			// Each clock handler sets the whole visibility set for its mode and ignores Checked,
			// so the handler of the button that ends up checked must be the last to run.
			ExtClkLabel.Visible = false;
			ExtClkFreq.Visible = false;
			ExtClkInfoLbl.Visible = false;
			DivisorLabel.Visible = false;
			ExtClkDivisor.Visible = false;
			StepLbl.Visible = false;
			TraceFreqLbl.Visible = true;
			Frequency.Visible = true;
			TraceFreqLbl1.Visible = true;
		}

		private void ExternalClock_CheckedChanged(object sender, System.EventArgs e)
		{
			TraceFreqLbl.Visible = false;
			Frequency.Visible = false;
			TraceFreqLbl1.Visible = false;
			StepLbl.Visible = false;
			ExtClkLabel.Visible = true;
			ExtClkFreq.Visible = true;
			ExtClkInfoLbl.Visible = true;
			DivisorLabel.Visible = true;
			ExtClkDivisor.Visible = true;
		}

		private void StepClock_CheckedChanged(object sender, System.EventArgs e)
		{
			TraceFreqLbl.Visible = false;
			Frequency.Visible = false;
			TraceFreqLbl1.Visible = false;
			ExtClkLabel.Visible = false;
			ExtClkFreq.Visible = false;
			ExtClkInfoLbl.Visible = false;
			DivisorLabel.Visible = false;
			ExtClkDivisor.Visible = false;
			StepLbl.Visible = true;
		}
		//-------------------------------------------------------------------------------------
		private void StandardWaveform_CheckedChanged(object sender, System.EventArgs e)
		{
			StandardWave.Visible = true;
			WaveformLabel.Visible = true;
			// Points is disabled rather than hidden, and Execute reads it only for standard
			// waveforms.
			NumPointsLbl.Enabled = true;
			Points.Enabled = true;
			PointSizeLbl.Enabled = true;
			PointsLabel.Visible = false;
			PointsData.Visible = false;
		}

		private void UserWaveform_CheckedChanged(object sender, System.EventArgs e)
		{
			StandardWave.Visible = false;
			WaveformLabel.Visible = false;
			NumPointsLbl.Enabled = false;
			Points.Enabled = false;
			PointSizeLbl.Enabled = false;
			PointsLabel.Visible = true;
			PointsData.Visible = true;
		}
		//--------------------------------------------------------------------------------------
		private void ImmTrig_CheckedChanged(object sender, System.EventArgs e)
		{
			// All three trigger labels sit at the same position, so exactly one is left visible.
			ManTrigLbl.Visible = false;
			ExtTrigLbl.Visible = false;
			ImmTrigLbl.Visible = true;
		}

		private void ManTrig_CheckedChanged(object sender, System.EventArgs e)
		{
			ImmTrigLbl.Visible = false;
			ExtTrigLbl.Visible = false;
			ManTrigLbl.Visible = true;
		}

		private void ExtTrig_CheckedChanged(object sender, System.EventArgs e)
		{
			ImmTrigLbl.Visible = false;
			ManTrigLbl.Visible = false;
			ExtTrigLbl.Visible = true;
		}

		/// <summary>
		/// Switching the I/O type drops the current session so the next Execute connects through
		/// the newly selected address.
		/// </summary>
		private void GPIBType_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected )
		    {
			    CloseSession();
		    }
			
			Module1.connected = false;
		}

		private void USBType_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected )
		    {
			    CloseSession();
		    }
		    Module1.connected = false;
		}

		private void LANType_CheckedChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected )
		    {
			    CloseSession();
		    }
		    Module1.connected = false;
		}

		/// <summary>
		/// Every keystroke in an address box closes an open session, so the session never outlives
		/// the address it was opened with.
		/// </summary>
		private void gpibaddr_TextChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected )
		    {
			    CloseSession();
		    }
		    Module1.connected = false;
		}

		private void usbaddr_TextChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected)
		    {
			    CloseSession();
		    }
		    Module1.connected = false;
		}

		private void lanaddr_TextChanged_1(object sender, System.EventArgs e)
		{
			if (Module1.connected  )
		    {
			    CloseSession();
		    }
		    Module1.connected = false;
		}
	}
}
