/*
 * Runs a tray-resident alarm clock with five fixed alarm slots, each made of an Active checkbox, a
 * description, a target-time picker, relative day/hour/minute inputs, a countdown label and a
 * snooze button. A one-second WinForms timer drives everything: each tick recomputes every active
 * countdown through getTimeDiffStr, sounds the shared WAV file when an alarm's time passes,
 * flashes the tray icon while minimized, and counts down the hover throttle for the status popup.
 * Alarm settings move between the controls and the WalleyeUtil settings store: loadData reads them
 * during construction, and saveData writes them when the window goes to the tray and when it
 * closes. Minimizing, or closing without an explicit exit, hides the window behind the tray icon
 * instead of quitting. A named mutex checked on Load stops a second instance.
 */
using System;
using System.Drawing;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Media;

using Walleye.Controls;
using System.Runtime.InteropServices;

namespace Walleye.Forms
{
	/// <summary>
	/// Main window and application entry point; the five alarm slots are kept as parallel numbered
	/// fields (control N, AlarmExpiredN) rather than arrays, so any per-alarm change must be
	/// repeated for all five.
	/// </summary>
	public class WalleyeForm : System.Windows.Forms.Form
	{
		private const int SND_SYNC = 0x0000;
		/// <summary>
		/// Win32 PlaySound flag: start playback and return at once, so the UI thread is not blocked
		/// while the WAV plays.
		/// </summary>
		private const int SND_ASYNC = 0x0001;
		/// <summary>
		/// Win32 PlaySound flag: treat pszSound as a file path.
		/// </summary>
		private const int SND_FILENAME = 0x00020000;
		private System.Windows.Forms.GroupBox grpAlarm1;
		private System.Windows.Forms.GroupBox grpAlarm2;
		private System.Windows.Forms.GroupBox grpAlarm3;
		private System.Windows.Forms.GroupBox grpAlarm4;
		private System.Windows.Forms.GroupBox grpAlarm5;
		private System.Windows.Forms.Button cmdSnooze1;
		private System.Windows.Forms.Button cmdSnooze2;
		private System.Windows.Forms.Button cmdSnooze3;
		private System.Windows.Forms.Button cmdSnooze4;
		private System.Windows.Forms.Button cmdSnooze5;
		/// <summary>
		/// Holds the single-instance mutex created in WalleyeForm_Load; the static field keeps the
		/// object referenced for the life of the process.
		/// </summary>
		public static Mutex mutex;
		private System.Windows.Forms.CheckBox chkQuietMode;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Hover throttle length for the tray status popup, in timer ticks of one second; the
		/// designer sets its minimum to 1 and its default to 2.
		/// </summary>
		public HeNumericUpDown numStatusDelay;
		private System.Windows.Forms.CheckBox chkShowStatus;

		/// <summary>
		/// Two overloads of the winmm PlaySound call; startSound and stopSound pass null as the
		/// string second argument, so both use this second overload.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("winmm")]
		public static extern bool PlaySound (string pszSound, int hFile, uint fdwSound);

		[System.Runtime.InteropServices.DllImport("winmm")]
		public static extern bool PlaySound (string pszSound, string hFile, uint fdwSound);

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Ticks every 1000 ms (set in InitializeComponent); its Tick handler is attached in the
		/// constructor.
		/// </summary>
		private System.Windows.Forms.Timer timer;
		private System.Windows.Forms.DateTimePicker dteAbsolute1;
		internal System.Windows.Forms.TextBox txtDesc1;
		internal System.Windows.Forms.CheckBox chkActive1;
		private System.Windows.Forms.Label label1;
		private Walleye.Controls.HeNumericUpDown numDays1;
		private System.Windows.Forms.GroupBox groupBox2;
		private Walleye.Controls.HeNumericUpDown numHours1;
		private System.Windows.Forms.Label label2;
		private Walleye.Controls.HeNumericUpDown numMinutes1;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label lblCountDown1;
		/// <summary>
		/// Shared utility object that supplies the settings dictionary, icons and countdown
		/// colours; it must be created and loaded before loadData runs.
		/// </summary>
		private WalleyeUtil w;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label6;
		/// <summary>
		/// Set once the alarm has sounded, so UpdateTimes does not restart the sound every second;
		/// within this class only toggleStatus(true) clears these flags.
		/// </summary>
		internal bool AlarmExpired1 = false;
		internal bool AlarmExpired2 = false;
		internal bool AlarmExpired3 = false;
		internal bool AlarmExpired4 = false;
		internal bool AlarmExpired5 = false;
		private System.Windows.Forms.Button cmdSetRel1;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button cmdSetRel2;
		private System.Windows.Forms.Label label8;
		private Walleye.Controls.HeNumericUpDown numMinutes2;
		private System.Windows.Forms.Label label9;
		private Walleye.Controls.HeNumericUpDown numHours2;
		private System.Windows.Forms.Label label10;
		private Walleye.Controls.HeNumericUpDown numDays2;
		private System.Windows.Forms.Label label11;
		internal System.Windows.Forms.CheckBox chkActive2;
		internal System.Windows.Forms.TextBox txtDesc2;
		private System.Windows.Forms.DateTimePicker dteAbsolute2;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button cmdSetRel3;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private Walleye.Controls.HeNumericUpDown numHours3;
		private System.Windows.Forms.Label label16;
		private Walleye.Controls.HeNumericUpDown numDays3;
		private System.Windows.Forms.Label label17;
		internal System.Windows.Forms.CheckBox chkActive3;
		internal System.Windows.Forms.TextBox txtDesc3;
		private System.Windows.Forms.DateTimePicker dteAbsolute3;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.Button cmdSetRel4;
		private System.Windows.Forms.Label label20;
		private Walleye.Controls.HeNumericUpDown numMinutes4;
		private System.Windows.Forms.Label label21;
		private Walleye.Controls.HeNumericUpDown numHours4;
		private System.Windows.Forms.Label label22;
		private Walleye.Controls.HeNumericUpDown numDays4;
		private System.Windows.Forms.Label label23;
		internal System.Windows.Forms.CheckBox chkActive4;
		internal System.Windows.Forms.TextBox txtDesc4;
		private System.Windows.Forms.DateTimePicker dteAbsolute4;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.GroupBox groupBox10;
		private System.Windows.Forms.Button cmdSetRel5;
		private System.Windows.Forms.Label label26;
		private Walleye.Controls.HeNumericUpDown numMinutes5;
		private System.Windows.Forms.Label label27;
		private Walleye.Controls.HeNumericUpDown numHours5;
		private System.Windows.Forms.Label label28;
		private Walleye.Controls.HeNumericUpDown numDays5;
		private System.Windows.Forms.Label label29;
		internal System.Windows.Forms.CheckBox chkActive5;
		internal System.Windows.Forms.TextBox txtDesc5;
		private System.Windows.Forms.DateTimePicker dteAbsolute5;
		internal System.Windows.Forms.Label lblCountDown2;
		internal System.Windows.Forms.Label lblCountDown3;
		internal System.Windows.Forms.Label lblCountDown4;
		internal System.Windows.Forms.Label lblCountDown5;
		private Walleye.Controls.HeNumericUpDown numMinutes3;
		private System.Windows.Forms.Button cmdAbout;
		private System.Windows.Forms.Button cmdExit;
		private System.Windows.Forms.NotifyIcon systrayIcon;
		private System.Windows.Forms.ContextMenu systrayContextMenu;
		private System.Windows.Forms.MenuItem miExit;
		private System.Windows.Forms.MenuItem miAbout;
		private System.Windows.Forms.MenuItem miRestore;
		private System.Windows.Forms.MenuItem miStatus;
		private System.Windows.Forms.MenuItem miQuiet;
		private System.Windows.Forms.MenuItem miSep;
		private System.Windows.Forms.ContextMenu snoozeMenu;
		private System.Windows.Forms.MenuItem mi5m;
		private System.Windows.Forms.MenuItem mi15m;
		private System.Windows.Forms.MenuItem mi30m;
		private System.Windows.Forms.MenuItem mi60m;
		private System.Windows.Forms.MenuItem mi2h;
		private System.Windows.Forms.MenuItem mi8h;
		private System.Windows.Forms.MenuItem mi24h;
		private System.Windows.Forms.MenuItem mi7d;
		private System.Windows.Forms.MenuItem mi30d;
		/// <summary>
		/// True from the first expired alarm until the window is next sent to the tray; while true
		/// and minimized, each tick swaps the tray icon.
		/// </summary>
		bool iconAlarmActivated = false;
		bool iconFlashState = false;
		private bool okToClose = false;
		/// <summary>
		/// Hover throttle counter: 0 means a tray hover may open a status window; any other value
		/// is advanced each tick by timer_Tick until it wraps back to 0.
		/// </summary>
		private int systrayMouseDelay = 0;
		/// <summary>
		/// Which alarm slot (1 to 5) the shared snooze menu acts on; 0 until a snooze button is
		/// entered or clicked, and setSnooze ignores 0.
		/// </summary>
		private int activeAlarmArea = 0;

		public WalleyeForm() {
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// settings, menus and tray icon
			this.w = new WalleyeUtil();
			// Preferences must be loaded here, before loadData at the end of the constructor reads
			// w.Settings.
			this.w.LoadPreferences();
			// All menu objects are created before setupIcon and setupSnooze, because those methods
			// add the objects to their menus and configure them.
			this.systrayContextMenu = new System.Windows.Forms.ContextMenu();
			this.miExit = new System.Windows.Forms.MenuItem();
			this.miAbout = new System.Windows.Forms.MenuItem();
			this.miRestore = new System.Windows.Forms.MenuItem();
			this.miStatus = new System.Windows.Forms.MenuItem();
			this.miQuiet = new System.Windows.Forms.MenuItem();
			this.miSep = new System.Windows.Forms.MenuItem();
			this.snoozeMenu = new System.Windows.Forms.ContextMenu();
			this.mi5m = new System.Windows.Forms.MenuItem();
			this.mi15m = new System.Windows.Forms.MenuItem();
			this.mi30m = new System.Windows.Forms.MenuItem();
			this.mi60m = new System.Windows.Forms.MenuItem();
			this.mi2h = new System.Windows.Forms.MenuItem();
			this.mi8h = new System.Windows.Forms.MenuItem();
			this.mi24h = new System.Windows.Forms.MenuItem();
			this.mi7d = new System.Windows.Forms.MenuItem();
			this.mi30d = new System.Windows.Forms.MenuItem();
			// setupIcon assigns a new Container to components, and that container owns the tray
			// icon.
			setupIcon();
			setupSnooze();

			// handlers
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			this.cmdSetRel1.Click += new System.EventHandler(this.cmdSetRel1_Click);
			this.cmdSetRel2.Click += new System.EventHandler(this.cmdSetRel2_Click);
			this.cmdSetRel3.Click += new System.EventHandler(this.cmdSetRel3_Click);
			this.cmdSetRel4.Click += new System.EventHandler(this.cmdSetRel4_Click);
			this.cmdSetRel5.Click += new System.EventHandler(this.cmdSetRel5_Click);
			this.cmdAbout.Click += new System.EventHandler(this.cmdAbout_Click);
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// Only buttons 2 to 5 get their MouseEnter handlers here; setupSnooze attaches
			// cmdSnooze1's MouseEnter itself.
			this.cmdSnooze2.MouseEnter += new System.EventHandler(this.cmdSnooze2_MouseEnter);
			this.cmdSnooze3.MouseEnter += new System.EventHandler(this.cmdSnooze3_MouseEnter);
			this.cmdSnooze4.MouseEnter += new System.EventHandler(this.cmdSnooze4_MouseEnter);
			this.cmdSnooze5.MouseEnter += new System.EventHandler(this.cmdSnooze5_MouseEnter);
			this.Load += new System.EventHandler(this.WalleyeForm_Load);
			this.Resize += new System.EventHandler(this.WalleyeForm_Resize);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.WalleyeForm_Closing);

			// saved alarms
			loadData();
		}

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new WalleyeForm());
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
			this.components = new System.ComponentModel.Container();
			this.timer = new System.Windows.Forms.Timer(components);
			this.dteAbsolute1 = new System.Windows.Forms.DateTimePicker();
			this.txtDesc1 = new System.Windows.Forms.TextBox();
			this.chkActive1 = new System.Windows.Forms.CheckBox();
			this.grpAlarm1 = new System.Windows.Forms.GroupBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblCountDown1 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cmdSetRel1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.numMinutes1 = new Walleye.Controls.HeNumericUpDown();
			this.label4 = new System.Windows.Forms.Label();
			this.numHours1 = new Walleye.Controls.HeNumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.numDays1 = new Walleye.Controls.HeNumericUpDown();
			this.label1 = new System.Windows.Forms.Label();
			this.cmdSnooze1 = new System.Windows.Forms.Button();
			this.grpAlarm2 = new System.Windows.Forms.GroupBox();
			this.cmdSnooze2 = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.lblCountDown2 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.cmdSetRel2 = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.numMinutes2 = new Walleye.Controls.HeNumericUpDown();
			this.label9 = new System.Windows.Forms.Label();
			this.numHours2 = new Walleye.Controls.HeNumericUpDown();
			this.label10 = new System.Windows.Forms.Label();
			this.numDays2 = new Walleye.Controls.HeNumericUpDown();
			this.label11 = new System.Windows.Forms.Label();
			this.chkActive2 = new System.Windows.Forms.CheckBox();
			this.txtDesc2 = new System.Windows.Forms.TextBox();
			this.dteAbsolute2 = new System.Windows.Forms.DateTimePicker();
			this.grpAlarm3 = new System.Windows.Forms.GroupBox();
			this.cmdSnooze3 = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.lblCountDown3 = new System.Windows.Forms.Label();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.cmdSetRel3 = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.numMinutes3 = new Walleye.Controls.HeNumericUpDown();
			this.label15 = new System.Windows.Forms.Label();
			this.numHours3 = new Walleye.Controls.HeNumericUpDown();
			this.label16 = new System.Windows.Forms.Label();
			this.numDays3 = new Walleye.Controls.HeNumericUpDown();
			this.label17 = new System.Windows.Forms.Label();
			this.chkActive3 = new System.Windows.Forms.CheckBox();
			this.txtDesc3 = new System.Windows.Forms.TextBox();
			this.dteAbsolute3 = new System.Windows.Forms.DateTimePicker();
			this.grpAlarm4 = new System.Windows.Forms.GroupBox();
			this.cmdSnooze4 = new System.Windows.Forms.Button();
			this.label18 = new System.Windows.Forms.Label();
			this.lblCountDown4 = new System.Windows.Forms.Label();
			this.groupBox8 = new System.Windows.Forms.GroupBox();
			this.cmdSetRel4 = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.numMinutes4 = new Walleye.Controls.HeNumericUpDown();
			this.label21 = new System.Windows.Forms.Label();
			this.numHours4 = new Walleye.Controls.HeNumericUpDown();
			this.label22 = new System.Windows.Forms.Label();
			this.numDays4 = new Walleye.Controls.HeNumericUpDown();
			this.label23 = new System.Windows.Forms.Label();
			this.chkActive4 = new System.Windows.Forms.CheckBox();
			this.txtDesc4 = new System.Windows.Forms.TextBox();
			this.dteAbsolute4 = new System.Windows.Forms.DateTimePicker();
			this.grpAlarm5 = new System.Windows.Forms.GroupBox();
			this.cmdSnooze5 = new System.Windows.Forms.Button();
			this.label24 = new System.Windows.Forms.Label();
			this.lblCountDown5 = new System.Windows.Forms.Label();
			this.groupBox10 = new System.Windows.Forms.GroupBox();
			this.cmdSetRel5 = new System.Windows.Forms.Button();
			this.label26 = new System.Windows.Forms.Label();
			this.numMinutes5 = new Walleye.Controls.HeNumericUpDown();
			this.label27 = new System.Windows.Forms.Label();
			this.numHours5 = new Walleye.Controls.HeNumericUpDown();
			this.label28 = new System.Windows.Forms.Label();
			this.numDays5 = new Walleye.Controls.HeNumericUpDown();
			this.label29 = new System.Windows.Forms.Label();
			this.chkActive5 = new System.Windows.Forms.CheckBox();
			this.txtDesc5 = new System.Windows.Forms.TextBox();
			this.dteAbsolute5 = new System.Windows.Forms.DateTimePicker();
			this.cmdAbout = new System.Windows.Forms.Button();
			this.cmdExit = new System.Windows.Forms.Button();
			this.chkQuietMode = new System.Windows.Forms.CheckBox();
			this.numStatusDelay = new Walleye.Controls.HeNumericUpDown();
			this.chkShowStatus = new System.Windows.Forms.CheckBox();
			this.label7 = new System.Windows.Forms.Label();
			this.grpAlarm1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays1)).BeginInit();
			this.grpAlarm2.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays2)).BeginInit();
			this.grpAlarm3.SuspendLayout();
			this.groupBox6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays3)).BeginInit();
			this.grpAlarm4.SuspendLayout();
			this.groupBox8.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays4)).BeginInit();
			this.grpAlarm5.SuspendLayout();
			this.groupBox10.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numMinutes5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStatusDelay)).BeginInit();
			this.SuspendLayout();
			// 
			// timer
			// 
			this.timer.Enabled = true;
			this.timer.Interval = 1000;
			// 
			// dteAbsolute1
			// 
			this.dteAbsolute1.CustomFormat = "ddd - MM/dd/yy - HH:mm";
			this.dteAbsolute1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dteAbsolute1.Location = new System.Drawing.Point(8, 72);
			this.dteAbsolute1.Name = "dteAbsolute1";
			this.dteAbsolute1.TabIndex = 2;
			// 
			// txtDesc1
			// 
			this.txtDesc1.Location = new System.Drawing.Point(8, 32);
			this.txtDesc1.Name = "txtDesc1";
			this.txtDesc1.Size = new System.Drawing.Size(440, 20);
			this.txtDesc1.TabIndex = 1;
			this.txtDesc1.Text = "";
			// 
			// chkActive1
			// 
			this.chkActive1.Location = new System.Drawing.Point(368, 8);
			this.chkActive1.Name = "chkActive1";
			this.chkActive1.Size = new System.Drawing.Size(80, 24);
			this.chkActive1.TabIndex = 0;
			this.chkActive1.Text = "Active";
			// 
			// grpAlarm1
			// 
			this.grpAlarm1.Controls.Add(this.label6);
			this.grpAlarm1.Controls.Add(this.lblCountDown1);
			this.grpAlarm1.Controls.Add(this.groupBox2);
			this.grpAlarm1.Controls.Add(this.label1);
			this.grpAlarm1.Controls.Add(this.chkActive1);
			this.grpAlarm1.Controls.Add(this.txtDesc1);
			this.grpAlarm1.Controls.Add(this.dteAbsolute1);
			this.grpAlarm1.Controls.Add(this.cmdSnooze1);
			this.grpAlarm1.Location = new System.Drawing.Point(8, 8);
			this.grpAlarm1.Name = "grpAlarm1";
			this.grpAlarm1.Size = new System.Drawing.Size(456, 152);
			this.grpAlarm1.TabIndex = 0;
			this.grpAlarm1.TabStop = false;
			this.grpAlarm1.Text = "Alarm 1";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(8, 56);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(62, 16);
			this.label6.TabIndex = 16;
			this.label6.Text = "Alarm Time";
			// 
			// lblCountDown1
			// 
			this.lblCountDown1.AutoSize = true;
			this.lblCountDown1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblCountDown1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblCountDown1.Location = new System.Drawing.Point(8, 120);
			this.lblCountDown1.Name = "lblCountDown1";
			this.lblCountDown1.Size = new System.Drawing.Size(0, 19);
			this.lblCountDown1.TabIndex = 15;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.cmdSetRel1);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.numMinutes1);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.numHours1);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.numDays1);
			this.groupBox2.Location = new System.Drawing.Point(216, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(232, 56);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Relative From Now";
			// 
			// cmdSetRel1
			// 
			this.cmdSetRel1.Location = new System.Drawing.Point(176, 16);
			this.cmdSetRel1.Name = "cmdSetRel1";
			this.cmdSetRel1.Size = new System.Drawing.Size(48, 32);
			this.cmdSetRel1.TabIndex = 3;
			this.cmdSetRel1.Text = "Set";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(30, 16);
			this.label3.TabIndex = 17;
			this.label3.Text = "Days";
			// 
			// numMinutes1
			// 
			this.numMinutes1.Location = new System.Drawing.Point(120, 32);
			this.numMinutes1.Name = "numMinutes1";
			this.numMinutes1.Size = new System.Drawing.Size(50, 20);
			this.numMinutes1.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(120, 16);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(44, 16);
			this.label4.TabIndex = 15;
			this.label4.Text = "Minutes";
			// 
			// numHours1
			// 
			this.numHours1.Location = new System.Drawing.Point(64, 32);
			this.numHours1.Name = "numHours1";
			this.numHours1.Size = new System.Drawing.Size(50, 20);
			this.numHours1.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(64, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 16);
			this.label2.TabIndex = 13;
			this.label2.Text = "Hours";
			// 
			// numDays1
			// 
			this.numDays1.Location = new System.Drawing.Point(8, 32);
			this.numDays1.Name = "numDays1";
			this.numDays1.Size = new System.Drawing.Size(50, 20);
			this.numDays1.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(94, 16);
			this.label1.TabIndex = 9;
			this.label1.Text = "Alarm Description";
			// 
			// cmdSnooze1
			// 
			this.cmdSnooze1.Location = new System.Drawing.Point(384, 120);
			this.cmdSnooze1.Name = "cmdSnooze1";
			this.cmdSnooze1.Size = new System.Drawing.Size(64, 24);
			this.cmdSnooze1.TabIndex = 18;
			this.cmdSnooze1.Text = "Snooze";
			// 
			// grpAlarm2
			// 
			this.grpAlarm2.Controls.Add(this.cmdSnooze2);
			this.grpAlarm2.Controls.Add(this.label5);
			this.grpAlarm2.Controls.Add(this.lblCountDown2);
			this.grpAlarm2.Controls.Add(this.groupBox4);
			this.grpAlarm2.Controls.Add(this.label11);
			this.grpAlarm2.Controls.Add(this.chkActive2);
			this.grpAlarm2.Controls.Add(this.txtDesc2);
			this.grpAlarm2.Controls.Add(this.dteAbsolute2);
			this.grpAlarm2.Location = new System.Drawing.Point(472, 8);
			this.grpAlarm2.Name = "grpAlarm2";
			this.grpAlarm2.Size = new System.Drawing.Size(456, 152);
			this.grpAlarm2.TabIndex = 1;
			this.grpAlarm2.TabStop = false;
			this.grpAlarm2.Text = "Alarm 2";
			// 
			// cmdSnooze2
			// 
			this.cmdSnooze2.Location = new System.Drawing.Point(384, 120);
			this.cmdSnooze2.Name = "cmdSnooze2";
			this.cmdSnooze2.Size = new System.Drawing.Size(64, 24);
			this.cmdSnooze2.TabIndex = 19;
			this.cmdSnooze2.Text = "Snooze";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(8, 56);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(62, 16);
			this.label5.TabIndex = 16;
			this.label5.Text = "Alarm Time";
			// 
			// lblCountDown2
			// 
			this.lblCountDown2.AutoSize = true;
			this.lblCountDown2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCountDown2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblCountDown2.Location = new System.Drawing.Point(8, 120);
			this.lblCountDown2.Name = "lblCountDown2";
			this.lblCountDown2.Size = new System.Drawing.Size(0, 19);
			this.lblCountDown2.TabIndex = 15;
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.cmdSetRel2);
			this.groupBox4.Controls.Add(this.label8);
			this.groupBox4.Controls.Add(this.numMinutes2);
			this.groupBox4.Controls.Add(this.label9);
			this.groupBox4.Controls.Add(this.numHours2);
			this.groupBox4.Controls.Add(this.label10);
			this.groupBox4.Controls.Add(this.numDays2);
			this.groupBox4.Location = new System.Drawing.Point(216, 56);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(232, 56);
			this.groupBox4.TabIndex = 4;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Relative From Now";
			// 
			// cmdSetRel2
			// 
			this.cmdSetRel2.Location = new System.Drawing.Point(176, 16);
			this.cmdSetRel2.Name = "cmdSetRel2";
			this.cmdSetRel2.Size = new System.Drawing.Size(48, 32);
			this.cmdSetRel2.TabIndex = 3;
			this.cmdSetRel2.Text = "Set";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(8, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(30, 16);
			this.label8.TabIndex = 17;
			this.label8.Text = "Days";
			// 
			// numMinutes2
			// 
			this.numMinutes2.Location = new System.Drawing.Point(120, 32);
			this.numMinutes2.Name = "numMinutes2";
			this.numMinutes2.Size = new System.Drawing.Size(50, 20);
			this.numMinutes2.TabIndex = 2;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(120, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(44, 16);
			this.label9.TabIndex = 15;
			this.label9.Text = "Minutes";
			// 
			// numHours2
			// 
			this.numHours2.Location = new System.Drawing.Point(64, 32);
			this.numHours2.Name = "numHours2";
			this.numHours2.Size = new System.Drawing.Size(50, 20);
			this.numHours2.TabIndex = 1;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(64, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(34, 16);
			this.label10.TabIndex = 13;
			this.label10.Text = "Hours";
			// 
			// numDays2
			// 
			this.numDays2.Location = new System.Drawing.Point(8, 32);
			this.numDays2.Name = "numDays2";
			this.numDays2.Size = new System.Drawing.Size(50, 20);
			this.numDays2.TabIndex = 0;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(8, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(94, 16);
			this.label11.TabIndex = 9;
			this.label11.Text = "Alarm Description";
			// 
			// chkActive2
			// 
			this.chkActive2.Location = new System.Drawing.Point(368, 8);
			this.chkActive2.Name = "chkActive2";
			this.chkActive2.Size = new System.Drawing.Size(80, 24);
			this.chkActive2.TabIndex = 0;
			this.chkActive2.Text = "Active";
			// 
			// txtDesc2
			// 
			this.txtDesc2.Location = new System.Drawing.Point(8, 32);
			this.txtDesc2.Name = "txtDesc2";
			this.txtDesc2.Size = new System.Drawing.Size(440, 20);
			this.txtDesc2.TabIndex = 1;
			this.txtDesc2.Text = "";
			// 
			// dteAbsolute2
			// 
			this.dteAbsolute2.CustomFormat = "ddd - MM/dd/yy - HH:mm";
			this.dteAbsolute2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dteAbsolute2.Location = new System.Drawing.Point(8, 72);
			this.dteAbsolute2.Name = "dteAbsolute2";
			this.dteAbsolute2.TabIndex = 3;
			// 
			// grpAlarm3
			// 
			this.grpAlarm3.Controls.Add(this.cmdSnooze3);
			this.grpAlarm3.Controls.Add(this.label12);
			this.grpAlarm3.Controls.Add(this.lblCountDown3);
			this.grpAlarm3.Controls.Add(this.groupBox6);
			this.grpAlarm3.Controls.Add(this.label17);
			this.grpAlarm3.Controls.Add(this.chkActive3);
			this.grpAlarm3.Controls.Add(this.txtDesc3);
			this.grpAlarm3.Controls.Add(this.dteAbsolute3);
			this.grpAlarm3.Location = new System.Drawing.Point(8, 160);
			this.grpAlarm3.Name = "grpAlarm3";
			this.grpAlarm3.Size = new System.Drawing.Size(456, 152);
			this.grpAlarm3.TabIndex = 2;
			this.grpAlarm3.TabStop = false;
			this.grpAlarm3.Text = "Alarm 3";
			// 
			// cmdSnooze3
			// 
			this.cmdSnooze3.Location = new System.Drawing.Point(384, 120);
			this.cmdSnooze3.Name = "cmdSnooze3";
			this.cmdSnooze3.Size = new System.Drawing.Size(64, 24);
			this.cmdSnooze3.TabIndex = 19;
			this.cmdSnooze3.Text = "Snooze";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(8, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(62, 16);
			this.label12.TabIndex = 16;
			this.label12.Text = "Alarm Time";
			// 
			// lblCountDown3
			// 
			this.lblCountDown3.AutoSize = true;
			this.lblCountDown3.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCountDown3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblCountDown3.Location = new System.Drawing.Point(8, 120);
			this.lblCountDown3.Name = "lblCountDown3";
			this.lblCountDown3.Size = new System.Drawing.Size(0, 19);
			this.lblCountDown3.TabIndex = 15;
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.cmdSetRel3);
			this.groupBox6.Controls.Add(this.label14);
			this.groupBox6.Controls.Add(this.numMinutes3);
			this.groupBox6.Controls.Add(this.label15);
			this.groupBox6.Controls.Add(this.numHours3);
			this.groupBox6.Controls.Add(this.label16);
			this.groupBox6.Controls.Add(this.numDays3);
			this.groupBox6.Location = new System.Drawing.Point(216, 56);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(232, 56);
			this.groupBox6.TabIndex = 4;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Relative From Now";
			// 
			// cmdSetRel3
			// 
			this.cmdSetRel3.Location = new System.Drawing.Point(176, 16);
			this.cmdSetRel3.Name = "cmdSetRel3";
			this.cmdSetRel3.Size = new System.Drawing.Size(48, 32);
			this.cmdSetRel3.TabIndex = 3;
			this.cmdSetRel3.Text = "Set";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(8, 16);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(30, 16);
			this.label14.TabIndex = 17;
			this.label14.Text = "Days";
			// 
			// numMinutes3
			// 
			this.numMinutes3.Location = new System.Drawing.Point(120, 32);
			this.numMinutes3.Name = "numMinutes3";
			this.numMinutes3.Size = new System.Drawing.Size(50, 20);
			this.numMinutes3.TabIndex = 2;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(120, 16);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(44, 16);
			this.label15.TabIndex = 15;
			this.label15.Text = "Minutes";
			// 
			// numHours3
			// 
			this.numHours3.Location = new System.Drawing.Point(64, 32);
			this.numHours3.Name = "numHours3";
			this.numHours3.Size = new System.Drawing.Size(50, 20);
			this.numHours3.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(64, 16);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(34, 16);
			this.label16.TabIndex = 13;
			this.label16.Text = "Hours";
			// 
			// numDays3
			// 
			this.numDays3.Location = new System.Drawing.Point(8, 32);
			this.numDays3.Name = "numDays3";
			this.numDays3.Size = new System.Drawing.Size(50, 20);
			this.numDays3.TabIndex = 0;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(8, 16);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(94, 16);
			this.label17.TabIndex = 9;
			this.label17.Text = "Alarm Description";
			// 
			// chkActive3
			// 
			this.chkActive3.Location = new System.Drawing.Point(368, 8);
			this.chkActive3.Name = "chkActive3";
			this.chkActive3.Size = new System.Drawing.Size(80, 24);
			this.chkActive3.TabIndex = 0;
			this.chkActive3.Text = "Active";
			// 
			// txtDesc3
			// 
			this.txtDesc3.Location = new System.Drawing.Point(8, 32);
			this.txtDesc3.Name = "txtDesc3";
			this.txtDesc3.Size = new System.Drawing.Size(440, 20);
			this.txtDesc3.TabIndex = 1;
			this.txtDesc3.Text = "";
			// 
			// dteAbsolute3
			// 
			this.dteAbsolute3.CustomFormat = "ddd - MM/dd/yy - HH:mm";
			this.dteAbsolute3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dteAbsolute3.Location = new System.Drawing.Point(8, 72);
			this.dteAbsolute3.Name = "dteAbsolute3";
			this.dteAbsolute3.TabIndex = 3;
			// 
			// grpAlarm4
			// 
			this.grpAlarm4.Controls.Add(this.cmdSnooze4);
			this.grpAlarm4.Controls.Add(this.label18);
			this.grpAlarm4.Controls.Add(this.lblCountDown4);
			this.grpAlarm4.Controls.Add(this.groupBox8);
			this.grpAlarm4.Controls.Add(this.label23);
			this.grpAlarm4.Controls.Add(this.chkActive4);
			this.grpAlarm4.Controls.Add(this.txtDesc4);
			this.grpAlarm4.Controls.Add(this.dteAbsolute4);
			this.grpAlarm4.Location = new System.Drawing.Point(472, 160);
			this.grpAlarm4.Name = "grpAlarm4";
			this.grpAlarm4.Size = new System.Drawing.Size(456, 152);
			this.grpAlarm4.TabIndex = 3;
			this.grpAlarm4.TabStop = false;
			this.grpAlarm4.Text = "Alarm 4";
			// 
			// cmdSnooze4
			// 
			this.cmdSnooze4.Location = new System.Drawing.Point(384, 120);
			this.cmdSnooze4.Name = "cmdSnooze4";
			this.cmdSnooze4.Size = new System.Drawing.Size(64, 24);
			this.cmdSnooze4.TabIndex = 19;
			this.cmdSnooze4.Text = "Snooze";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(8, 56);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(62, 16);
			this.label18.TabIndex = 16;
			this.label18.Text = "Alarm Time";
			// 
			// lblCountDown4
			// 
			this.lblCountDown4.AutoSize = true;
			this.lblCountDown4.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCountDown4.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblCountDown4.Location = new System.Drawing.Point(8, 120);
			this.lblCountDown4.Name = "lblCountDown4";
			this.lblCountDown4.Size = new System.Drawing.Size(0, 19);
			this.lblCountDown4.TabIndex = 15;
			// 
			// groupBox8
			// 
			this.groupBox8.Controls.Add(this.cmdSetRel4);
			this.groupBox8.Controls.Add(this.label20);
			this.groupBox8.Controls.Add(this.numMinutes4);
			this.groupBox8.Controls.Add(this.label21);
			this.groupBox8.Controls.Add(this.numHours4);
			this.groupBox8.Controls.Add(this.label22);
			this.groupBox8.Controls.Add(this.numDays4);
			this.groupBox8.Location = new System.Drawing.Point(216, 56);
			this.groupBox8.Name = "groupBox8";
			this.groupBox8.Size = new System.Drawing.Size(232, 56);
			this.groupBox8.TabIndex = 3;
			this.groupBox8.TabStop = false;
			this.groupBox8.Text = "Relative From Now";
			// 
			// cmdSetRel4
			// 
			this.cmdSetRel4.Location = new System.Drawing.Point(176, 16);
			this.cmdSetRel4.Name = "cmdSetRel4";
			this.cmdSetRel4.Size = new System.Drawing.Size(48, 32);
			this.cmdSetRel4.TabIndex = 3;
			this.cmdSetRel4.Text = "Set";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(8, 16);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(30, 16);
			this.label20.TabIndex = 17;
			this.label20.Text = "Days";
			// 
			// numMinutes4
			// 
			this.numMinutes4.Location = new System.Drawing.Point(120, 32);
			this.numMinutes4.Name = "numMinutes4";
			this.numMinutes4.Size = new System.Drawing.Size(50, 20);
			this.numMinutes4.TabIndex = 2;
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.Location = new System.Drawing.Point(120, 16);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(44, 16);
			this.label21.TabIndex = 15;
			this.label21.Text = "Minutes";
			// 
			// numHours4
			// 
			this.numHours4.Location = new System.Drawing.Point(64, 32);
			this.numHours4.Name = "numHours4";
			this.numHours4.Size = new System.Drawing.Size(50, 20);
			this.numHours4.TabIndex = 1;
			// 
			// label22
			// 
			this.label22.AutoSize = true;
			this.label22.Location = new System.Drawing.Point(64, 16);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(34, 16);
			this.label22.TabIndex = 13;
			this.label22.Text = "Hours";
			// 
			// numDays4
			// 
			this.numDays4.Location = new System.Drawing.Point(8, 32);
			this.numDays4.Name = "numDays4";
			this.numDays4.Size = new System.Drawing.Size(50, 20);
			this.numDays4.TabIndex = 0;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(8, 16);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(94, 16);
			this.label23.TabIndex = 9;
			this.label23.Text = "Alarm Description";
			// 
			// chkActive4
			// 
			this.chkActive4.Location = new System.Drawing.Point(368, 8);
			this.chkActive4.Name = "chkActive4";
			this.chkActive4.Size = new System.Drawing.Size(80, 24);
			this.chkActive4.TabIndex = 0;
			this.chkActive4.Text = "Active";
			// 
			// txtDesc4
			// 
			this.txtDesc4.Location = new System.Drawing.Point(8, 32);
			this.txtDesc4.Name = "txtDesc4";
			this.txtDesc4.Size = new System.Drawing.Size(440, 20);
			this.txtDesc4.TabIndex = 1;
			this.txtDesc4.Text = "";
			// 
			// dteAbsolute4
			// 
			this.dteAbsolute4.CustomFormat = "ddd - MM/dd/yy - HH:mm";
			this.dteAbsolute4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dteAbsolute4.Location = new System.Drawing.Point(8, 72);
			this.dteAbsolute4.Name = "dteAbsolute4";
			this.dteAbsolute4.TabIndex = 2;
			// 
			// grpAlarm5
			// 
			this.grpAlarm5.Controls.Add(this.cmdSnooze5);
			this.grpAlarm5.Controls.Add(this.label24);
			this.grpAlarm5.Controls.Add(this.lblCountDown5);
			this.grpAlarm5.Controls.Add(this.groupBox10);
			this.grpAlarm5.Controls.Add(this.label29);
			this.grpAlarm5.Controls.Add(this.chkActive5);
			this.grpAlarm5.Controls.Add(this.txtDesc5);
			this.grpAlarm5.Controls.Add(this.dteAbsolute5);
			this.grpAlarm5.Location = new System.Drawing.Point(8, 312);
			this.grpAlarm5.Name = "grpAlarm5";
			this.grpAlarm5.Size = new System.Drawing.Size(456, 152);
			this.grpAlarm5.TabIndex = 4;
			this.grpAlarm5.TabStop = false;
			this.grpAlarm5.Text = "Alarm 5";
			// 
			// cmdSnooze5
			// 
			this.cmdSnooze5.Location = new System.Drawing.Point(384, 120);
			this.cmdSnooze5.Name = "cmdSnooze5";
			this.cmdSnooze5.Size = new System.Drawing.Size(64, 24);
			this.cmdSnooze5.TabIndex = 19;
			this.cmdSnooze5.Text = "Snooze";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(8, 56);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(62, 16);
			this.label24.TabIndex = 16;
			this.label24.Text = "Alarm Time";
			// 
			// lblCountDown5
			// 
			this.lblCountDown5.AutoSize = true;
			this.lblCountDown5.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold);
			this.lblCountDown5.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
			this.lblCountDown5.Location = new System.Drawing.Point(8, 120);
			this.lblCountDown5.Name = "lblCountDown5";
			this.lblCountDown5.Size = new System.Drawing.Size(0, 19);
			this.lblCountDown5.TabIndex = 15;
			// 
			// groupBox10
			// 
			this.groupBox10.Controls.Add(this.cmdSetRel5);
			this.groupBox10.Controls.Add(this.label26);
			this.groupBox10.Controls.Add(this.numMinutes5);
			this.groupBox10.Controls.Add(this.label27);
			this.groupBox10.Controls.Add(this.numHours5);
			this.groupBox10.Controls.Add(this.label28);
			this.groupBox10.Controls.Add(this.numDays5);
			this.groupBox10.Location = new System.Drawing.Point(216, 56);
			this.groupBox10.Name = "groupBox10";
			this.groupBox10.Size = new System.Drawing.Size(232, 56);
			this.groupBox10.TabIndex = 3;
			this.groupBox10.TabStop = false;
			this.groupBox10.Text = "Relative From Now";
			// 
			// cmdSetRel5
			// 
			this.cmdSetRel5.Location = new System.Drawing.Point(176, 16);
			this.cmdSetRel5.Name = "cmdSetRel5";
			this.cmdSetRel5.Size = new System.Drawing.Size(48, 32);
			this.cmdSetRel5.TabIndex = 3;
			this.cmdSetRel5.Text = "Set";
			// 
			// label26
			// 
			this.label26.AutoSize = true;
			this.label26.Location = new System.Drawing.Point(8, 16);
			this.label26.Name = "label26";
			this.label26.Size = new System.Drawing.Size(30, 16);
			this.label26.TabIndex = 17;
			this.label26.Text = "Days";
			// 
			// numMinutes5
			// 
			this.numMinutes5.Location = new System.Drawing.Point(120, 32);
			this.numMinutes5.Name = "numMinutes5";
			this.numMinutes5.Size = new System.Drawing.Size(50, 20);
			this.numMinutes5.TabIndex = 2;
			// 
			// label27
			// 
			this.label27.AutoSize = true;
			this.label27.Location = new System.Drawing.Point(120, 16);
			this.label27.Name = "label27";
			this.label27.Size = new System.Drawing.Size(44, 16);
			this.label27.TabIndex = 15;
			this.label27.Text = "Minutes";
			// 
			// numHours5
			// 
			this.numHours5.Location = new System.Drawing.Point(64, 32);
			this.numHours5.Name = "numHours5";
			this.numHours5.Size = new System.Drawing.Size(50, 20);
			this.numHours5.TabIndex = 1;
			// 
			// label28
			// 
			this.label28.AutoSize = true;
			this.label28.Location = new System.Drawing.Point(64, 16);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(34, 16);
			this.label28.TabIndex = 13;
			this.label28.Text = "Hours";
			// 
			// numDays5
			// 
			this.numDays5.Location = new System.Drawing.Point(8, 32);
			this.numDays5.Name = "numDays5";
			this.numDays5.Size = new System.Drawing.Size(50, 20);
			this.numDays5.TabIndex = 0;
			// 
			// label29
			// 
			this.label29.AutoSize = true;
			this.label29.Location = new System.Drawing.Point(8, 16);
			this.label29.Name = "label29";
			this.label29.Size = new System.Drawing.Size(94, 16);
			this.label29.TabIndex = 9;
			this.label29.Text = "Alarm Description";
			// 
			// chkActive5
			// 
			this.chkActive5.Location = new System.Drawing.Point(368, 8);
			this.chkActive5.Name = "chkActive5";
			this.chkActive5.Size = new System.Drawing.Size(80, 24);
			this.chkActive5.TabIndex = 0;
			this.chkActive5.Text = "Active";
			// 
			// txtDesc5
			// 
			this.txtDesc5.Location = new System.Drawing.Point(8, 32);
			this.txtDesc5.Name = "txtDesc5";
			this.txtDesc5.Size = new System.Drawing.Size(440, 20);
			this.txtDesc5.TabIndex = 1;
			this.txtDesc5.Text = "";
			// 
			// dteAbsolute5
			// 
			this.dteAbsolute5.CustomFormat = "ddd - MM/dd/yy - HH:mm";
			this.dteAbsolute5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dteAbsolute5.Location = new System.Drawing.Point(8, 72);
			this.dteAbsolute5.Name = "dteAbsolute5";
			this.dteAbsolute5.TabIndex = 2;
			// 
			// cmdAbout
			// 
			this.cmdAbout.Location = new System.Drawing.Point(696, 424);
			this.cmdAbout.Name = "cmdAbout";
			this.cmdAbout.Size = new System.Drawing.Size(112, 40);
			this.cmdAbout.TabIndex = 19;
			this.cmdAbout.Text = "About";
			// 
			// cmdExit
			// 
			this.cmdExit.Location = new System.Drawing.Point(816, 424);
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.Size = new System.Drawing.Size(112, 40);
			this.cmdExit.TabIndex = 20;
			this.cmdExit.Text = "Exit";
			// 
			// chkQuietMode
			// 
			this.chkQuietMode.Location = new System.Drawing.Point(480, 320);
			this.chkQuietMode.Name = "chkQuietMode";
			this.chkQuietMode.TabIndex = 5;
			this.chkQuietMode.Text = "Quiet Mode";
			// 
			// numStatusDelay
			// 
			this.numStatusDelay.Location = new System.Drawing.Point(480, 360);
			this.numStatusDelay.Minimum = new System.Decimal(new int[] {
																		   1,
																		   0,
																		   0,
																		   0});
			this.numStatusDelay.Name = "numStatusDelay";
			this.numStatusDelay.Size = new System.Drawing.Size(48, 20);
			this.numStatusDelay.TabIndex = 7;
			this.numStatusDelay.Value = new System.Decimal(new int[] {
																		 2,
																		 0,
																		 0,
																		 0});
			// 
			// chkShowStatus
			// 
			this.chkShowStatus.Location = new System.Drawing.Point(584, 320);
			this.chkShowStatus.Name = "chkShowStatus";
			this.chkShowStatus.Size = new System.Drawing.Size(176, 24);
			this.chkShowStatus.TabIndex = 6;
			this.chkShowStatus.Text = "Show Status on MouseOver";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(480, 344);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(112, 16);
			this.label7.TabIndex = 24;
			this.label7.Text = "Status Window Delay";
			// 
			// WalleyeForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(936, 470);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.chkShowStatus);
			this.Controls.Add(this.numStatusDelay);
			this.Controls.Add(this.chkQuietMode);
			this.Controls.Add(this.cmdExit);
			this.Controls.Add(this.cmdAbout);
			this.Controls.Add(this.grpAlarm3);
			this.Controls.Add(this.grpAlarm1);
			this.Controls.Add(this.grpAlarm2);
			this.Controls.Add(this.grpAlarm4);
			this.Controls.Add(this.grpAlarm5);
			this.MaximizeBox = false;
			this.Name = "WalleyeForm";
			this.ShowInTaskbar = false;
			this.Text = "Walleye Alarm Manager";
			this.grpAlarm1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinutes1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays1)).EndInit();
			this.grpAlarm2.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinutes2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays2)).EndInit();
			this.grpAlarm3.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinutes3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays3)).EndInit();
			this.grpAlarm4.ResumeLayout(false);
			this.groupBox8.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinutes4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays4)).EndInit();
			this.grpAlarm5.ResumeLayout(false);
			this.groupBox10.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numMinutes5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numHours5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDays5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStatusDelay)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void setupIcon() {
			// Replaces the designer's container; the NotifyIcon created below is registered in
			// this new one.
			components = new System.ComponentModel.Container();
			setupSystrayContextMenu();

			systrayIcon = new NotifyIcon(components);
			systrayIcon.Icon = w.WalleyeIcon;
			systrayIcon.ContextMenu = systrayContextMenu;
			// The icon starts hidden because the window starts visible; toggleStatus keeps exactly
			// one of the two shown.
			systrayIcon.Visible = false;
			systrayIcon.DoubleClick += new System.EventHandler(this.systrayIcon_DoubleClick);
			systrayIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.systrayIcon_MouseMove);
			systrayIcon.MouseDown += new System.Windows.Forms.MouseEventHandler(this.systrayIcon_MouseDown);
			  
		}
		private void setupSystrayContextMenu() {
			// Items are added in a scrambled order and then moved by the Index assignments below.
			// Setting MenuItem.Index moves the item within its parent menu, so the final order is
			// Open, Alarm Status, Quiet Alarm, About, separator, Exit.
			this.systrayContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
										 this.miExit,
										 this.miSep,
										 this.miAbout,
										 this.miQuiet,
										 this.miStatus,
										 this.miRestore});
			// 
			// miRestore
			// 
			this.miRestore.Index = 0;
			this.miRestore.Text = "&Open";
			this.miRestore.Click += new System.EventHandler(this.miRestore_Click);
			// 
			// miStatus
			// 
			this.miStatus.Index = 1;
			this.miStatus.Text = "Alarm &Status";
			this.miStatus.Click += new System.EventHandler(this.miStatus_Click);
			// 
			// miQuiet
			// 
			this.miQuiet.Index = 2;
			this.miQuiet.Text = "&Quiet Alarm";
			this.miQuiet.Click += new System.EventHandler(this.miQuiet_Click);
			// 
			// miAbout
			// 
			this.miAbout.Index = 3;
			this.miAbout.Text = "&About Walleye";
			this.miAbout.Click += new System.EventHandler(this.miAbout_Click);
			// 
			// miExit
			// 
			this.miExit.Index = 4;

			// A menu item whose text is "-" is drawn as a separator line.
			this.miSep.Text = "-";

			// This second assignment moves Exit past the separator into the last slot; the Index =
			// 4 assignment above has no lasting effect.
			this.miExit.Index = 5;
			this.miExit.Text = "E&xit";
			this.miExit.Click += new System.EventHandler(this.miExit_Click);
		
		}
		/// <summary>
		/// Opens at most one status popup per throttle window: for example, with a delay of 2 the
		/// counter goes 1 at the hover, 2 on the next tick and 3 on the one after, which resets it
		/// to 0 and allows the next popup.
		/// </summary>
		private void systrayIcon_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) {
			if(chkShowStatus.Checked && systrayMouseDelay == 0) {
				systrayMouseDelay = 1;
				showStatus();
			}
		}
		private void systrayIcon_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// A right-click starts the throttle, so moving over the icon while its context menu is
			// open does not also open a status popup until the delay lapses.
			if(e.Button == MouseButtons.Right) {
				systrayMouseDelay = 1;
			}

		}
		/// <summary>
		/// Double-clicking the tray icon brings the main window back and hides the icon.
		/// </summary>
		private void systrayIcon_DoubleClick(Object Sender, EventArgs e) {
			toggleStatus(false);
		}
		private void miStatus_Click(object sender, System.EventArgs e) {
			showStatus();
		}
		private void miQuiet_Click(object sender, System.EventArgs e) {
			stopSound();
		}
		private void miExit_Click(object sender, System.EventArgs e) {
			// Setting okToClose first makes WalleyeForm_Closing let the close go ahead instead of
			// minimizing to the tray.
			okToClose = true;
			this.Close();
		}
		private void miRestore_Click(object sender, System.EventArgs e) {
			toggleStatus(false);
		}
		private void miAbout_Click(object sender, System.EventArgs e) {
			// Opens a new, modeless About window each time; the cmdAbout button does the same.
			About frmAbout = new About(w);
			frmAbout.Visible = true;
		}

		private void WalleyeForm_Load(object sender, System.EventArgs e) {
			bool result;
			// createdNew comes back false when another process in the same session already owns a
			// mutex of this name; the Local\ prefix limits the name to the current session.
			mutex = new Mutex(false,"Local\\DorvalorWalleye",out result);
			if(!result)
			{
				MessageBox.Show("This program is already running.");
				// The close goes through WalleyeForm_Closing, which still calls saveData, so this
				// instance writes back the preferences it loaded.
				okToClose = true;
				this.Close();
			}
		}
		private void WalleyeForm_Resize(object sender, System.EventArgs e) {
			// Showing the window from the tray can raise Resize while it still reads as
			// minimized; while the tray icon shows, that does not send it back.
			if(this.WindowState == FormWindowState.Minimized && !systrayIcon.Visible) {
				// Sending the window to the tray also clears every expired flag, stops any sound
				// and saves the alarms.
				toggleStatus(true);
			}
		}

		private void WalleyeForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// A plain close while the window is showing is turned into a minimize, which Resize
			// then turns into a move to the tray. Only an explicit exit (okToClose) or a close
			// while already minimized reaches the save below.
			if(!okToClose && WindowState != FormWindowState.Minimized) {
				WindowState = FormWindowState.Minimized;
				e.Cancel = true;
				return;
			}
			// The timer is stopped before saving, so no tick changes the alarm state while the
			// values are written.
			timer.Enabled = false;
			saveData();
		}

		private void cmdExit_Click(object sender, System.EventArgs e) {
			okToClose = true;
			this.Close();
		}

		private void cmdAbout_Click(object sender, System.EventArgs e) {
			About frmAbout = new About(w);
			frmAbout.Visible = true;

		}
		/// <summary>
		/// Adds the offsets to the current local time, keeping its seconds; for example 1 day, 2
		/// hours and 30 minutes taken at 10:00:15 gives 12:30:15 the next day. Snooze passes only
		/// minutes.
		/// </summary>
		private DateTime setRelativeTime(double days, double hours, double minutes) {
			DateTime result = DateTime.Now;
			result = result.AddDays(days);
			result = result.AddHours(hours);
			result = result.AddMinutes(minutes);
			return result;
		}

		/// <summary>
		/// Overwrites alarm 1's picker with now plus the spinner values; the Set handlers for
		/// alarms 2 to 5 repeat this for their own controls.
		/// </summary>
		private void cmdSetRel1_Click(object sender, System.EventArgs e) {
			dteAbsolute1.Value = 
				setRelativeTime(
				(double)numDays1.Value, 
				(double)numHours1.Value, 
				(double)numMinutes1.Value);
		}

		private void cmdSetRel2_Click(object sender, System.EventArgs e) {
			dteAbsolute2.Value = 
				setRelativeTime(
				(double)numDays2.Value, 
				(double)numHours2.Value, 
				(double)numMinutes2.Value);
		}

		private void cmdSetRel3_Click(object sender, System.EventArgs e) {
			dteAbsolute3.Value = 
				setRelativeTime(
				(double)numDays3.Value, 
				(double)numHours3.Value, 
				(double)numMinutes3.Value);
		}

		private void cmdSetRel4_Click(object sender, System.EventArgs e) {
			dteAbsolute4.Value = 
				setRelativeTime(
				(double)numDays4.Value, 
				(double)numHours4.Value, 
				(double)numMinutes4.Value);
		}

		private void cmdSetRel5_Click(object sender, System.EventArgs e) {
			dteAbsolute5.Value = 
				setRelativeTime(
				(double)numDays5.Value, 
				(double)numHours5.Value, 
				(double)numMinutes5.Value);
		}

		/// <summary>
		/// Builds the countdown text for time1 relative to time2. Days show only when non-zero, and
		/// hours when days or hours are non-zero; minutes and seconds always show. The sign is put
		/// once at the front because TimeSpan parts are negative for a past time, so each part is
		/// passed through Math.Abs. For example, 1h 5m 3s ahead gives "1h 5m 3s | date | time", and
		/// 90 s past gives "-1m 30s | date | time".
		/// </summary>
		private string getTimeDiffStr(DateTime time1, DateTime time2) {
			TimeSpan time;
			string result = "";
			bool neg;

			// neg is true only when time1 is strictly earlier, so a time even a fraction of a
			// second past gives "-0m 0s". That leading "-" is what UpdateTimes checks to treat the
			// alarm as expired.
			neg = (time1.CompareTo(time2) == -1);

			time = time1.Subtract(time2);
			if(time.Days != 0)
				result += Math.Abs(time.Days) + "d ";
			if(time.Days != 0 || time.Hours != 0)
				result += Math.Abs(time.Hours) + "h ";
			result += Math.Abs(time.Minutes) + "m ";
			result += Math.Abs(time.Seconds) + "s ";
			if(neg)
				result = "-" + result;
			
			// The absolute date and time are added after the countdown in short culture formats.
			result +=  "| " + time1.ToShortDateString() + 
						" | " + time1.ToShortTimeString(); 

			return result;
		}

		/// <summary>
		/// Countdown against the current moment; this is the form UpdateTimes uses.
		/// </summary>
		private string getTimeDiffStr(DateTime time1) {
			return getTimeDiffStr(time1, DateTime.Now);
		}
		
		/// <summary>
		/// Copies every slot and option into w.Settings as strings, with checkboxes written as
		/// "yes" or "no", and then persists them once through SavePreferences.
		/// </summary>
		private void saveData() {
			// Written with the default DateTime.ToString and read back with DateTime.Parse in
			// loadData, so the two formats must stay in step.
			w.Settings["Timer1Time"] = dteAbsolute1.Value.ToString();
			w.Settings["Timer1Text"] = txtDesc1.Text;
			w.Settings["Timer1Active"] = (chkActive1.Checked ? "yes" : "no");

			w.Settings["Timer2Time"] = dteAbsolute2.Value.ToString();
			w.Settings["Timer2Text"] = txtDesc2.Text;
			w.Settings["Timer2Active"] = (chkActive2.Checked ? "yes" : "no");

			w.Settings["Timer3Time"] = dteAbsolute3.Value.ToString();
			w.Settings["Timer3Text"] = txtDesc3.Text;
			w.Settings["Timer3Active"] = (chkActive3.Checked ? "yes" : "no");

			w.Settings["Timer4Time"] = dteAbsolute4.Value.ToString();
			w.Settings["Timer4Text"] = txtDesc4.Text;
			w.Settings["Timer4Active"] = (chkActive4.Checked ? "yes" : "no");

			w.Settings["Timer5Time"] = dteAbsolute5.Value.ToString();
			w.Settings["Timer5Text"] = txtDesc5.Text;
			w.Settings["Timer5Active"] = (chkActive5.Checked ? "yes" : "no");

			w.Settings["StatusWindowDelay"] = numStatusDelay.Value.ToString();
			w.Settings["StatusWindowOnMouseOver"] = (chkShowStatus.Checked ? "yes" : "no");

			w.Settings["QuietMode"] = (chkQuietMode.Checked ? "yes" : "no");

			w.SavePreferences();
		}

		/// <summary>
		/// Reverses saveData key by key. Only the parses are guarded: a time or delay that fails to
		/// parse leaves the control at its current value. The text and flag reads require
		/// LoadPreferences to have put a value under every key.
		/// </summary>
		private void loadData() {


			try {
				dteAbsolute1.Value = DateTime.Parse(w.Settings["Timer1Time"].ToString());
			} catch(Exception e) {
			}
			txtDesc1.Text = w.Settings["Timer1Text"].ToString();
			// Only the exact string "yes" checks the box; any other stored value leaves it
			// unchecked.
			chkActive1.Checked = (w.Settings["Timer1Active"].ToString() == "yes");

			try {
				dteAbsolute2.Value = DateTime.Parse(w.Settings["Timer2Time"].ToString());
			} catch(Exception e) {
			}
			txtDesc2.Text = w.Settings["Timer2Text"].ToString();
			chkActive2.Checked = (w.Settings["Timer2Active"].ToString() == "yes");


			try {
				dteAbsolute3.Value = DateTime.Parse(w.Settings["Timer3Time"].ToString());
			} catch(Exception e) {
			}
			txtDesc3.Text = w.Settings["Timer3Text"].ToString();
			chkActive3.Checked = (w.Settings["Timer3Active"].ToString() == "yes");


			try {
				dteAbsolute4.Value = DateTime.Parse(w.Settings["Timer4Time"].ToString());
			} catch(Exception e) {
			}
			txtDesc4.Text = w.Settings["Timer4Text"].ToString();
			chkActive4.Checked = (w.Settings["Timer4Active"].ToString() == "yes");


			try {
				dteAbsolute5.Value = DateTime.Parse(w.Settings["Timer5Time"].ToString());
			} catch(Exception e) {
			}
			txtDesc5.Text = w.Settings["Timer5Text"].ToString();
			chkActive5.Checked = (w.Settings["Timer5Active"].ToString() == "yes");

			try {
				// A stored value below the spinner's minimum of 1 makes the Value setter throw,
				// and the catch below keeps the default of 2.
				numStatusDelay.Value = int.Parse(w.Settings["StatusWindowDelay"].ToString());
			} catch(Exception e) {
			}
			chkShowStatus.Checked = (w.Settings["StatusWindowOnMouseOver"].ToString() == "yes");

			chkQuietMode.Checked = (w.Settings["QuietMode"].ToString() == "yes");
		}


		private void timer_Tick(object sender, System.EventArgs e) {
			// The flashing runs only while minimized; each tick swaps between the alarm icon and
			// the normal icon.
			if(iconAlarmActivated && this.WindowState == FormWindowState.Minimized) {
				systrayIcon.Icon = (iconFlashState ? w.WalleyeAlarmIcon : w.WalleyeIcon);
				iconFlashState = !iconFlashState;
			}
			// Countdowns are refreshed before the hover counter, once per second.
			UpdateTimes();
			if(systrayMouseDelay > 0)
				systrayMouseDelay ++;
			// The counter wraps to 0 once it reaches delay + 1, which allows the next hover popup.
			if(systrayMouseDelay >= (numStatusDelay.Value + 1)) {
				systrayMouseDelay = 0;
			}
		}

		/// <summary>
		/// For each checked slot: write the countdown, colour it by sign, and on the first tick it
		/// reads negative call soundAlarm once and set that slot's expired flag. Unchecked slots
		/// keep whatever label text they last had.
		/// </summary>
		public void UpdateTimes() {
			string diff;

			if(chkActive1.Checked) {
				diff = getTimeDiffStr(dteAbsolute1.Value);
				lblCountDown1.Text = diff;
				// A leading "-" from getTimeDiffStr means the target time has passed.
				if(diff.Length > 0 && diff.Substring(0, 1) == "-") {
					lblCountDown1.ForeColor = w.NegColor;
					if(!AlarmExpired1) {
						soundAlarm();
						AlarmExpired1 = true;
					}
				}
				else
					lblCountDown1.ForeColor = w.PosColor;
			} 

			if(chkActive2.Checked) {
				diff = getTimeDiffStr(dteAbsolute2.Value);
				lblCountDown2.Text = diff;
				if(diff.Length > 0 && diff.Substring(0, 1) == "-") {
					lblCountDown2.ForeColor = w.NegColor;
					if(!AlarmExpired2) {
						soundAlarm();
						AlarmExpired2 = true;
					}
				}

				else
					lblCountDown2.ForeColor = w.PosColor;
			} 

			if(chkActive3.Checked) {
				diff = getTimeDiffStr(dteAbsolute3.Value);
				lblCountDown3.Text = diff;
				if(diff.Length > 0 && diff.Substring(0, 1) == "-") {
					lblCountDown3.ForeColor = w.NegColor;
					if(!AlarmExpired3) {
						soundAlarm();
						AlarmExpired3 = true;
					}
				}
				else
					lblCountDown3.ForeColor = w.PosColor;
			} 
			if(chkActive4.Checked) {
				diff = getTimeDiffStr(dteAbsolute4.Value);
				lblCountDown4.Text = diff;
				if(diff.Length > 0 && diff.Substring(0, 1) == "-") {
					lblCountDown4.ForeColor = w.NegColor;
					if(!AlarmExpired4) {
						soundAlarm();
						AlarmExpired4 = true;
					}
					
				}
				else
					lblCountDown4.ForeColor = w.PosColor;
			} 

			if(chkActive5.Checked) {
				diff = getTimeDiffStr(dteAbsolute5.Value);
				lblCountDown5.Text = diff;
				if(diff.Length > 0 && diff.Substring(0, 1) == "-") {
					lblCountDown5.ForeColor = w.NegColor;
					if(!AlarmExpired5) {
						soundAlarm();
						AlarmExpired5 = true;
					}
				}
				else
					lblCountDown5.ForeColor = w.PosColor;
			} 
		}

		/// <summary>
		/// All five alarms share this path: it always starts the tray icon flashing, but the WAV
		/// file plays only when Quiet Mode is off.
		/// </summary>
		private void soundAlarm() {
			iconAlarmActivated = true;
			if(!chkQuietMode.Checked) {
				startSound();
			}
		}
		/// <summary>
		/// Plays timesup.wav once, asynchronously, from the process's current directory, which
		/// depends on where the program was started.
		/// </summary>
		private void startSound() {
			PlaySound (Environment.CurrentDirectory + "/timesup.wav", 
				null, SND_ASYNC | SND_FILENAME);

		}
		/// <summary>
		/// Calling PlaySound with a null sound stops any sound this process is playing
		/// asynchronously.
		/// </summary>
		private void stopSound() {
			PlaySound (null, null, SND_ASYNC);

		}

		/// <summary>
		/// One context menu serves all five snooze buttons. Right-clicking a button opens it
		/// through the ContextMenu property, and left-clicking opens it through the Click handlers;
		/// in both cases activeAlarmArea, set on MouseEnter or Click, tells setSnooze which alarm
		/// to move.
		/// </summary>
		private void setupSnooze() {
            this.snoozeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
										this.mi5m, 
										this.mi15m,
										this.mi30m,
										this.mi60m,
										this.mi2h,
										this.mi8h,
										this.mi24h,
										this.mi7d,
										this.mi30d});
			// 
			// mi5m
			// 
			this.mi5m.Index = 0;
			this.mi5m.Text = "5 min";
			this.mi5m.Click += new System.EventHandler(this.mi5m_Click);
			// 
			// mi15m
			// 
			this.mi15m.Index = 1;
			this.mi15m.Text = "15 min";
			this.mi15m.Click += new System.EventHandler(this.mi15m_Click);
			// 
			// mi30m
			// 
			this.mi30m.Index = 2;
			this.mi30m.Text = "30 min";
			this.mi30m.Click += new System.EventHandler(this.mi30m_Click);
			// 
			// mi60m
			// 
			this.mi60m.Index = 3;
			this.mi60m.Text = "60 min";
			this.mi60m.Click += new System.EventHandler(this.mi60m_Click);
			// 
			// mi2h
			// 
			this.mi2h.Index = 4;
			this.mi2h.Text = "2 hrs";
			this.mi2h.Click += new System.EventHandler(this.mi2h_Click);
			// 
			// mi8h
			// 
			this.mi8h.Index = 5;
			this.mi8h.Text = "8 hrs";
			this.mi8h.Click += new System.EventHandler(this.mi8h_Click);
			// 
			// mi24h
			// 
			this.mi24h.Index = 6;
			this.mi24h.Text = "24 hrs";
			this.mi24h.Click += new System.EventHandler(this.mi24h_Click);
			// 
			// mi7d
			// 
			this.mi7d.Index = 7;
			this.mi7d.Text = "7 days";
			this.mi7d.Click += new System.EventHandler(this.mi7d_Click);
			// 
			// mi30d
			// 
			this.mi30d.Index = 8;
			this.mi30d.Text = "30 days";
			this.mi30d.Click += new System.EventHandler(this.mi30d_Click);
			// 
			// cmdSnooze1
			// 
			this.cmdSnooze1.ContextMenu = this.snoozeMenu;
			this.cmdSnooze1.Click += new System.EventHandler(this.cmdSnooze1_Click);
			this.cmdSnooze1.MouseEnter += new System.EventHandler(this.cmdSnooze1_MouseEnter);
			// 
			// cmdSnooze2
			// 
			this.cmdSnooze2.ContextMenu = this.snoozeMenu;
			this.cmdSnooze2.Click += new System.EventHandler(this.cmdSnooze2_Click);
			// 
			// cmdSnooze3
			// 
			this.cmdSnooze3.ContextMenu = this.snoozeMenu;
			this.cmdSnooze3.Click += new System.EventHandler(this.cmdSnooze3_Click);
			// 
			// cmdSnooze4
			// 
			this.cmdSnooze4.ContextMenu = this.snoozeMenu;
			this.cmdSnooze4.Click += new System.EventHandler(this.cmdSnooze4_Click);
			// 
			// cmdSnooze5
			// 
			this.cmdSnooze5.ContextMenu = this.snoozeMenu;
			this.cmdSnooze5.Click += new System.EventHandler(this.cmdSnooze5_Click);
		}
		/// <summary>
		/// Moves the chosen alarm's target time to now plus minutes. It does not clear that alarm's
		/// AlarmExpired flag, so a snoozed alarm that has already sounded stays silent until
		/// toggleStatus(true) resets the flags.
		/// </summary>
		private void setSnooze(double minutes) {
			switch(activeAlarmArea) {
				case 1:
					dteAbsolute1.Value = 
						setRelativeTime(0,0,minutes);
					break;
				case 2:
					dteAbsolute2.Value = 
						setRelativeTime(0,0,minutes);
					break;
				case 3:
					dteAbsolute3.Value = 
						setRelativeTime(0,0,minutes);
					break;
				case 4:
					dteAbsolute4.Value = 
						setRelativeTime(0,0,minutes);
					break;
				case 5:
					dteAbsolute5.Value = 
						setRelativeTime(0,0,minutes);
					break;
			}
		}
		private void mi5m_Click(object sender, System.EventArgs e) {
			setSnooze(5);
		}

		private void mi15m_Click(object sender, System.EventArgs e) {
			setSnooze(15);
		}

		private void mi30m_Click(object sender, System.EventArgs e) {
			setSnooze(30);
		}

		private void mi60m_Click(object sender, System.EventArgs e) {
			setSnooze(60);
		}

		private void mi2h_Click(object sender, System.EventArgs e) {
			setSnooze(120);
		}

		private void mi8h_Click(object sender, System.EventArgs e) {
			setSnooze(480);
		}

		private void mi24h_Click(object sender, System.EventArgs e) {
			setSnooze(1440);
		}

		private void mi7d_Click(object sender, System.EventArgs e) {
			// 10080 minutes is 7 × 24 × 60, seven days.
			setSnooze(10080);
		}

		private void mi30d_Click(object sender, System.EventArgs e) {
			// 43200 minutes, thirty days.
			setSnooze(30 * 24 * 60);
		}

		/// <summary>
		/// A default Point of (0, 0), so the menu opens at the top-left corner of the clicked
		/// button.
		/// </summary>
		Point snoozeMenuPos = new Point();
		private void cmdSnooze1_Click(object sender, System.EventArgs e) {
			// The slot is recorded before the menu opens, because the menu's item handlers read
			// activeAlarmArea.
			this.activeAlarmArea = 1;
			this.cmdSnooze1.ContextMenu.Show(cmdSnooze1, snoozeMenuPos);
		}

		private void cmdSnooze1_MouseEnter(object sender, System.EventArgs e) {
			// Entering the button with the mouse selects its slot, so a right-click opens the
			// shared menu for this alarm.
			this.activeAlarmArea = 1;
		}


		private void cmdSnooze2_Click(object sender, System.EventArgs e) {
			this.activeAlarmArea = 2;
			this.cmdSnooze2.ContextMenu.Show(cmdSnooze2, snoozeMenuPos);
		}

		private void cmdSnooze2_MouseEnter(object sender, System.EventArgs e) {
			this.activeAlarmArea = 2;
		}

		private void cmdSnooze3_Click(object sender, System.EventArgs e) {
			this.activeAlarmArea = 3;
			this.cmdSnooze3.ContextMenu.Show(cmdSnooze3, snoozeMenuPos);
		}

		private void cmdSnooze3_MouseEnter(object sender, System.EventArgs e) {
			this.activeAlarmArea = 3;
		}

		private void cmdSnooze4_Click(object sender, System.EventArgs e) {
			this.activeAlarmArea = 4;
			this.cmdSnooze4.ContextMenu.Show(cmdSnooze4, snoozeMenuPos);
		}

		private void cmdSnooze4_MouseEnter(object sender, System.EventArgs e) {
			this.activeAlarmArea = 4;
		}

		private void cmdSnooze5_Click(object sender, System.EventArgs e) {
			this.activeAlarmArea = 5;
			this.cmdSnooze5.ContextMenu.Show(cmdSnooze5, snoozeMenuPos);
		}
		private void cmdSnooze5_MouseEnter(object sender, System.EventArgs e) {
			this.activeAlarmArea = 5;
		}


		private void toggleStatus(bool showIcon) {
			// The tray icon and the main window are never visible at the same time.
			// The icon changes after the window, so Resize sees the icon while the window shows.
			this.Visible = !showIcon;
			systrayIcon.Visible = showIcon;
			if(!showIcon) {
				// The window state is reset to Normal, so the window is not restored still
				// minimized.
				this.WindowState = FormWindowState.Normal;
				this.Activate();
			}
			else {
				// Going to the tray acknowledges every alarm: the expired flags are cleared, the
				// flashing stops, the icon returns to normal and any sound stops. The alarms are
				// then saved.
				AlarmExpired1 = false;
				AlarmExpired2 = false;
				AlarmExpired3 = false;
				AlarmExpired4 = false;
				AlarmExpired5 = false;
				iconAlarmActivated = false;
				systrayIcon.Icon = w.WalleyeIcon;
				stopSound();
				saveData();
			}
		}
		/// <summary>
		/// Opens a new topmost Status window on each call, passing this form and the utility
		/// object; tray hovers reach here only through the systrayMouseDelay throttle.
		/// </summary>
		private void showStatus() {
			Status frm_Status = new Status(this, w);
			frm_Status.Visible = true;
			frm_Status.TopMost = true;
			frm_Status.Activate();
			frm_Status.BringToFront();
		}
	}
}
