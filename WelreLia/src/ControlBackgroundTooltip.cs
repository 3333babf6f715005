/*
 * Edits one background profile: a name box of up to 50 characters, a 12-hour start and end time
 * built from hour, minute and AM/PM lists, seven day check boxes and a 0–255 slider. Each input's
 * change handler enables the Apply button on Form1's shared frmDefInstance, and the slider also
 * recolours the two preview labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// Background editor: the profile's name (its tree node's text), its hours and days, and the
	/// alpha of its colour, with a preview of the clock's name and time on that colour.
	/// </summary>
	public class ControlBackgroundTooltip : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.GroupBox gbBackground;
		public System.Windows.Forms.TextBox txtTooltip;
		public System.Windows.Forms.ComboBox cbStartTimeHr;
		public System.Windows.Forms.ComboBox cbStartTimeMin;
		public System.Windows.Forms.ComboBox cbStartTimeAP;
		public System.Windows.Forms.ComboBox cbEndTimeHr;
		public System.Windows.Forms.ComboBox cbEndTimeMin;
		public System.Windows.Forms.ComboBox cbEndTimeAP;
		public System.Windows.Forms.CheckBox chkOpenCloseSunday;
		public System.Windows.Forms.CheckBox chkOpenCloseMonday;
		public System.Windows.Forms.CheckBox chkOpenCloseTuesday;
		public System.Windows.Forms.CheckBox chkOpenCloseWednesday;
		public System.Windows.Forms.CheckBox chkOpenCloseThursday;
		public System.Windows.Forms.CheckBox chkOpenCloseFriday;
		public System.Windows.Forms.CheckBox chkOpenCloseSaturday;
		public System.Windows.Forms.TrackBar trackBar1;
		public System.Windows.Forms.Label lblName;
		public System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.ComponentModel.Container components = null;

		public ControlBackgroundTooltip()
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
			this.gbBackground = new System.Windows.Forms.GroupBox();
			this.txtTooltip = new System.Windows.Forms.TextBox();
			this.cbStartTimeHr = new System.Windows.Forms.ComboBox();
			this.cbStartTimeMin = new System.Windows.Forms.ComboBox();
			this.cbStartTimeAP = new System.Windows.Forms.ComboBox();
			this.cbEndTimeHr = new System.Windows.Forms.ComboBox();
			this.cbEndTimeMin = new System.Windows.Forms.ComboBox();
			this.cbEndTimeAP = new System.Windows.Forms.ComboBox();
			this.chkOpenCloseSunday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseMonday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseTuesday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseWednesday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseThursday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseFriday = new System.Windows.Forms.CheckBox();
			this.chkOpenCloseSaturday = new System.Windows.Forms.CheckBox();
			this.trackBar1 = new System.Windows.Forms.TrackBar();
			this.lblName = new System.Windows.Forms.Label();
			this.lblTime = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.gbBackground.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
			this.SuspendLayout();
			// 
			// gbBackground
			// 
			this.gbBackground.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.txtTooltip, this.label2, this.cbStartTimeHr, this.cbStartTimeMin, this.cbStartTimeAP,
				this.label3, this.cbEndTimeHr, this.cbEndTimeMin, this.cbEndTimeAP,
				this.chkOpenCloseSunday, this.chkOpenCloseMonday, this.chkOpenCloseTuesday, this.chkOpenCloseWednesday, this.chkOpenCloseThursday, this.chkOpenCloseFriday, this.chkOpenCloseSaturday,
				this.label4, this.trackBar1, this.lblName, this.lblTime});
			this.gbBackground.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbBackground.Location = new System.Drawing.Point(0, 0);
			this.gbBackground.Name = "gbBackground";
			this.gbBackground.Size = new System.Drawing.Size(288, 368);
			this.gbBackground.Text = "Background";
			this.label1.Location = new System.Drawing.Point(8, 24);
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.Text = "Name:";
			this.txtTooltip.Location = new System.Drawing.Point(64, 20);
			this.txtTooltip.MaxLength = 50;
			this.txtTooltip.Name = "txtTooltip";
			this.txtTooltip.Size = new System.Drawing.Size(216, 21);
			this.txtTooltip.TextChanged += new System.EventHandler(this.editor_Changed);
			this.label2.Location = new System.Drawing.Point(8, 60);
			this.label2.Size = new System.Drawing.Size(56, 16);
			this.label2.Text = "From:";
			this.cbStartTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartTimeHr.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"});
			this.cbStartTimeHr.Location = new System.Drawing.Point(64, 56);
			this.cbStartTimeHr.MaxDropDownItems = 12;
			this.cbStartTimeHr.Name = "cbStartTimeHr";
			this.cbStartTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbStartTimeHr.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.cbStartTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			for (int minute = 0; minute < 60; minute++)
				this.cbStartTimeMin.Items.Add(minute.ToString("00"));
			this.cbStartTimeMin.Location = new System.Drawing.Point(104, 56);
			this.cbStartTimeMin.MaxDropDownItems = 12;
			this.cbStartTimeMin.Name = "cbStartTimeMin";
			this.cbStartTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbStartTimeMin.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.cbStartTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbStartTimeAP.Items.AddRange(new object[] {"AM", "PM"});
			this.cbStartTimeAP.Location = new System.Drawing.Point(144, 56);
			this.cbStartTimeAP.MaxDropDownItems = 12;
			this.cbStartTimeAP.Name = "cbStartTimeAP";
			this.cbStartTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbStartTimeAP.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.label3.Location = new System.Drawing.Point(8, 92);
			this.label3.Size = new System.Drawing.Size(56, 16);
			this.label3.Text = "To:";
			this.cbEndTimeHr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEndTimeHr.Items.AddRange(new object[] {"01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12"});
			this.cbEndTimeHr.Location = new System.Drawing.Point(64, 88);
			this.cbEndTimeHr.MaxDropDownItems = 12;
			this.cbEndTimeHr.Name = "cbEndTimeHr";
			this.cbEndTimeHr.Size = new System.Drawing.Size(40, 21);
			this.cbEndTimeHr.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.cbEndTimeMin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			for (int minute = 0; minute < 60; minute++)
				this.cbEndTimeMin.Items.Add(minute.ToString("00"));
			this.cbEndTimeMin.Location = new System.Drawing.Point(104, 88);
			this.cbEndTimeMin.MaxDropDownItems = 12;
			this.cbEndTimeMin.Name = "cbEndTimeMin";
			this.cbEndTimeMin.Size = new System.Drawing.Size(40, 21);
			this.cbEndTimeMin.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.cbEndTimeAP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEndTimeAP.Items.AddRange(new object[] {"AM", "PM"});
			this.cbEndTimeAP.Location = new System.Drawing.Point(144, 88);
			this.cbEndTimeAP.MaxDropDownItems = 12;
			this.cbEndTimeAP.Name = "cbEndTimeAP";
			this.cbEndTimeAP.Size = new System.Drawing.Size(40, 21);
			this.cbEndTimeAP.SelectedIndexChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseSunday.Location = new System.Drawing.Point(8, 124);
			this.chkOpenCloseSunday.Name = "chkOpenCloseSunday";
			this.chkOpenCloseSunday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseSunday.Text = "Sun";
			this.chkOpenCloseSunday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseMonday.Location = new System.Drawing.Point(76, 124);
			this.chkOpenCloseMonday.Name = "chkOpenCloseMonday";
			this.chkOpenCloseMonday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseMonday.Text = "Mon";
			this.chkOpenCloseMonday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseTuesday.Location = new System.Drawing.Point(144, 124);
			this.chkOpenCloseTuesday.Name = "chkOpenCloseTuesday";
			this.chkOpenCloseTuesday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseTuesday.Text = "Tue";
			this.chkOpenCloseTuesday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseWednesday.Location = new System.Drawing.Point(212, 124);
			this.chkOpenCloseWednesday.Name = "chkOpenCloseWednesday";
			this.chkOpenCloseWednesday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseWednesday.Text = "Wed";
			this.chkOpenCloseWednesday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseThursday.Location = new System.Drawing.Point(8, 146);
			this.chkOpenCloseThursday.Name = "chkOpenCloseThursday";
			this.chkOpenCloseThursday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseThursday.Text = "Thu";
			this.chkOpenCloseThursday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseFriday.Location = new System.Drawing.Point(76, 146);
			this.chkOpenCloseFriday.Name = "chkOpenCloseFriday";
			this.chkOpenCloseFriday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseFriday.Text = "Fri";
			this.chkOpenCloseFriday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.chkOpenCloseSaturday.Location = new System.Drawing.Point(144, 146);
			this.chkOpenCloseSaturday.Name = "chkOpenCloseSaturday";
			this.chkOpenCloseSaturday.Size = new System.Drawing.Size(64, 20);
			this.chkOpenCloseSaturday.Text = "Sat";
			this.chkOpenCloseSaturday.CheckedChanged += new System.EventHandler(this.editor_Changed);
			this.label4.Location = new System.Drawing.Point(8, 176);
			this.label4.Size = new System.Drawing.Size(272, 16);
			this.label4.Text = "Transparency:";
			this.trackBar1.Location = new System.Drawing.Point(8, 192);
			this.trackBar1.Maximum = 255;
			this.trackBar1.Name = "trackBar1";
			this.trackBar1.Size = new System.Drawing.Size(272, 42);
			this.trackBar1.TickFrequency = 32;
			this.trackBar1.ValueChanged += new System.EventHandler(this.trackBar1_ValueChanged);
			this.lblName.Location = new System.Drawing.Point(8, 248);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(272, 24);
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblTime.Location = new System.Drawing.Point(8, 272);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(272, 24);
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ControlBackgroundTooltip
			// 
			this.Controls.Add(this.gbBackground);
			this.Name = "ControlBackgroundTooltip";
			this.Size = new System.Drawing.Size(288, 368);
			this.gbBackground.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Shared by the name box, all six time lists and all seven day boxes; it only marks the
		/// form as having unapplied changes.
		/// </summary>
		private void editor_Changed(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void trackBar1_ValueChanged(object sender, System.EventArgs e)
		{
			// The value is the colour's alpha.
			lblName.BackColor = Color.FromArgb(trackBar1.Value, lblName.BackColor);
			// FromArgb keeps each label's current red, green and blue and replaces only alpha, so
			// a slider value of 128 gives the same colour at alpha 128; the base colour must
			// already be on the labels.
			lblTime.BackColor = Color.FromArgb(trackBar1.Value, lblTime.BackColor);
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
	}
}
