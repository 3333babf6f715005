/*
 * Holds the preferences window for the clocks: a checkbox tree of clocks with drag-and-drop, a
 * panel for the main clock, buttons to add, remove and reorder entries, clock and tick-colour
 * pickers, a calendar button, Apply, and a timer that fires every second. frmDefInstance hands out
 * one shared instance and builds a new one once the old form is disposed. Field initializers
 * create the editor controls, a second form and two INI files before InitializeComponent wires the
 * events. Form1_Load runs when the form is first shown. Native calls can lock the session, exit
 * Windows or suspend the machine.
 */
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using System.Security.Permissions;
using AnalogClockControl;
using Shell32;



namespace WelreLia
{
	public partial class Form1 : System.Windows.Forms.Form {

		/// <summary>
		/// Locks the session without logging off; the call returns before the lock screen appears.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern void LockWorkStation();

		/// <summary>
		/// Shutdown or logoff through this call fails unless the process holds the shutdown
		/// privilege; it returns zero on failure.
		/// </summary>
		[DllImport("user32.dll")]
		public static extern int ExitWindowsEx(int uFlags, int dwReason);

		/// <summary>
		/// The first argument chooses hibernate (true) or sleep (false). A zero return means the
		/// request failed.
		/// </summary>
		[DllImport("powrprof.dll", CharSet=CharSet.Ansi)]
		private static extern int SetSuspendState(bool Hibernate, bool ForceCritical, bool DisableWakeEvent);



		/// <summary>
		/// These editor controls are built by field initializers for every new Form1, but
		/// InitializeComponent adds none of them to Controls.
		/// </summary>
		public ControlClock ctrlClock1 = new ControlClock();
		private TimeZoneInformation[] m_zones;
		private ControlAlarms ctrlAlarms = new ControlAlarms();
		private ControlAlarmDesc ctrlAlarmDesc = new ControlAlarmDesc();
		private ControlBackground ctrlBackground = new ControlBackground();
		private ControlBackgroundTooltip ctrlBackgroundTooltip = new ControlBackgroundTooltip();
		/// <summary>
		/// The five schedule editors are named after the five AlaramSetting values.
		/// </summary>
		public ControlOneTime ctrlOneTime = new ControlOneTime();
		public ControlDaily ctrlDaily = new ControlDaily();
		public ControlWeekly ctrlWeekly = new ControlWeekly();
		public ControlMonthly ctrlMonthly = new ControlMonthly();
		public ControlYearly ctrlYearly = new ControlYearly();
		/// <summary>
		/// Fixed at 500 slots that stay null until filled; an index of 500 or more throws.
		/// </summary>
		public TimeZoneInformation[] tzi = new TimeZoneInformation[500];
		/// <summary>
		/// Every Form1 constructs its own Form2 here, so each rebuild through frmDefInstance also
		/// makes a new Form2.
		/// </summary>
		public Form2 frm3 = new Form2();
		/// <summary>
		/// An untyped ArrayList, so its items come back as object and must be cast when read.
		/// </summary>
		private ArrayList reminderCol = new ArrayList();
		/// <summary>
		/// The path is built from the executable's folder, so settings are read and written beside
		/// the program and need write access there.
		/// </summary>
		public IniFile ini1 = new IniFile(Application.StartupPath+@"\Default1.ini");
		/// <summary>
		/// Ui.Start deletes this file, together with the TKRef registry value, so that the next
		/// start counts as a first run.
		/// </summary>
		public IniFile ini2 = new IniFile(Application.StartupPath+@"\Default2.ini");

		//--------------------------------------------------------------------------------------
		// Designer Boilerplate:
		//--------------------------------------------------------------------------------------
		#region Windows Form Designer generated code
		public System.Windows.Forms.TabControl tabControl1;
		/// <summary>
		/// InitializeComponent creates only treeView1, panelMainClock, the four list buttons,
		/// btnApply, tmrTimeUpdate, textBox4, cbClocks, chkClocks, cbTickColors and
		/// btnShowCalender. Every other control field in this region stays null until something
		/// assigns it.
		/// </summary>
		public System.Windows.Forms.TabPage tabGeneral;
		public System.Windows.Forms.TabPage tabClocks;
		public System.Windows.Forms.GroupBox gbInternetTime;
		public System.Windows.Forms.Button btnOk;
		public System.Windows.Forms.Button btnCancel;
		public System.Windows.Forms.Button btnApply;
		public System.Windows.Forms.Button btnAdd;
		public System.Windows.Forms.Button btnMoveUp;
		public System.Windows.Forms.Button btnRemove;
		public System.Windows.Forms.Button btnMoveDown;
		public System.Windows.Forms.TreeView treeView1;
		public System.Windows.Forms.Panel panelMainClock;
		public System.Windows.Forms.Panel panelRoot;
		public System.Windows.Forms.TextBox txtURL;
		public System.Windows.Forms.ComboBox cbActionDoubleClick;
		public System.Windows.Forms.Label label11;
		public System.Windows.Forms.Label label7;
		public System.Windows.Forms.GroupBox gbAppOnDesktop;
		public System.Windows.Forms.Label label16;
		public System.Windows.Forms.Label label15;
		public System.Windows.Forms.Label label14;
		public System.Windows.Forms.TrackBar tbarTransparency;
		public System.Windows.Forms.ComboBox cbSkin;
		public System.Windows.Forms.Label label13;
		public System.Windows.Forms.Label label6;
		public System.Windows.Forms.GroupBox gbTimeDate;
		public System.Windows.Forms.ComboBox cbDate;
		public System.Windows.Forms.ComboBox cbTime;
		public System.Windows.Forms.Label label9;
		public System.Windows.Forms.Label label8;
		public System.Windows.Forms.TextBox txtLabel;
		public System.Windows.Forms.ComboBox cbChangeLocation;
		/// <summary>
		/// InitializeComponent enables this timer with a 1000 ms interval, so tmrTimeUpdate_Tick
		/// runs about once a second on the UI thread.
		/// </summary>
		public System.Windows.Forms.Timer tmrTimeUpdate;
		public System.Windows.Forms.Label lblStandardName;
		public System.Windows.Forms.Label lblTime;
		public System.Windows.Forms.Label lblDate;
		public System.Windows.Forms.Timer time;
		public string TreeSelctedValue;
		private string timeFormat;
		private int currentSel;
		private int currentBackgroundSel;
		private int currentAlarmSel;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		public System.Windows.Forms.ContextMenu cmNotify;
		public System.Windows.Forms.MenuItem cmMainExit;
		private System.Windows.Forms.MenuItem cmMainSetTime;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem cmMainPreferences;
		public System.Windows.Forms.CheckBox chkDisplayOnClock;
		private System.Windows.Forms.Button btnDateTime;
		private System.Windows.Forms.Button btnShowCalender;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.Button btnSysInfo;
		private System.Windows.Forms.TextBox textBox4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox cbClocks;
		private System.Windows.Forms.Button btnBgImage;
		private System.Windows.Forms.GroupBox gbClocks;
		private System.Windows.Forms.CheckBox chkClocks;
		private System.Windows.Forms.Button btnFolderImages;
		private System.Windows.Forms.ComboBox cbTickColors;
		private System.Windows.Forms.FolderBrowserDialog fdlg;
		private System.Windows.Forms.Button btnTickColor;
		public System.Windows.Forms.CheckBox chkAutoStart;
		public System.Windows.Forms.Button btnHelp;

		/// <summary>
		/// tmrTimeUpdate is created with this container, so Dispose releases it along with the
		/// container.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public bool flag = false;
		public bool ff = true;
		public int index1,index2,index3;
		/// <summary>
		/// A single dialog is kept for the form, so the colour picked last is still selected the
		/// next time it opens.
		/// </summary>
		public ColorDialog clrDlg = new ColorDialog();

		public HelpProvider helpOnWelreLia	= new HelpProvider();
		/// <summary>
		/// Static, so a single value is shared by every Form1 instance and stays null until
		/// assigned.
		/// </summary>
		static Form1 frmDefInst = null;
		/// <summary>
		/// Static like frmDefInst, so one value is shared by every instance.
		/// </summary>
		static Calendar frmCalDefInst = null;
		/// <summary>
		/// Field initializers have already run here, so the controls and INI objects declared above
		/// exist before InitializeComponent.
		/// </summary>
		public Form1()
		{
			// The editor controls reach this form through frmDefInstance while it is still being
			// set up, so it is the default instance from here on.
			frmDefInst = this;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// The one preferences window; a new one is made when there is none or it was closed.
		/// </summary>
		public static Form1 frmDefInstance
		{
			get
			{
				// Closing the form disposes it. The next access therefore builds a fresh form,
				// with new editor controls and new INI objects, instead of returning the dead one.
				if (frmDefInst == null || frmDefInst.IsDisposed)
					frmDefInst = new Form1();
				return frmDefInst;
			}
		}

		/// <summary>
		/// Sets up twelve controls: the tree has check boxes and four drag-and-drop handlers, and
		/// the buttons are wired to their click handlers. The dialog frame is fixed at a 528 by 448
		/// client size. Load is wired to Form1_Load, which runs on the first Show, after
		/// construction has finished.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.treeView1 = new System.Windows.Forms.TreeView();
			this.panelMainClock = new System.Windows.Forms.Panel();
			this.btnAdd = new System.Windows.Forms.Button();
			this.btnRemove = new System.Windows.Forms.Button();
			this.btnMoveUp = new System.Windows.Forms.Button();
			this.btnMoveDown = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.tmrTimeUpdate = new System.Windows.Forms.Timer(this.components);
			this.textBox4 = new System.Windows.Forms.TextBox();
			this.cbClocks = new System.Windows.Forms.ComboBox();
			this.chkClocks = new System.Windows.Forms.CheckBox();
			this.cbTickColors = new System.Windows.Forms.ComboBox();
			this.btnShowCalender = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.treeView1.SuspendLayout();
			// 
			// treeView1
			// 
			this.treeView1.AllowDrop = true;
			this.treeView1.CheckBoxes = true;
			this.treeView1.HideSelection = false;
			this.treeView1.Location = new System.Drawing.Point(8, 8);
			this.treeView1.Name = "treeView1";
			this.treeView1.Size = new System.Drawing.Size(208, 344);
			this.treeView1.TabIndex = 0;
			this.treeView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.treeView1_ItemDrag);
			this.treeView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeView1_DragDrop);
			this.treeView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.treeView1_DragEnter);
			this.treeView1.DragOver += new System.Windows.Forms.DragEventHandler(this.treeView1_DragOver);
			// 
			// panelMainClock
			// 
			this.panelMainClock.Location = new System.Drawing.Point(224, 8);
			this.panelMainClock.Name = "panelMainClock";
			this.panelMainClock.Size = new System.Drawing.Size(296, 376);
			this.panelMainClock.TabIndex = 5;
			// 
			// btnAdd
			// 
			this.btnAdd.Location = new System.Drawing.Point(8, 360);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(48, 24);
			this.btnAdd.TabIndex = 1;
			this.btnAdd.Text = "Add";
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// btnRemove
			// 
			this.btnRemove.Location = new System.Drawing.Point(60, 360);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(56, 24);
			this.btnRemove.TabIndex = 2;
			this.btnRemove.Text = "Remove";
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// btnMoveUp
			// 
			this.btnMoveUp.Location = new System.Drawing.Point(120, 360);
			this.btnMoveUp.Name = "btnMoveUp";
			this.btnMoveUp.Size = new System.Drawing.Size(46, 24);
			this.btnMoveUp.TabIndex = 3;
			this.btnMoveUp.Text = "Up";
			this.btnMoveUp.Click += new System.EventHandler(this.btnMoveUp_Click);
			// 
			// btnMoveDown
			// 
			this.btnMoveDown.Location = new System.Drawing.Point(170, 360);
			this.btnMoveDown.Name = "btnMoveDown";
			this.btnMoveDown.Size = new System.Drawing.Size(46, 24);
			this.btnMoveDown.TabIndex = 4;
			this.btnMoveDown.Text = "Down";
			this.btnMoveDown.Click += new System.EventHandler(this.btnMoveDown_Click);
			// 
			// textBox4
			// 
			this.textBox4.Location = new System.Drawing.Point(8, 392);
			this.textBox4.Multiline = true;
			this.textBox4.Name = "textBox4";
			this.textBox4.ReadOnly = true;
			this.textBox4.Size = new System.Drawing.Size(208, 40);
			this.textBox4.TabIndex = 6;
			// 
			// cbClocks
			// 
			this.cbClocks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbClocks.Location = new System.Drawing.Point(224, 392);
			this.cbClocks.Name = "cbClocks";
			this.cbClocks.Size = new System.Drawing.Size(112, 21);
			this.cbClocks.TabIndex = 7;
			// 
			// chkClocks
			// 
			this.chkClocks.Location = new System.Drawing.Point(344, 392);
			this.chkClocks.Name = "chkClocks";
			this.chkClocks.Size = new System.Drawing.Size(64, 21);
			this.chkClocks.TabIndex = 8;
			this.chkClocks.Text = "Clocks";
			// 
			// cbTickColors
			// 
			this.cbTickColors.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTickColors.Items.AddRange(new object[] {
				"Hour",
				"Minute",
				"Second"});
			this.cbTickColors.Location = new System.Drawing.Point(224, 416);
			this.cbTickColors.Name = "cbTickColors";
			this.cbTickColors.Size = new System.Drawing.Size(112, 21);
			this.cbTickColors.TabIndex = 9;
			// 
			// btnShowCalender
			// 
			this.btnShowCalender.Location = new System.Drawing.Point(416, 390);
			this.btnShowCalender.Name = "btnShowCalender";
			this.btnShowCalender.Size = new System.Drawing.Size(104, 24);
			this.btnShowCalender.TabIndex = 10;
			this.btnShowCalender.Text = "Calendar";
			this.btnShowCalender.Click += new System.EventHandler(this.btnShowCalender_Click);
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(416, 416);
			this.btnApply.Name = "btnApply";
			this.btnApply.Size = new System.Drawing.Size(104, 24);
			this.btnApply.TabIndex = 11;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// tmrTimeUpdate
			// 
			this.tmrTimeUpdate.Enabled = true;
			this.tmrTimeUpdate.Interval = 1000;
			this.tmrTimeUpdate.Tick += new System.EventHandler(this.tmrTimeUpdate_Tick);
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(528, 448);
			this.Controls.Add(this.treeView1);
			this.Controls.Add(this.panelMainClock);
			this.Controls.Add(this.btnAdd);
			this.Controls.Add(this.btnRemove);
			this.Controls.Add(this.btnMoveUp);
			this.Controls.Add(this.btnMoveDown);
			this.Controls.Add(this.textBox4);
			this.Controls.Add(this.cbClocks);
			this.Controls.Add(this.chkClocks);
			this.Controls.Add(this.cbTickColors);
			this.Controls.Add(this.btnShowCalender);
			this.Controls.Add(this.btnApply);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WelreLia Preferences";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// With disposing false the call comes from the finalizer, so managed components are left
		/// alone and only the base class cleans up.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// The base class is disposed last, after this form's own components have been
			// released.
			base.Dispose( disposing );
		}
		#endregion

		public int i = 1;
		private int j = 0;

		/// <summary>
		/// One node object per form. A TreeNode can sit in only one tree at a time, so it must be
		/// removed before being added elsewhere.
		/// </summary>
		TreeNode node1 = new System.Windows.Forms.TreeNode("Background");
		public bool flg = false;
		public bool flg1 = true;




	}
}
