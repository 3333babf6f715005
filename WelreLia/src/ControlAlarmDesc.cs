/*
 * Edits one alarm's settings: a description, a one-time or repeating schedule, an optional
 * reminder interval, and an action picked from cbAction with a box for its path, address or
 * message text. Every edit enables Apply on the main form through Form1.frmDefInstance, and typing
 * a description renames the selected tree node, so that form and a selected node must exist before
 * those handlers run. cbAction decides whether txtAction and btnAction can be used, btnAction
 * fills txtAction from a file dialog, and btnTest carries out the selected action at once. Message
 * tests add string rows to reminderCol, sort them newest first with ItemComparer, and copy them
 * into the list of a single Form2 window kept in frm2.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Runtime.Serialization.Formatters.Binary;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using Org.Mentalis.Utilities;

namespace WelreLia
{
	/// <summary>
	/// Summary description for ControlAlarmDesc.
	/// </summary>
	public class ControlAlarmDesc : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The controls are public, so code outside this class can read and set the alarm's fields
		/// directly.
		/// </summary>
		public System.Windows.Forms.Panel panelAlarm;
		public System.Windows.Forms.Panel panelAlarmSub;
		public System.Windows.Forms.Button btnAction;
		public System.Windows.Forms.TextBox txtAction;
		public System.Windows.Forms.Button btnTest;
		public System.Windows.Forms.ComboBox cbAction;
		public System.Windows.Forms.Label label23;
		public System.Windows.Forms.ComboBox cbReminder;
		public System.Windows.Forms.RadioButton rbtnYearly;
		public System.Windows.Forms.RadioButton rbtnMonthly;
		public System.Windows.Forms.RadioButton rbtnWeekly;
		public System.Windows.Forms.RadioButton rbtnDaily;
		public System.Windows.Forms.RadioButton rbtnOneTime;
		public System.Windows.Forms.TextBox txtAlarm;
		public System.Windows.Forms.Label label22;
		public System.Windows.Forms.Label label50;
		public System.Windows.Forms.ComboBox cbOnetimeCalendar;
		public System.Windows.Forms.Label label49;
		public System.Windows.Forms.ComboBox cbOnetimeTime;
		public System.Windows.Forms.Panel panelOnetime;
		public System.Windows.Forms.CheckBox chkReminder;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// This one window is reused across tests until the user closes it.
		/// </summary>
		Form2 frm2=new Form2();
		/// <summary>
		/// Holds one string[] row per message test. The rows stay after frm2 is closed, until the
		/// next test finds that window disposed and clears them.
		/// </summary>
		private System.Collections.ArrayList reminderCol=new System.Collections.ArrayList();



		/// <summary>
		/// Called only by the Lock Computer branch of btnTest_Click.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "LockWorkStation")]
		public static extern void LockWorkStation();
		[DllImport("user32.dll", EntryPoint = "ExitWindowsEx")]
		public static extern int ExitWindowsEx (int uFlags, int dwReason);
		[DllImport("powrprof.dll", CharSet=CharSet.Ansi)]
		static extern int SetSuspendState (bool Hibernate, bool ForceCritical, bool DisableWakeEvent);


		ControlClock ctrlClock=new ControlClock();


		public ControlAlarmDesc()
		{
			// This call is required by the Windows.Forms designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ) { components.Dispose(); }
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelAlarm = new System.Windows.Forms.Panel();
			this.panelAlarmSub = new System.Windows.Forms.Panel();
			this.btnAction = new System.Windows.Forms.Button();
			this.txtAction = new System.Windows.Forms.TextBox();
			this.btnTest = new System.Windows.Forms.Button();
			this.cbAction = new System.Windows.Forms.ComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.cbReminder = new System.Windows.Forms.ComboBox();
			this.chkReminder = new System.Windows.Forms.CheckBox();
			this.rbtnYearly = new System.Windows.Forms.RadioButton();
			this.rbtnMonthly = new System.Windows.Forms.RadioButton();
			this.rbtnWeekly = new System.Windows.Forms.RadioButton();
			this.rbtnDaily = new System.Windows.Forms.RadioButton();
			this.rbtnOneTime = new System.Windows.Forms.RadioButton();
			this.txtAlarm = new System.Windows.Forms.TextBox();
			this.label22 = new System.Windows.Forms.Label();
			this.label50 = new System.Windows.Forms.Label();
			this.cbOnetimeCalendar = new System.Windows.Forms.ComboBox();
			this.label49 = new System.Windows.Forms.Label();
			this.cbOnetimeTime = new System.Windows.Forms.ComboBox();
			this.panelOnetime = new System.Windows.Forms.Panel();
			this.panelAlarm.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelAlarm
			// 
			this.panelAlarm.Controls.Add(this.panelAlarmSub);
			this.panelAlarm.Controls.Add(this.btnAction);
			this.panelAlarm.Controls.Add(this.txtAction);
			this.panelAlarm.Controls.Add(this.btnTest);
			this.panelAlarm.Controls.Add(this.cbAction);
			this.panelAlarm.Controls.Add(this.label23);
			this.panelAlarm.Controls.Add(this.cbReminder);
			this.panelAlarm.Controls.Add(this.chkReminder);
			this.panelAlarm.Controls.Add(this.rbtnYearly);
			this.panelAlarm.Controls.Add(this.rbtnMonthly);
			this.panelAlarm.Controls.Add(this.rbtnWeekly);
			this.panelAlarm.Controls.Add(this.rbtnDaily);
			this.panelAlarm.Controls.Add(this.rbtnOneTime);
			this.panelAlarm.Controls.Add(this.txtAlarm);
			this.panelAlarm.Controls.Add(this.label22);
			this.panelAlarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelAlarm.Location = new System.Drawing.Point(0, 0);
			this.panelAlarm.Name = "panelAlarm";
			this.panelAlarm.Size = new System.Drawing.Size(296, 376);
			this.panelAlarm.TabIndex = 6;
			// 
			// panelAlarmSub
			// 
			this.panelAlarmSub.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelAlarmSub.Location = new System.Drawing.Point(96, 56);
			this.panelAlarmSub.Name = "panelAlarmSub";
			this.panelAlarmSub.Size = new System.Drawing.Size(194, 168);
			this.panelAlarmSub.TabIndex = 3;
			// 
			// btnAction
			// 
			this.btnAction.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnAction.Location = new System.Drawing.Point(258, 300);
			this.btnAction.Name = "btnAction";
			this.btnAction.Size = new System.Drawing.Size(24, 21);
			this.btnAction.TabIndex = 14;
			this.btnAction.Text = "...";
			this.btnAction.Click += new System.EventHandler(this.btnAction_Click);
			// 
			// txtAction
			// 
			this.txtAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAction.Location = new System.Drawing.Point(14, 300);
			this.txtAction.Name = "txtAction";
			this.txtAction.Size = new System.Drawing.Size(240, 21);
			this.txtAction.TabIndex = 13;
			this.txtAction.Text = "";
			this.txtAction.TextChanged += new System.EventHandler(this.txtAction_TextChanged);
			// 
			// btnTest
			// 
			this.btnTest.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnTest.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btnTest.Location = new System.Drawing.Point(244, 272);
			this.btnTest.Name = "btnTest";
			this.btnTest.Size = new System.Drawing.Size(38, 20);
			this.btnTest.TabIndex = 12;
			this.btnTest.Text = "Test";
			this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
			// 
			// cbAction
			// 
			this.cbAction.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbAction.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbAction.ItemHeight = 13;
			this.cbAction.Items.AddRange(new object[] {
														  "Show message",
														  "Play sound",
														  "Show picture",
														  "Show web page",
														  "Launch application or script",
														  "Open document",
														  "Lock Computer",
														  "Log Off",
														  "Restart",
														  "Hibernate",
														  "Stand By",
														  "Shutdown computer"});
			this.cbAction.Location = new System.Drawing.Point(56, 272);
			this.cbAction.Name = "cbAction";
			this.cbAction.Size = new System.Drawing.Size(184, 21);
			this.cbAction.TabIndex = 11;
			this.cbAction.SelectedIndexChanged += new System.EventHandler(this.cbAction_SelectedIndexChanged);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label23.Location = new System.Drawing.Point(16, 274);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(40, 16);
			this.label23.TabIndex = 10;
			this.label23.Text = "Action";
			// 
			// cbReminder
			// 
			this.cbReminder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbReminder.Enabled = false;
			this.cbReminder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbReminder.ItemHeight = 13;
			this.cbReminder.Items.AddRange(new object[] {
															"1 minute",
															"5 minutes",
															"15 minutes",
															"30 minutes",
															"1 hour",
															"4 hours",
															"8 hours",
															"12 hours",
															"1 day",
															"2 days",
															"4 days",
															"7 days"});
			this.cbReminder.Location = new System.Drawing.Point(96, 240);
			this.cbReminder.MaxDropDownItems = 12;
			this.cbReminder.Name = "cbReminder";
			this.cbReminder.Size = new System.Drawing.Size(88, 21);
			this.cbReminder.TabIndex = 9;
			this.cbReminder.SelectedIndexChanged += new System.EventHandler(this.cbReminder_SelectedIndexChanged);
			// 
			// chkReminder
			// 
			this.chkReminder.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.chkReminder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.chkReminder.Location = new System.Drawing.Point(16, 242);
			this.chkReminder.Name = "chkReminder";
			this.chkReminder.Size = new System.Drawing.Size(75, 16);
			this.chkReminder.TabIndex = 8;
			this.chkReminder.Text = "Reminder:";
			this.chkReminder.CheckedChanged += new System.EventHandler(this.chkReminder_CheckedChanged);
			// 
			// rbtnYearly
			// 
			this.rbtnYearly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnYearly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnYearly.Location = new System.Drawing.Point(18, 152);
			this.rbtnYearly.Name = "rbtnYearly";
			this.rbtnYearly.Size = new System.Drawing.Size(70, 24);
			this.rbtnYearly.TabIndex = 2;
			this.rbtnYearly.Text = "Yearly";
			this.rbtnYearly.CheckedChanged += new System.EventHandler(this.rbtnYearly_CheckedChanged);
			// 
			// rbtnMonthly
			// 
			this.rbtnMonthly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnMonthly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnMonthly.Location = new System.Drawing.Point(18, 128);
			this.rbtnMonthly.Name = "rbtnMonthly";
			this.rbtnMonthly.Size = new System.Drawing.Size(70, 24);
			this.rbtnMonthly.TabIndex = 2;
			this.rbtnMonthly.Text = "Monthly";
			this.rbtnMonthly.CheckedChanged += new System.EventHandler(this.rbtnMonthly_CheckedChanged);
			// 
			// rbtnWeekly
			// 
			this.rbtnWeekly.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnWeekly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnWeekly.Location = new System.Drawing.Point(18, 104);
			this.rbtnWeekly.Name = "rbtnWeekly";
			this.rbtnWeekly.Size = new System.Drawing.Size(70, 24);
			this.rbtnWeekly.TabIndex = 2;
			this.rbtnWeekly.Text = "Weekly";
			this.rbtnWeekly.CheckedChanged += new System.EventHandler(this.rbtnWeekly_CheckedChanged);
			// 
			// rbtnDaily
			// 
			this.rbtnDaily.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnDaily.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnDaily.Location = new System.Drawing.Point(18, 80);
			this.rbtnDaily.Name = "rbtnDaily";
			this.rbtnDaily.Size = new System.Drawing.Size(70, 24);
			this.rbtnDaily.TabIndex = 2;
			this.rbtnDaily.Text = "Daily";
			this.rbtnDaily.CheckedChanged += new System.EventHandler(this.rbtnDaily_CheckedChanged);
			// 
			// rbtnOneTime
			// 
			this.rbtnOneTime.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rbtnOneTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbtnOneTime.Location = new System.Drawing.Point(18, 56);
			this.rbtnOneTime.Name = "rbtnOneTime";
			this.rbtnOneTime.Size = new System.Drawing.Size(70, 24);
			this.rbtnOneTime.TabIndex = 2;
			this.rbtnOneTime.Text = "One-time";
			this.rbtnOneTime.CheckedChanged += new System.EventHandler(this.rbtnOneTime_CheckedChanged);
			// 
			// txtAlarm
			// 
			this.txtAlarm.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtAlarm.Location = new System.Drawing.Point(14, 24);
			this.txtAlarm.MaxLength = 50;
			this.txtAlarm.Name = "txtAlarm";
			this.txtAlarm.Size = new System.Drawing.Size(256, 21);
			this.txtAlarm.TabIndex = 1;
			this.txtAlarm.Text = "";
			this.txtAlarm.TextChanged += new System.EventHandler(this.txtAlarm_TextChanged);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label22.Location = new System.Drawing.Point(10, 10);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(100, 14);
			this.label22.TabIndex = 0;
			this.label22.Text = "Description:";
			// 
			// label50
			// 
			this.label50.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label50.Location = new System.Drawing.Point(8, 40);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(40, 23);
			this.label50.TabIndex = 26;
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbOnetimeCalendar
			// 
			this.cbOnetimeCalendar.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbOnetimeCalendar.Location = new System.Drawing.Point(48, 40);
			this.cbOnetimeCalendar.Name = "cbOnetimeCalendar";
			this.cbOnetimeCalendar.Size = new System.Drawing.Size(136, 21);
			this.cbOnetimeCalendar.TabIndex = 25;
			// 
			// label49
			// 
			this.label49.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label49.Location = new System.Drawing.Point(8, 8);
			this.label49.Name = "label49";
			this.label49.Size = new System.Drawing.Size(40, 23);
			this.label49.TabIndex = 6;
			this.label49.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbOnetimeTime
			// 
			this.cbOnetimeTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbOnetimeTime.Items.AddRange(new object[] {
															   "12:00 AM",
															   "12:30 AM",
															   "01:00 AM",
															   "01:30 AM",
															   "02:00 AM",
															   "02:30 AM",
															   "03:00 AM",
															   "03:30 AM",
															   "04:00 AM",
															   "04:30 AM",
															   "05:00 AM",
															   "05:30 AM",
															   "06:00 AM",
															   "06:30 AM",
															   "07:00 AM",
															   "07:30 AM",
															   "08:00 AM",
															   "08:30 AM",
															   "09:00 AM",
															   "09:30 AM",
															   "10:00 AM",
															   "10:30 AM",
															   "11:00 AM",
															   "11:30 AM",
															   "12:00 PM",
															   "12:30 PM",
															   "01:00 PM",
															   "01:30 PM",
															   "02:00 PM",
															   "02:30 PM",
															   "03:00 PM",
															   "03:30 PM",
															   "04:00 PM",
															   "04:30 PM",
															   "05:00 PM",
															   "05:30 PM",
															   "06:00 PM",
															   "06:30 PM",
															   "07:00 PM",
															   "07:30 PM",
															   "08:00 PM",
															   "08:30 PM",
															   "09:00 PM",
															   "09:30 PM",
															   "10:00 PM",
															   "10:30 PM",
															   "11:00 PM",
															   "11:30 PM"});
			this.cbOnetimeTime.Location = new System.Drawing.Point(48, 8);
			this.cbOnetimeTime.MaxDropDownItems = 12;
			this.cbOnetimeTime.Name = "cbOnetimeTime";
			this.cbOnetimeTime.Size = new System.Drawing.Size(136, 21);
			this.cbOnetimeTime.TabIndex = 7;
			// 
			// panelOnetime
			// 
			this.panelOnetime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelOnetime.Location = new System.Drawing.Point(0, 0);
			this.panelOnetime.Name = "panelOnetime";
			this.panelOnetime.Size = new System.Drawing.Size(194, 168);
			this.panelOnetime.TabIndex = 13;
			// 
			// ControlAlarmDesc
			// 
			this.Controls.Add(this.panelAlarm);
			this.Name = "ControlAlarmDesc";
			this.Size = new System.Drawing.Size(296, 376);
			this.panelAlarm.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// The file filter depends on the action. Cancelling the dialog leaves txtAction unchanged.
		/// </summary>
		private void btnAction_Click(object sender, System.EventArgs e)
		{
			// The using block disposes the dialog on every exit, including the early returns on
			// cancel. At most one branch runs, because cbAction.Text holds a single item.
			using (OpenFileDialog openFileDialog1=new OpenFileDialog())
			{
				// Each action is matched by its exact display text from cbAction.Items, so renaming an
				// item in the designer must be mirrored here, in cbAction_SelectedIndexChanged and in
				// btnTest_Click.
				if (cbAction.Text=="Show picture")
				{
					// A chosen file's full path replaces whatever was typed in txtAction.
					openFileDialog1.Filter="Images | *.jpeg;*.gif;*.tiff;*.jpg;*.png;*.jpe;*.jfif;*.tif;*.bmp";
					DialogResult dr1 = openFileDialog1.ShowDialog();
					if (dr1 != DialogResult.OK) return;

					this.txtAction.Text=openFileDialog1.FileName;
				}
				if (cbAction.Text=="Open document")
				{
					openFileDialog1.Filter="Documents | *.doc;*.htm;*.html;*.rtf;*.txt;*.pdf";
					DialogResult dr1 = openFileDialog1.ShowDialog();
					if (dr1 != DialogResult.OK) return;

					this.txtAction.Text=openFileDialog1.FileName;
				}
				if (cbAction.Text=="Launch application or script")
				{
					// This filter has two entries: executables and shortcuts first, then every
					// file.
					openFileDialog1.Filter="Executable | *.exe;*.lnk |All | *.*";
					DialogResult dr1 = openFileDialog1.ShowDialog();
					if (dr1 != DialogResult.OK) return;

					this.txtAction.Text=openFileDialog1.FileName;
				}
				if (cbAction.Text=="Play sound")
				{
					openFileDialog1.Filter="Audio | *.mp3;*.wav";
					DialogResult dr1 = openFileDialog1.ShowDialog();
					if (dr1 != DialogResult.OK) return;

					this.txtAction.Text=openFileDialog1.FileName;
				}

			}
		}
		/// <summary>
		/// Every change of action clears txtAction, except web page, which is filled with a default
		/// address. Browsing is enabled only for the four file-based actions, and the text box is
		/// disabled for the system actions.
		/// </summary>
		private void cbAction_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			OpenFileDialog openFileDialog1=new OpenFileDialog();
			// Show message leaves the box open for typed text but has no file to browse.
			if (cbAction.Text=="Show message")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=true;
			}
			if (cbAction.Text=="Show web page")
			{
				this.txtAction.Text="www.vendor.example";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=true;
			}
			if (cbAction.Text=="Shutdown computer")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Hibernate")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Stand By")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Restart")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Lock Computer")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Log Off")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=false;
				this.txtAction.Enabled=false;
			}
			if (cbAction.Text=="Show picture")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=true;
				this.txtAction.Enabled=true;
			}
			if (cbAction.Text=="Open document")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=true;
				this.txtAction.Enabled=true;
			}
			if (cbAction.Text=="Launch application or script")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=true;
				this.txtAction.Enabled=true;
			}
			if (cbAction.Text=="Play sound")
			{
				this.txtAction.Text="";
				this.btnAction.Enabled=true;
				this.txtAction.Enabled=true;
			}

			// This line runs for every selection, including one that matches none of the branches
			// above.
			Form1.frmDefInstance.btnApply.Enabled=true;
		}
		/// <summary>
		/// Every entry must be a string[]. Each one becomes a single list row with one element per
		/// column.
		/// </summary>
		private void FillReminderCollection(ArrayList tempCollection)
		{
			// The caller clears lstMessage first. Rows are appended in the order given, so the
			// list shows reminderCol's sorted order.
			string[] par;
			ListViewItem dataListItem;
			for (int i = 0;i < tempCollection.Count;i++)
			{
				// An entry that is not a string[] throws InvalidCastException here, after the
				// earlier rows were already added.
				par=(string[]) tempCollection[i];
				dataListItem = new ListViewItem(par);
				frm2.lstMessage.Items.Add(dataListItem);
			}
		}
		/// <summary>
		/// An IComparer for TimeZoneInformation values.
		/// </summary>
		public class TimeZoneComparer : IComparer
		{
			public int  Compare(Object x, Object y)
			{
				TimeZoneInformation lhs = x as TimeZoneInformation;
				TimeZoneInformation rhs = y as TimeZoneInformation;
				if (lhs == null || rhs == null)
					throw new ArgumentException("Parameter null or wrong type");
				// Zones order by Bias first, and zones with equal Bias fall back to DisplayName so
				// they still get a fixed order. Both arguments must be TimeZoneInformation, or
				// this throws.
				int result = lhs.Bias - rhs.Bias;
				// For example, Bias 300 against Bias 360 gives -60, so the first zone sorts
				// earlier. Two zones that both have Bias 0 are ordered by DisplayName alone.
				if (result == 0)
					return lhs.DisplayName.CompareTo(rhs.DisplayName); 
				else return result;
			}
		}

		/// <summary>
		/// Test performs the real action at once, with no confirmation, so choosing Shutdown,
		/// Restart, Log Off, Hibernate, Stand By or Lock here acts on this machine.
		/// </summary>
		private void btnTest_Click(object sender, System.EventArgs e)
		{
			if (cbAction.Text=="Show message")
			{
				TimeZoneInformation tzi = TimeZoneInformation.CurrentTimeZone;
				// The time shown is converted from UTC through the current zone; the clock's
				// location list is left as the user set it.

				DateTime date = DateTime.Now;
				DateTime date1 = date.ToUniversalTime();

				DateTime date2 = tzi.FromUniversalTime(date1);

				string txt1=this.txtAlarm.Text;
				string txt2=this.txtAction.Text;
				// For example, the description "Wake" and the action "call" give "Wake call". An
				// empty action leaves "Wake " with a trailing space.
				string txt11=txt1 + " "+ txt2;
				string part11="Now";
				string part22=txt11;
				// This gives year/month/day with a 12-hour clock and an AM/PM marker, and
				// ItemComparer sorts on the time it reads back from it.
				string part33=(date2.ToString("yyyy/MM/dd hh:mm:ss tt"));
				// This requires the selected tree node to have a parent and a grandparent; a node
				// nearer the root throws here.
				string part44=Form1.frmDefInstance.treeView1.SelectedNode.Parent.Parent.Text;
				// A row has four columns: "Now", the description and action text joined by a
				// space, the time, and the grandparent node's text.
				string[] strTemp={part11,part22,part33,part44};
				// Once the user closes the message window, frm2 is disposed, so a new window is
				// made and the old rows are dropped with it. Otherwise rows keep adding up across
				// tests.
				if(frm2.IsDisposed)
				{
					reminderCol.Clear();
					frm2 = new Form2();
				}
				// Sorting after each add keeps the newest row first. A test made in the same
				// second as an older row compares equal to it.
				reminderCol.Add(strTemp);
				reminderCol.Sort(new ItemComparer());
				// The add above makes this count at least one, so the list is always rebuilt.
				if(reminderCol.Count > 0)
				{
					frm2.lstMessage.Items.Clear();
					// A copy of the list is passed, so the rows are read from a snapshot of
					// reminderCol.
					FillReminderCollection((ArrayList) reminderCol.Clone());
				}
				
				// While the window stays open, later tests show the same window again with the
				// refreshed rows.
				frm2.Show();	
			}
			if (cbAction.Text=="Play sound")
			{
				// The path must name an existing file. The shell then opens it with whatever
				// program is associated with its type.
				if(txtAction.Text=="" || !File.Exists(txtAction.Text))
				{
					MessageBox.Show("File not found or you did not specify the path");
					return;
				}

				System.Diagnostics.Process.Start(txtAction.Text);
			}
			if (cbAction.Text=="Show picture")
			{
				// This uses the same existence check and shell launch as Play sound.
				if(txtAction.Text=="" || !File.Exists(txtAction.Text))
				{
					MessageBox.Show("File not found or you did not specify the path");
					return;
				}
				
				System.Diagnostics.Process.Start(txtAction.Text);
			}
			if (cbAction.Text=="Show web page")
			{
				if(txtAction.Text=="")
					MessageBox.Show("Please specify the URL");
				else if(txtAction.Text.StartsWith("http://") || txtAction.Text.StartsWith("https://") || txtAction.Text.StartsWith("www."))
					System.Diagnostics.Process.Start(txtAction.Text);
				else 
					MessageBox.Show("Please specify the correct URL");
				
			}
			if (cbAction.Text=="Open document")
			{
				// This uses the same existence check and shell launch as Play sound.
				if(txtAction.Text=="" || !File.Exists(txtAction.Text))
				{
					MessageBox.Show("File not found or you did not specify the path");
					return;
				}
				
				System.Diagnostics.Process.Start(txtAction.Text);
			}
			if (cbAction.Text=="Launch application or script")
			{
				// A .lnk or any other file that passes the check is started through the shell,
				// like the other file actions.
				if(txtAction.Text=="" || !File.Exists(txtAction.Text))
				{
					MessageBox.Show("File not found or you did not specify the path");
					return;
				}
				
				System.Diagnostics.Process.Start(txtAction.Text);
			}
			if (cbAction.Text=="Shutdown computer")
			{
				// The flag passed is true only for power-off and log-off. Hibernate, Stand By and
				// Restart pass false.
				WindowsController.ExitWindows(RestartOptions.PowerOff,true);
			}
			if (cbAction.Text=="Hibernate")
			{	
				WindowsController.ExitWindows(RestartOptions.Hibernate,false);


			}
			if (cbAction.Text=="Stand By")
			{
				WindowsController.ExitWindows(RestartOptions.Suspend,false);
			}
			if (cbAction.Text=="Restart")
			{
				WindowsController.ExitWindows(RestartOptions.Reboot,false);
			}
			if (cbAction.Text=="Lock Computer")
			{
				// Lock is the only system action that calls user32 directly rather than going
				// through WindowsController.
				LockWorkStation();
			}
			if (cbAction.Text=="Log Off")
			{
				WindowsController.ExitWindows(RestartOptions.LogOff,true);
			}


		}

		/// <summary>
		/// The interval can be picked only while the box is checked. Unchecking it keeps the last
		/// selection.
		/// </summary>
		private void chkReminder_CheckedChanged(object sender, System.EventArgs e)
		{
			// The reminder box follows the check box, and Apply is enabled in both cases.
			if(chkReminder.Checked)
				cbReminder.Enabled=true;
			else
				cbReminder.Enabled=false;

			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		/// <summary>
		/// SelectedNode must not be null here, or the assignment throws. The rename happens before
		/// Apply is enabled.
		/// </summary>
		private void txtAlarm_TextChanged(object sender, System.EventArgs e)
		{
			// The tree node is renamed live as the description is typed.
			Form1.frmDefInstance.treeView1.SelectedNode.Text=txtAlarm.Text;
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		/// <summary>
		/// These radio handlers only mark the settings as changed, and none of them reads which
		/// button is checked. CheckedChanged fires on both the newly checked button and the one
		/// that clears, so one click enables Apply twice.
		/// </summary>
		private void rbtnOneTime_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		private void rbtnDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		private void rbtnWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		private void rbtnMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		private void rbtnYearly_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		private void rbtnAdvanced_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		/// <summary>
		/// This fires only on a new selection, and cbReminder can change only while chkReminder is
		/// checked.
		/// </summary>
		private void cbReminder_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		/// <summary>
		/// This also runs when code changes txtAction.Text, as cbAction_SelectedIndexChanged and
		/// btnAction_Click do.
		/// </summary>
		private void txtAction_TextChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled=true;
		}

		/// <summary>
		/// For example, rows stamped 09:00:00 AM and 09:05:00 AM on the same day put the 09:05 row
		/// first. The null provider makes the current culture supply the AM/PM markers for parsing.
		/// </summary>
		internal class ItemComparer : IComparer
		{
			public int Compare(Object x, Object y)
			{
				// Both arguments must be string[] whose third element is in exactly the format
				// written by btnTest_Click. Otherwise the cast throws InvalidCastException or
				// ParseExact throws FormatException.
				string[] strX = (string[])x;
				string[] strY = (string[])y;
			
				// Arguments are passed y before x, so rows sort descending on the time that the
				// third column was formatted from.
				return DateTime.ParseExact(strY[2], "yyyy/MM/dd hh:mm:ss tt", null).CompareTo(DateTime.ParseExact(strX[2], "yyyy/MM/dd hh:mm:ss tt", null));
			}
		}
	}
}
