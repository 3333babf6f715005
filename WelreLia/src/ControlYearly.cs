/*
 * A user control for choosing a yearly schedule's time (hour, minute, AM/PM) and date. Each change
 * enables Form1's Apply button and copies the new value into the matching control of the one-time,
 * daily, weekly and monthly panels. It reaches those panels through the static
 * Form1.frmDefInstance, so that form and its child controls must exist before any value here
 * changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// User control holding the yearly schedule inputs; every change is mirrored to the one-time,
	/// daily, weekly and monthly panels on Form1.
	/// </summary>
	public class ControlYearly : System.Windows.Forms.UserControl
	{
		#region "Windows Form Designer generated code "
		public ControlYearly() : base()
		{
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		//UserControl overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			// True when called through Dispose(), so the designer's components are released. When
			// false, only the base class runs.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		public System.Windows.Forms.Panel panelYearly;
		public System.Windows.Forms.Label label36;
		
		//Required by the Windows Form Designer
		private System.ComponentModel.Container components = null;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// These pickers are public, so code outside this class can read and set them directly.
		/// </summary>
		public System.Windows.Forms.ComboBox cbYearlyTimeAP;
		public System.Windows.Forms.ComboBox cbYearlyTimeMin;
		public System.Windows.Forms.ComboBox cbYearlyTimeHr;
		public System.Windows.Forms.DateTimePicker dtpYearlyDate;
		
		/// <summary>
		/// Each control's starting value is set before its handler is subscribed, so building this
		/// control pushes nothing into Form1's panels. The combo boxes get no initial selection, so
		/// their Text starts empty.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelYearly = new System.Windows.Forms.Panel();
			this.dtpYearlyDate = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cbYearlyTimeAP = new System.Windows.Forms.ComboBox();
			this.cbYearlyTimeMin = new System.Windows.Forms.ComboBox();
			this.cbYearlyTimeHr = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.panelYearly.SuspendLayout();
			this.SuspendLayout();
			//
			//panelYearly
			//
			this.panelYearly.Controls.Add(this.dtpYearlyDate);
			this.panelYearly.Controls.Add(this.label2);
			this.panelYearly.Controls.Add(this.label3);
			this.panelYearly.Controls.Add(this.cbYearlyTimeAP);
			this.panelYearly.Controls.Add(this.cbYearlyTimeMin);
			this.panelYearly.Controls.Add(this.cbYearlyTimeHr);
			this.panelYearly.Controls.Add(this.label1);
			this.panelYearly.Controls.Add(this.label36);
			this.panelYearly.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, System.Convert.ToByte(0));
			this.panelYearly.Location = new System.Drawing.Point(0, 0);
			this.panelYearly.Name = "panelYearly";
			this.panelYearly.Size = new System.Drawing.Size(194, 168);
			this.panelYearly.TabIndex = 8;
			//
			//dtpYearlyDate
			//
			this.dtpYearlyDate.Checked = false;
			this.dtpYearlyDate.CustomFormat = "dd MMM yyyy";
			this.dtpYearlyDate.DropDownAlign = System.Windows.Forms.LeftRightAlignment.Right;
			this.dtpYearlyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dtpYearlyDate.Location = new System.Drawing.Point(64, 50);
			this.dtpYearlyDate.Name = "dtpYearlyDate";
			this.dtpYearlyDate.Size = new System.Drawing.Size(62, 21);
			this.dtpYearlyDate.TabIndex = 42;
			this.dtpYearlyDate.Value = new System.DateTime(2007, 4, 10, 0, 0, 0, 0);
			this.dtpYearlyDate.ValueChanged += new System.EventHandler(this.dtpYearlyDate_ValueChanged);
			//
			//label2
			//
			this.label2.Location = new System.Drawing.Point(102, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 16);
			this.label2.TabIndex = 41;
			this.label2.Text = "Mins";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//label3
			//
			this.label3.Location = new System.Drawing.Point(62, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(22, 16);
			this.label3.TabIndex = 40;
			this.label3.Text = "Hrs";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			//
			//cbYearlyTimeAP
			//
			this.cbYearlyTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbYearlyTimeAP.Items.AddRange(new object[] {
				"AM",
				"PM"
			});
			this.cbYearlyTimeAP.Location = new System.Drawing.Point(136, 22);
			this.cbYearlyTimeAP.Name = "cbYearlyTimeAP";
			this.cbYearlyTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbYearlyTimeAP.TabIndex = 39;
			this.cbYearlyTimeAP.SelectedIndexChanged += new System.EventHandler(this.cbYearlyTimeAP_SelectedIndexChanged);
			//
			//cbYearlyTimeMin
			//
			this.cbYearlyTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbYearlyTimeMin.Items.AddRange(new object[] {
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
				"59"
			});
			this.cbYearlyTimeMin.Location = new System.Drawing.Point(96, 22);
			this.cbYearlyTimeMin.MaxDropDownItems = 12;
			this.cbYearlyTimeMin.Name = "cbYearlyTimeMin";
			this.cbYearlyTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbYearlyTimeMin.TabIndex = 38;
			this.cbYearlyTimeMin.SelectedIndexChanged += new System.EventHandler(this.cbYearlyTimeMin_SelectedIndexChanged);
			//
			//cbYearlyTimeHr
			//
			this.cbYearlyTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbYearlyTimeHr.Items.AddRange(new object[] {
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
				"12"
			});
			this.cbYearlyTimeHr.Location = new System.Drawing.Point(56, 22);
			this.cbYearlyTimeHr.MaxDropDownItems = 12;
			this.cbYearlyTimeHr.Name = "cbYearlyTimeHr";
			this.cbYearlyTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbYearlyTimeHr.TabIndex = 37;
			this.cbYearlyTimeHr.SelectedIndexChanged += new System.EventHandler(this.cbYearlyTimeHr_SelectedIndexChanged);
			//
			//label1
			//
			this.label1.Location = new System.Drawing.Point(22, 50);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 16);
			this.label1.TabIndex = 10;
			this.label1.Text = "Every";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			//label36
			//
			this.label36.Location = new System.Drawing.Point(16, 22);
			this.label36.Name = "label36";
			this.label36.Size = new System.Drawing.Size(40, 23);
			this.label36.TabIndex = 0;
			this.label36.Text = "Time:";
			this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//ControlYearly
			//
			this.Controls.Add(this.panelYearly);
			this.Name = "ControlYearly";
			this.Size = new System.Drawing.Size(194, 168);
			this.panelYearly.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion "Windows Form Designer generated code "
		private void txtYearlyDate_TextChanged(System.Object sender, System.EventArgs e)
		{
			// This handler only enables Apply; unlike the handlers below, it copies nothing to the
			// other panels.
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
		/// <summary>
		/// Hour items run 01 to 12, so AM/PM comes from cbYearlyTimeAP, not from this value.
		/// </summary>
		private void cbYearlyTimeHr_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			// Copies by Text rather than index, so the other panels must list the same strings or
			// the value will not match an item.
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeHr.Text = this.cbYearlyTimeHr.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeHr.Text = this.cbYearlyTimeHr.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeHr.Text = this.cbYearlyTimeHr.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeHr.Text = this.cbYearlyTimeHr.Text;
		}
		/// <summary>
		/// Minute items run 00 to 59 in two digits; the other panels need the same format for the
		/// Text copy to select an item.
		/// </summary>
		private void cbYearlyTimeMin_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			// For example, picking "07" sets the minute Text of all four panels to "07".
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeMin.Text = this.cbYearlyTimeMin.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeMin.Text = this.cbYearlyTimeMin.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeMin.Text = this.cbYearlyTimeMin.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeMin.Text = this.cbYearlyTimeMin.Text;
		}
		private void cbYearlyTimeAP_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// The other AM/PM boxes must list "AM" and "PM" exactly for these copies to select an
			// item.
			Form1.frmDefInstance.btnApply.Enabled = true;
			Form1.frmDefInstance.ctrlOneTime.cbOnetimeTimeAP.Text = this.cbYearlyTimeAP.Text;
			Form1.frmDefInstance.ctrlDaily.cbDailyTimeAP.Text = this.cbYearlyTimeAP.Text;
			Form1.frmDefInstance.ctrlWeekly.cbWeeklyTimeAP.Text = this.cbYearlyTimeAP.Text;
			Form1.frmDefInstance.ctrlMonthly.cbMonthlyTimeAP.Text = this.cbYearlyTimeAP.Text;
		}
		/// <summary>
		/// Copies the date to the other pickers as a DateTime: Mono's picker gives no Text before
		/// its handle exists, and an empty Text would set the others to now.
		/// </summary>
		private void dtpYearlyDate_ValueChanged(System.Object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
			// Each assignment throws ArgumentOutOfRangeException if the date lies outside that
			// picker's MinDate to MaxDate range, and the pickers after it are then not updated.
			Form1.frmDefInstance.ctrlDaily.dtpDaily.Value = this.dtpYearlyDate.Value;
			Form1.frmDefInstance.ctrlWeekly.dtpWeekly.Value = this.dtpYearlyDate.Value;
			Form1.frmDefInstance.ctrlMonthly.dtpMonthlyDate.Value = this.dtpYearlyDate.Value;
			Form1.frmDefInstance.ctrlOneTime.dtpOneTime.Value = this.dtpYearlyDate.Value;
		}
	}
}
