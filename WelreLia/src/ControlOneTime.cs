/*
 * Holds the one-time alarm time as hour, minute and AM/PM drop-down lists plus a date picker. When
 * a time list's selection changes, its handler enables Form1's Apply button through the static
 * frmDefInstance and copies the list's text into the matching list on the daily, weekly, monthly
 * and yearly controls, so every kind carries the same time. A date change only enables Apply. The
 * handlers reach into Form1 directly, so frmDefInstance and its four schedule controls must exist
 * before the user picks a value.
 */
using System;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// User control holding the one-time schedule inputs; its time is mirrored to the other four
	/// schedule panels on Form1.
	/// </summary>
	public class ControlOneTime : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Panel panelOneTime;
		/// <summary>
		/// Items are "01" to "12" and the style is DropDownList, so Text is one of these or empty
		/// when nothing is selected.
		/// </summary>
		public System.Windows.Forms.ComboBox cbOnetimeTimeHr;
		/// <summary>
		/// Filled in InitializeComponent with "00" to "59".
		/// </summary>
		public System.Windows.Forms.ComboBox cbOnetimeTimeMin;
		public System.Windows.Forms.ComboBox cbOnetimeTimeAP;
		/// <summary>
		/// storeEditor reads this picker's Value for a one-time alarm and gives that date to every
		/// kind.
		/// </summary>
		public System.Windows.Forms.DateTimePicker dtpOneTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.Container components = null;

		public ControlOneTime()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			// No component is ever added to components here, so it stays null and the check keeps
			// Dispose from throwing.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panelOneTime = new System.Windows.Forms.Panel();
			this.cbOnetimeTimeHr = new System.Windows.Forms.ComboBox();
			this.cbOnetimeTimeMin = new System.Windows.Forms.ComboBox();
			this.cbOnetimeTimeAP = new System.Windows.Forms.ComboBox();
			this.dtpOneTime = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panelOneTime.SuspendLayout();
			this.SuspendLayout();
			this.panelOneTime.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.label2, this.label3, this.label4, this.cbOnetimeTimeHr, this.cbOnetimeTimeMin, this.cbOnetimeTimeAP, this.dtpOneTime});
			this.panelOneTime.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelOneTime.Location = new System.Drawing.Point(0, 0);
			this.panelOneTime.Name = "panelOneTime";
			this.panelOneTime.Size = new System.Drawing.Size(194, 168);
			this.label1.Location = new System.Drawing.Point(62, 4);
			this.label1.Size = new System.Drawing.Size(22, 16);
			this.label1.Text = "Hrs";
			this.label2.Location = new System.Drawing.Point(102, 4);
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.Text = "Mins";
			this.label3.Location = new System.Drawing.Point(16, 22);
			this.label3.Size = new System.Drawing.Size(40, 23);
			this.label3.Text = "Time:";
			this.label4.Location = new System.Drawing.Point(16, 50);
			this.label4.Size = new System.Drawing.Size(40, 23);
			this.label4.Text = "Date:";
			this.cbOnetimeTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOnetimeTimeHr.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"});
			this.cbOnetimeTimeHr.Location = new System.Drawing.Point(56, 22);
			this.cbOnetimeTimeHr.MaxDropDownItems = 12;
			this.cbOnetimeTimeHr.Name = "cbOnetimeTimeHr";
			this.cbOnetimeTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbOnetimeTimeHr.SelectedIndexChanged += new System.EventHandler(this.cbOnetimeTimeHr_SelectedIndexChanged);
			this.cbOnetimeTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			for (int minute = 0; minute < 60; minute++)
				this.cbOnetimeTimeMin.Items.Add(minute.ToString("00"));
			this.cbOnetimeTimeMin.Location = new System.Drawing.Point(96, 22);
			this.cbOnetimeTimeMin.MaxDropDownItems = 12;
			this.cbOnetimeTimeMin.Name = "cbOnetimeTimeMin";
			this.cbOnetimeTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbOnetimeTimeMin.SelectedIndexChanged += new System.EventHandler(this.cbOnetimeTimeMin_SelectedIndexChanged);
			this.cbOnetimeTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbOnetimeTimeAP.Items.AddRange(new object[] {"AM", "PM"});
			this.cbOnetimeTimeAP.Location = new System.Drawing.Point(136, 22);
			this.cbOnetimeTimeAP.Name = "cbOnetimeTimeAP";
			this.cbOnetimeTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbOnetimeTimeAP.SelectedIndexChanged += new System.EventHandler(this.cbOnetimeTimeAP_SelectedIndexChanged);
			this.dtpOneTime.CustomFormat = "dd MMM yyyy";
			this.dtpOneTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpOneTime.Location = new System.Drawing.Point(56, 50);
			this.dtpOneTime.Name = "dtpOneTime";
			this.dtpOneTime.Size = new System.Drawing.Size(120, 21);
			this.dtpOneTime.ValueChanged += new System.EventHandler(this.dtpOneTime_ValueChanged);
			this.Controls.Add(this.panelOneTime);
			this.Name = "ControlOneTime";
			this.Size = new System.Drawing.Size(194, 168);
			this.panelOneTime.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// storeEditor saves each kind's lists, and alarmTime reads only the lists of the alarm's
		/// own kind. Without this copy, switching an alarm to another kind would keep that kind's
		/// old hour.
		/// </summary>
		private void cbOnetimeTimeHr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeHr.Text = this.cbOnetimeTimeHr.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeHr.Text = this.cbOnetimeTimeHr.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeHr.Text = this.cbOnetimeTimeHr.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeHr.Text = this.cbOnetimeTimeHr.Text;
		}

		private void cbOnetimeTimeMin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeMin.Text = this.cbOnetimeTimeMin.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeMin.Text = this.cbOnetimeTimeMin.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeMin.Text = this.cbOnetimeTimeMin.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeMin.Text = this.cbOnetimeTimeMin.Text;
		}

		private void cbOnetimeTimeAP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeAP.Text = this.cbOnetimeTimeAP.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeAP.Text = this.cbOnetimeTimeAP.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeAP.Text = this.cbOnetimeTimeAP.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeAP.Text = this.cbOnetimeTimeAP.Text;
		}

		/// <summary>
		/// There is no copy here because storeEditor takes the date from the picker of the alarm's
		/// own kind.
		/// </summary>
		private void dtpOneTime_ValueChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
	}
}
