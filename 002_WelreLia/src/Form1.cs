using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Media;
using Microsoft.Win32;
using System.Security.Permissions;
using WindowsApplication4;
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



		public ControlClock ctrlClock1 = new ControlClock();
		private TimeZoneInformation[] m_zones;
		private ControlAlarms ctrlAlarms = new ControlAlarms();
		private ControlAlarmDesc ctrlAlarmDesc = new ControlAlarmDesc();
		private ControlBackground ctrlBackground = new ControlBackground();
		private ControlBackgroundTooltip ctrlBackgroundTooltip = new ControlBackgroundTooltip();
		public ControlOneTime ctrlOneTime = new ControlOneTime();
		public ControlDaily ctrlDaily = new ControlDaily();
		public ControlWeekly ctrlWeekly = new ControlWeekly();
		public ControlMonthly ctrlMonthly = new ControlMonthly();
		public ControlYearly ctrlYearly = new ControlYearly();
		/// <summary>
		/// Fixed at 500 slots that stay null until filled; an index of 500 or more throws.
		/// </summary>
		public TimeZoneInformation[] tzi = new TimeZoneInformation[500];
		public Form3 frm3 = new Form3();
		private ArrayList reMainderCol1 = new ArrayList();
		/// <summary>
		/// The path is built from the executable's folder, so settings are read and written beside
		/// the program and need write access there.
		/// </summary>
		public IniFile ini1 = new IniFile(Application.StartupPath+@"\Default1.ini");
		public IniFile ini2 = new IniFile(Application.StartupPath+@"\Default2.ini");

		//--------------------------------------------------------------------------------------
		// Designer Boilerplate:
		//--------------------------------------------------------------------------------------
		#region Windows Form Designer generated code
		public System.Windows.Forms.TabControl tabControl1;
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
		public System.Windows.Forms.Timer tmrTimeUpdate;
		public System.Windows.Forms.Label lblStandardName;
		public System.Windows.Forms.Label lblTime;
		public System.Windows.Forms.Label lblDate;
		public System.Windows.Forms.Timer time;
		public string TreeSelctedValue;
		private string s2;
		private int currentSel;
		private int currentSel1;
		private int currentSel2;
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

		private System.ComponentModel.IContainer components = null;

		public bool flag = false;
		public bool ff = true;
		public int index1,index2,index3;
		public ColorDialog clrDlg = new ColorDialog();

		public HelpProvider helpOnWelreLia	= new HelpProvider();
		/// <summary>
		/// Static, so a single value is shared by every Form1 instance and stays null until
		/// assigned.
		/// </summary>
		static Form1 frmDefInst = null;
		static Calendar frmCalDefInst = null;
		/// <summary>
		/// Field initializers have already run here, so the controls and INI objects declared above
		/// exist before InitializeComponent.
		/// </summary>
		public Form1()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
