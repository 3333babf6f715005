/*
 * Holds the daily schedule's 12-hour time and a date picker shown as a two-digit day, short month
 * name and four-digit year. Every input change enables the Apply button on Form1's shared
 * frmDefInstance; the hour, minute and AM/PM handlers also write their text into the matching
 * lists on the one-time, weekly, monthly and yearly panels, while the date stays local to this
 * panel.
 */
using System;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// User control holding the daily schedule inputs; its time is mirrored to the other four
	/// schedule panels on Form1.
	/// </summary>
	public class ControlDaily : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Panel panelDaily;
		public System.Windows.Forms.ComboBox cbDailyTimeHr;
		public System.Windows.Forms.ComboBox cbDailyTimeMin;
		public System.Windows.Forms.ComboBox cbDailyTimeAP;
		public System.Windows.Forms.DateTimePicker dtpDaily;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.Container components = null;

		public ControlDaily()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.panelDaily = new System.Windows.Forms.Panel();
			this.cbDailyTimeHr = new System.Windows.Forms.ComboBox();
			this.cbDailyTimeMin = new System.Windows.Forms.ComboBox();
			this.cbDailyTimeAP = new System.Windows.Forms.ComboBox();
			this.dtpDaily = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panelDaily.SuspendLayout();
			this.SuspendLayout();
			this.panelDaily.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.label2, this.label3, this.label4, this.cbDailyTimeHr, this.cbDailyTimeMin, this.cbDailyTimeAP, this.dtpDaily});
			this.panelDaily.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelDaily.Location = new System.Drawing.Point(0, 0);
			this.panelDaily.Name = "panelDaily";
			this.panelDaily.Size = new System.Drawing.Size(194, 168);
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
			this.cbDailyTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDailyTimeHr.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"});
			this.cbDailyTimeHr.Location = new System.Drawing.Point(56, 22);
			this.cbDailyTimeHr.MaxDropDownItems = 12;
			this.cbDailyTimeHr.Name = "cbDailyTimeHr";
			this.cbDailyTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbDailyTimeHr.SelectedIndexChanged += new System.EventHandler(this.cbDailyTimeHr_SelectedIndexChanged);
			this.cbDailyTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			for (int minute = 0; minute < 60; minute++)
				this.cbDailyTimeMin.Items.Add(minute.ToString("00"));
			this.cbDailyTimeMin.Location = new System.Drawing.Point(96, 22);
			this.cbDailyTimeMin.MaxDropDownItems = 12;
			this.cbDailyTimeMin.Name = "cbDailyTimeMin";
			this.cbDailyTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbDailyTimeMin.SelectedIndexChanged += new System.EventHandler(this.cbDailyTimeMin_SelectedIndexChanged);
			this.cbDailyTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDailyTimeAP.Items.AddRange(new object[] {"AM", "PM"});
			this.cbDailyTimeAP.Location = new System.Drawing.Point(136, 22);
			this.cbDailyTimeAP.Name = "cbDailyTimeAP";
			this.cbDailyTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbDailyTimeAP.SelectedIndexChanged += new System.EventHandler(this.cbDailyTimeAP_SelectedIndexChanged);
			this.dtpDaily.CustomFormat = "dd MMM yyyy";
			this.dtpDaily.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpDaily.Location = new System.Drawing.Point(56, 50);
			this.dtpDaily.Name = "dtpDaily";
			this.dtpDaily.Size = new System.Drawing.Size(120, 21);
			this.dtpDaily.ValueChanged += new System.EventHandler(this.dtpDaily_ValueChanged);
			this.Controls.Add(this.panelDaily);
			this.Name = "ControlDaily";
			this.Size = new System.Drawing.Size(194, 168);
			this.panelDaily.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Because each list is a drop-down list, setting Text selects the item with that text, so
		/// picking "07" here selects "07" on the four other panels; the monthly handler then copies
		/// the same text back, and writing a list that already holds the value leaves its index
		/// unchanged and raises no event, which ends the cascade.
		/// </summary>
		private void cbDailyTimeHr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeHr.Text = this.cbDailyTimeHr.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeHr.Text = this.cbDailyTimeHr.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeHr.Text = this.cbDailyTimeHr.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeHr.Text = this.cbDailyTimeHr.Text;
		}

		private void cbDailyTimeMin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeMin.Text = this.cbDailyTimeMin.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeMin.Text = this.cbDailyTimeMin.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeMin.Text = this.cbDailyTimeMin.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeMin.Text = this.cbDailyTimeMin.Text;
		}

		private void cbDailyTimeAP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeAP.Text = this.cbDailyTimeAP.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeAP.Text = this.cbDailyTimeAP.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeAP.Text = this.cbDailyTimeAP.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeAP.Text = this.cbDailyTimeAP.Text;
		}

		/// <summary>
		/// The date is not mirrored; only the Apply button reacts.
		/// </summary>
		private void dtpDaily_ValueChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
	}
}
