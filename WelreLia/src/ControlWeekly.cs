/*
 * A weekly schedule editor: a 12-hour time picked from hour, minute and AM/PM lists, seven
 * day-of-week checkboxes, and a date picker that starts hidden. Each handler here enables the
 * Apply button on the form reached through Form1.frmDefInstance. The time handlers also copy their
 * text into the matching combos of the one-time, daily, monthly and yearly controls, so the time
 * is shared across every schedule type. Form1.frmDefInstance and those controls must exist before
 * the user changes anything here.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Drawing;
using System.Net.Sockets ;
using Microsoft.Win32;
using System.Windows.Forms;
namespace WelreLia
{
	public class ControlWeekly : UserControl
	{
		public System.Windows.Forms.Panel panelWeekly;
		public System.Windows.Forms.Label label45;
		public System.Windows.Forms.CheckBox chkWeeklySaturday;
		public System.Windows.Forms.CheckBox chkWeeklyFriday;
		public System.Windows.Forms.CheckBox chkWeeklyThursday;
		public System.Windows.Forms.CheckBox chkWeeklyWednesday;
		public System.Windows.Forms.CheckBox chkWeeklyTuesday;
		public System.Windows.Forms.CheckBox chkWeeklyMonday;
		public System.Windows.Forms.CheckBox chkWeeklySunday;
		public System.Windows.Forms.Label label42;
		/// <summary>
		/// Starts hidden, as does its "Date:" label45, and shows dates as day, short month name,
		/// year.
		/// </summary>
		public DateTimePicker dtpWeekly;
		private Label label2;
		private Label label1;
		/// <summary>
		/// The three combos are drop-down lists, so the time can only be hour 01–12, minute 00–59
		/// and AM or PM, never typed text.
		/// </summary>
		public System.Windows.Forms.ComboBox cbWeeklyTimeAP;
		public System.Windows.Forms.ComboBox cbWeeklyTimeMin;
		public System.Windows.Forms.ComboBox cbWeeklyTimeHr;
		/// <summary>
		/// Stays null unless designer components are added. Dispose checks it before use.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ControlWeekly()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not when called from a
			// finalizer.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.panelWeekly = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cbWeeklyTimeAP = new System.Windows.Forms.ComboBox();
            this.cbWeeklyTimeMin = new System.Windows.Forms.ComboBox();
            this.cbWeeklyTimeHr = new System.Windows.Forms.ComboBox();
            this.dtpWeekly = new System.Windows.Forms.DateTimePicker();
            this.label45 = new System.Windows.Forms.Label();
            this.chkWeeklySaturday = new System.Windows.Forms.CheckBox();
            this.chkWeeklyFriday = new System.Windows.Forms.CheckBox();
            this.chkWeeklyThursday = new System.Windows.Forms.CheckBox();
            this.chkWeeklyWednesday = new System.Windows.Forms.CheckBox();
            this.chkWeeklyTuesday = new System.Windows.Forms.CheckBox();
            this.chkWeeklyMonday = new System.Windows.Forms.CheckBox();
            this.chkWeeklySunday = new System.Windows.Forms.CheckBox();
            this.label42 = new System.Windows.Forms.Label();
            this.panelWeekly.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelWeekly
            // 
            this.panelWeekly.Controls.Add(this.label2);
            this.panelWeekly.Controls.Add(this.label1);
            this.panelWeekly.Controls.Add(this.cbWeeklyTimeAP);
            this.panelWeekly.Controls.Add(this.cbWeeklyTimeMin);
            this.panelWeekly.Controls.Add(this.cbWeeklyTimeHr);
            this.panelWeekly.Controls.Add(this.dtpWeekly);
            this.panelWeekly.Controls.Add(this.label45);
            this.panelWeekly.Controls.Add(this.chkWeeklySaturday);
            this.panelWeekly.Controls.Add(this.chkWeeklyFriday);
            this.panelWeekly.Controls.Add(this.chkWeeklyThursday);
            this.panelWeekly.Controls.Add(this.chkWeeklyWednesday);
            this.panelWeekly.Controls.Add(this.chkWeeklyTuesday);
            this.panelWeekly.Controls.Add(this.chkWeeklyMonday);
            this.panelWeekly.Controls.Add(this.chkWeeklySunday);
            this.panelWeekly.Controls.Add(this.label42);
            this.panelWeekly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelWeekly.Location = new System.Drawing.Point(0, 0);
            this.panelWeekly.Name = "panelWeekly";
            this.panelWeekly.Size = new System.Drawing.Size(194, 168);
            this.panelWeekly.TabIndex = 10;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(102, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 16);
            this.label2.TabIndex = 41;
            this.label2.Text = "Mins";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(62, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 16);
            this.label1.TabIndex = 40;
            this.label1.Text = "Hrs";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // cbWeeklyTimeAP
            // 
            this.cbWeeklyTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyTimeAP.Items.AddRange(new object[] {
            "AM",
            "PM"});
            this.cbWeeklyTimeAP.Location = new System.Drawing.Point(136, 22);
            this.cbWeeklyTimeAP.Name = "cbWeeklyTimeAP";
            this.cbWeeklyTimeAP.Size = new System.Drawing.Size(40, 21);
            this.cbWeeklyTimeAP.TabIndex = 39;
            this.cbWeeklyTimeAP.SelectedIndexChanged += new System.EventHandler(this.cbWeeklyTimeAP_SelectedIndexChanged);
            // 
            // cbWeeklyTimeMin
            // 
            this.cbWeeklyTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyTimeMin.Items.AddRange(new object[] {
            "00",
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12",
            "13",
            "14",
            "15",
            "16",
            "17",
            "18",
            "19",
            "20",
            "21",
            "22",
            "23",
            "24",
            "25",
            "26",
            "27",
            "28",
            "29",
            "30",
            "31",
            "32",
            "33",
            "34",
            "35",
            "36",
            "37",
            "38",
            "39",
            "40",
            "41",
            "42",
            "43",
            "44",
            "45",
            "46",
            "47",
            "48",
            "49",
            "50",
            "51",
            "52",
            "53",
            "54",
            "55",
            "56",
            "57",
            "58",
            "59"});
            this.cbWeeklyTimeMin.Location = new System.Drawing.Point(96, 22);
            this.cbWeeklyTimeMin.MaxDropDownItems = 12;
            this.cbWeeklyTimeMin.Name = "cbWeeklyTimeMin";
            this.cbWeeklyTimeMin.Size = new System.Drawing.Size(40, 21);
            this.cbWeeklyTimeMin.TabIndex = 38;
            this.cbWeeklyTimeMin.SelectedIndexChanged += new System.EventHandler(this.cbWeeklyTimeMin_SelectedIndexChanged);
            // 
            // cbWeeklyTimeHr
            // 
            this.cbWeeklyTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbWeeklyTimeHr.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.cbWeeklyTimeHr.Location = new System.Drawing.Point(56, 22);
            this.cbWeeklyTimeHr.MaxDropDownItems = 12;
            this.cbWeeklyTimeHr.Name = "cbWeeklyTimeHr";
            this.cbWeeklyTimeHr.Size = new System.Drawing.Size(40, 21);
            this.cbWeeklyTimeHr.TabIndex = 37;
            this.cbWeeklyTimeHr.SelectedIndexChanged += new System.EventHandler(this.cbWeeklyTimeHr_SelectedIndexChanged);
            // 
            // dtpWeekly
            // 
            this.dtpWeekly.Checked = false;
            this.dtpWeekly.CustomFormat = "dd MMM yyyy";
            this.dtpWeekly.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
            this.dtpWeekly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpWeekly.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpWeekly.Location = new System.Drawing.Point(56, 112);
            this.dtpWeekly.Name = "dtpWeekly";
            this.dtpWeekly.Size = new System.Drawing.Size(120, 21);
            this.dtpWeekly.TabIndex = 12;
            this.dtpWeekly.Value = new System.DateTime(2006, 8, 7, 0, 0, 0, 0);
            this.dtpWeekly.Visible = false;
            this.dtpWeekly.ValueChanged += new System.EventHandler(this.dtpWeekly_ValueChanged);
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label45.Location = new System.Drawing.Point(16, 112);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(40, 23);
            this.label45.TabIndex = 23;
            this.label45.Text = "Date:";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label45.Visible = false;
            // 
            // chkWeeklySaturday
            // 
            this.chkWeeklySaturday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklySaturday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklySaturday.Location = new System.Drawing.Point(22, 96);
            this.chkWeeklySaturday.Name = "chkWeeklySaturday";
            this.chkWeeklySaturday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklySaturday.TabIndex = 11;
            this.chkWeeklySaturday.Text = "Sat";
            this.chkWeeklySaturday.CheckedChanged += new System.EventHandler(this.chkWeeklySaturday_CheckedChanged);
            // 
            // chkWeeklyFriday
            // 
            this.chkWeeklyFriday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklyFriday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklyFriday.Location = new System.Drawing.Point(136, 72);
            this.chkWeeklyFriday.Name = "chkWeeklyFriday";
            this.chkWeeklyFriday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklyFriday.TabIndex = 10;
            this.chkWeeklyFriday.Text = "Fri";
            this.chkWeeklyFriday.CheckedChanged += new System.EventHandler(this.chkWeeklyFriday_CheckedChanged);
            // 
            // chkWeeklyThursday
            // 
            this.chkWeeklyThursday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklyThursday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklyThursday.Location = new System.Drawing.Point(80, 72);
            this.chkWeeklyThursday.Name = "chkWeeklyThursday";
            this.chkWeeklyThursday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklyThursday.TabIndex = 9;
            this.chkWeeklyThursday.Text = "Thu";
            this.chkWeeklyThursday.CheckedChanged += new System.EventHandler(this.chkWeeklyThursday_CheckedChanged);
            // 
            // chkWeeklyWednesday
            // 
            this.chkWeeklyWednesday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklyWednesday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklyWednesday.Location = new System.Drawing.Point(22, 72);
            this.chkWeeklyWednesday.Name = "chkWeeklyWednesday";
            this.chkWeeklyWednesday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklyWednesday.TabIndex = 8;
            this.chkWeeklyWednesday.Text = "Wed";
            this.chkWeeklyWednesday.CheckedChanged += new System.EventHandler(this.chkWeeklyWednesday_CheckedChanged);
            // 
            // chkWeeklyTuesday
            // 
            this.chkWeeklyTuesday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklyTuesday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklyTuesday.Location = new System.Drawing.Point(136, 48);
            this.chkWeeklyTuesday.Name = "chkWeeklyTuesday";
            this.chkWeeklyTuesday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklyTuesday.TabIndex = 7;
            this.chkWeeklyTuesday.Text = "Tue";
            this.chkWeeklyTuesday.CheckedChanged += new System.EventHandler(this.chkWeeklyTuesday_CheckedChanged);
            // 
            // chkWeeklyMonday
            // 
            this.chkWeeklyMonday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklyMonday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklyMonday.Location = new System.Drawing.Point(80, 48);
            this.chkWeeklyMonday.Name = "chkWeeklyMonday";
            this.chkWeeklyMonday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklyMonday.TabIndex = 6;
            this.chkWeeklyMonday.Text = "Mon";
            this.chkWeeklyMonday.CheckedChanged += new System.EventHandler(this.chkWeeklyMonday_CheckedChanged);
            // 
            // chkWeeklySunday
            // 
            this.chkWeeklySunday.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.chkWeeklySunday.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkWeeklySunday.Location = new System.Drawing.Point(22, 48);
            this.chkWeeklySunday.Name = "chkWeeklySunday";
            this.chkWeeklySunday.Size = new System.Drawing.Size(48, 16);
            this.chkWeeklySunday.TabIndex = 5;
            this.chkWeeklySunday.Text = "Sun";
            this.chkWeeklySunday.CheckedChanged += new System.EventHandler(this.chkWeeklySunday_CheckedChanged);
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label42.Location = new System.Drawing.Point(16, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(40, 23);
            this.label42.TabIndex = 4;
            this.label42.Text = "Time:";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ControlWeekly
            // 
            this.Controls.Add(this.panelWeekly);
            this.Name = "ControlWeekly";
            this.Size = new System.Drawing.Size(194, 168);
            this.panelWeekly.ResumeLayout(false);
            this.ResumeLayout(false);

		}

        /// <summary>
        /// The day checkboxes only mark the form as changed. Unlike the time lists, their state is
        /// not copied to the other schedule controls.
        /// </summary>
        private void chkWeeklySunday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklyMonday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklyTuesday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklyWednesday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklyThursday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklyFriday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        private void chkWeeklySaturday_CheckedChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        /// <summary>
        /// Any new date, even while the picker is hidden, enables Apply.
        /// </summary>
        private void dtpWeekly_ValueChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
        }

        /// <summary>
        /// Example: picking "07" here sets the hour text of the one-time, daily, monthly and yearly
        /// controls to "07", keeping one shared time.
        /// </summary>
        private void cbWeeklyTimeHr_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
            Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeHr.Text = this.cbWeeklyTimeHr.Text;
            Form1.frmDefInstance.ctrlDaily.cbDailyTimeHr.Text = this.cbWeeklyTimeHr.Text;
            Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeHr.Text = this.cbWeeklyTimeHr.Text;
            Form1.frmDefInstance.ctrlYearly.cbYearlyTimeHr.Text = this.cbWeeklyTimeHr.Text;
        }

        /// <summary>
        /// Copies the minute the same way, e.g. "45" goes to all four other controls.
        /// </summary>
        private void cbWeeklyTimeMin_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
            Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeMin.Text = this.cbWeeklyTimeMin.Text;
            Form1.frmDefInstance.ctrlDaily.cbDailyTimeMin.Text = this.cbWeeklyTimeMin.Text;
            Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeMin.Text = this.cbWeeklyTimeMin.Text;
            Form1.frmDefInstance.ctrlYearly.cbYearlyTimeMin.Text = this.cbWeeklyTimeMin.Text;
        }

        /// <summary>
        /// Copies AM or PM to the other four controls, completing the shared time.
        /// </summary>
        private void cbWeeklyTimeAP_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Form1.frmDefInstance.btnApply.Enabled = true;
            Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeAP.Text = this.cbWeeklyTimeAP.Text;
            Form1.frmDefInstance.ctrlDaily.cbDailyTimeAP.Text = this.cbWeeklyTimeAP.Text;
            Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeAP.Text = this.cbWeeklyTimeAP.Text;
            Form1.frmDefInstance.ctrlYearly.cbYearlyTimeAP.Text = this.cbWeeklyTimeAP.Text;
        }
		#endregion
	}
}
