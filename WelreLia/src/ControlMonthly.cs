/*
 * Holds the monthly schedule's 12-hour time, where a minute's index equals its value, and a date
 * picker with the same day, month and year display as the daily panel. Every change enables the
 * Apply button on Form1's shared frmDefInstance, and each time handler writes its text into the
 * matching list on the one-time, daily, weekly and yearly panels.
 */
using System;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// User control holding the monthly schedule inputs; its time is mirrored to the other four
	/// schedule panels on Form1.
	/// </summary>
	public class ControlMonthly : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.Panel panelMonthly;
		public System.Windows.Forms.ComboBox cbMonthlyTimeHr;
		public System.Windows.Forms.ComboBox cbMonthlyTimeMin;
		public System.Windows.Forms.ComboBox cbMonthlyTimeAP;
		public System.Windows.Forms.DateTimePicker dtpMonthlyDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.Container components = null;

		public ControlMonthly()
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
			this.panelMonthly = new System.Windows.Forms.Panel();
			this.cbMonthlyTimeHr = new System.Windows.Forms.ComboBox();
			this.cbMonthlyTimeMin = new System.Windows.Forms.ComboBox();
			this.cbMonthlyTimeAP = new System.Windows.Forms.ComboBox();
			this.dtpMonthlyDate = new System.Windows.Forms.DateTimePicker();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.panelMonthly.SuspendLayout();
			this.SuspendLayout();
			this.panelMonthly.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.label2, this.label3, this.label4, this.cbMonthlyTimeHr, this.cbMonthlyTimeMin, this.cbMonthlyTimeAP, this.dtpMonthlyDate});
			this.panelMonthly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelMonthly.Location = new System.Drawing.Point(0, 0);
			this.panelMonthly.Name = "panelMonthly";
			this.panelMonthly.Size = new System.Drawing.Size(194, 168);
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
			this.cbMonthlyTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMonthlyTimeHr.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"});
			this.cbMonthlyTimeHr.Location = new System.Drawing.Point(56, 22);
			this.cbMonthlyTimeHr.MaxDropDownItems = 12;
			this.cbMonthlyTimeHr.Name = "cbMonthlyTimeHr";
			this.cbMonthlyTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbMonthlyTimeHr.SelectedIndexChanged += new System.EventHandler(this.cbMonthlyTimeHr_SelectedIndexChanged);
			this.cbMonthlyTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			for (int minute = 0; minute < 60; minute++)
				this.cbMonthlyTimeMin.Items.Add(minute.ToString("00"));
			this.cbMonthlyTimeMin.Location = new System.Drawing.Point(96, 22);
			this.cbMonthlyTimeMin.MaxDropDownItems = 12;
			this.cbMonthlyTimeMin.Name = "cbMonthlyTimeMin";
			this.cbMonthlyTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbMonthlyTimeMin.SelectedIndexChanged += new System.EventHandler(this.cbMonthlyTimeMin_SelectedIndexChanged);
			this.cbMonthlyTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbMonthlyTimeAP.Items.AddRange(new object[] {"AM", "PM"});
			this.cbMonthlyTimeAP.Location = new System.Drawing.Point(136, 22);
			this.cbMonthlyTimeAP.Name = "cbMonthlyTimeAP";
			this.cbMonthlyTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbMonthlyTimeAP.SelectedIndexChanged += new System.EventHandler(this.cbMonthlyTimeAP_SelectedIndexChanged);
			this.dtpMonthlyDate.CustomFormat = "dd MMM yyyy";
			this.dtpMonthlyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpMonthlyDate.Location = new System.Drawing.Point(56, 50);
			this.dtpMonthlyDate.Name = "dtpMonthlyDate";
			this.dtpMonthlyDate.Size = new System.Drawing.Size(120, 21);
			this.dtpMonthlyDate.ValueChanged += new System.EventHandler(this.dtpMonthlyDate_ValueChanged);
			this.Controls.Add(this.panelMonthly);
			this.Name = "ControlMonthly";
			this.Size = new System.Drawing.Size(194, 168);
			this.panelMonthly.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Writing the daily hour list raises the daily handler, which writes the same hour back
		/// here and to the other panels; writing a list that already holds the value leaves its
		/// index unchanged and raises no event, which ends the cascade. Example: choosing "11"
		/// leaves all five hour lists on "11".
		/// </summary>
		private void cbMonthlyTimeHr_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeHr.Text = this.cbMonthlyTimeHr.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeHr.Text = this.cbMonthlyTimeHr.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeHr.Text = this.cbMonthlyTimeHr.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeHr.Text = this.cbMonthlyTimeHr.Text;
		}

		private void cbMonthlyTimeMin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeMin.Text = this.cbMonthlyTimeMin.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeMin.Text = this.cbMonthlyTimeMin.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeMin.Text = this.cbMonthlyTimeMin.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeMin.Text = this.cbMonthlyTimeMin.Text;
		}

		private void cbMonthlyTimeAP_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeAP.Text = this.cbMonthlyTimeAP.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeAP.Text = this.cbMonthlyTimeAP.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeAP.Text = this.cbMonthlyTimeAP.Text;
			Form1.frmDefInstance.ctrlYearly.cbYearlyTimeAP.Text = this.cbMonthlyTimeAP.Text;
		}

		/// <summary>
		/// Only flags the change; the date is not copied to other panels.
		/// </summary>
		private void dtpMonthlyDate_ValueChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
	}
}
