/*
 * Edits one clock's settings: a location chosen from time-zone objects, an optional on-clock
 * label, date and time format choices with two preview labels, a double-click action with its URL,
 * a skin and a 0–100 transparency slider. Every change handler enables the Apply button on Form1's
 * shared frmDefInstance; the location handler also shows the zone's name, and the label handler
 * renames the selected tree node.
 */
using System;
using System.Windows.Forms;

namespace WelreLia
{
	/// <summary>
	/// Clock editor: location, label, time and date formats with a live preview, double-click
	/// action, skin and transparency. Form1 fills the location list with the zones.
	/// </summary>
	public class ControlClock : System.Windows.Forms.UserControl
	{
		public System.Windows.Forms.GroupBox gbClock;
		public System.Windows.Forms.ComboBox cbChangeLocation;
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.CheckBox chkDisplayOnClock;
		public System.Windows.Forms.TextBox txtLabel;
		public System.Windows.Forms.ComboBox cbDate;
		public System.Windows.Forms.ComboBox cbTime;
		public System.Windows.Forms.ComboBox cbActionDoubleClick;
		public System.Windows.Forms.TextBox txtURL;
		public System.Windows.Forms.ComboBox cbSkin;
		public System.Windows.Forms.TrackBar tbarTransparency;
		public System.Windows.Forms.Label lblTime;
		public System.Windows.Forms.Label lblDate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// uid of the clock last shown in this editor, as text.
		/// </summary>
		private static string treeviewIndex = "";

		public ControlClock()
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
			this.gbClock = new System.Windows.Forms.GroupBox();
			this.cbChangeLocation = new System.Windows.Forms.ComboBox();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.chkDisplayOnClock = new System.Windows.Forms.CheckBox();
			this.txtLabel = new System.Windows.Forms.TextBox();
			this.cbDate = new System.Windows.Forms.ComboBox();
			this.cbTime = new System.Windows.Forms.ComboBox();
			this.cbActionDoubleClick = new System.Windows.Forms.ComboBox();
			this.txtURL = new System.Windows.Forms.TextBox();
			this.cbSkin = new System.Windows.Forms.ComboBox();
			this.tbarTransparency = new System.Windows.Forms.TrackBar();
			this.lblTime = new System.Windows.Forms.Label();
			this.lblDate = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.gbClock.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbarTransparency)).BeginInit();
			this.SuspendLayout();
			// 
			// gbClock
			// 
			this.gbClock.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.label1, this.cbChangeLocation, this.textBox1, this.chkDisplayOnClock, this.txtLabel,
				this.label2, this.cbDate, this.label3, this.cbTime, this.lblTime, this.lblDate,
				this.label4, this.cbActionDoubleClick, this.label5, this.txtURL,
				this.label6, this.cbSkin, this.label7, this.tbarTransparency});
			this.gbClock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbClock.Location = new System.Drawing.Point(0, 0);
			this.gbClock.Name = "gbClock";
			this.gbClock.Size = new System.Drawing.Size(288, 368);
			this.gbClock.Text = "Clock";
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Size = new System.Drawing.Size(100, 16);
			this.label1.Text = "Location:";
			this.cbChangeLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbChangeLocation.Location = new System.Drawing.Point(8, 38);
			this.cbChangeLocation.MaxDropDownItems = 16;
			this.cbChangeLocation.Name = "cbChangeLocation";
			this.cbChangeLocation.Size = new System.Drawing.Size(272, 21);
			this.cbChangeLocation.SelectedIndexChanged += new System.EventHandler(this.cbChangeLocation_SelectedIndexChanged);
			this.textBox1.Location = new System.Drawing.Point(8, 64);
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(272, 21);
			this.chkDisplayOnClock.Location = new System.Drawing.Point(8, 92);
			this.chkDisplayOnClock.Name = "chkDisplayOnClock";
			this.chkDisplayOnClock.Size = new System.Drawing.Size(112, 20);
			this.chkDisplayOnClock.Text = "Label on clock:";
			this.chkDisplayOnClock.CheckedChanged += new System.EventHandler(this.chkDisplayOnClock_CheckedChanged);
			this.txtLabel.Location = new System.Drawing.Point(120, 92);
			this.txtLabel.MaxLength = 50;
			this.txtLabel.Name = "txtLabel";
			this.txtLabel.Size = new System.Drawing.Size(160, 21);
			this.txtLabel.TextChanged += new System.EventHandler(this.txtLabel_TextChanged);
			this.label2.Location = new System.Drawing.Point(8, 124);
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.Text = "Date:";
			this.cbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbDate.Items.AddRange(new object[] {
				"None", "d.MM.yy", "dd.MM.yyyy", "yyyy/MM/dd", "d MMM", "MMM d",
				"ddd", "ddd d", "ddd d MMM", "ddd MMM d", "dddd", "dddd M/dd/yy"});
			this.cbDate.Location = new System.Drawing.Point(56, 120);
			this.cbDate.MaxDropDownItems = 12;
			this.cbDate.Name = "cbDate";
			this.cbDate.Size = new System.Drawing.Size(104, 21);
			this.cbDate.SelectedIndexChanged += new System.EventHandler(this.cbDate_SelectedIndexChanged);
			this.label3.Location = new System.Drawing.Point(8, 152);
			this.label3.Size = new System.Drawing.Size(48, 16);
			this.label3.Text = "Time:";
			this.cbTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTime.Items.AddRange(new object[] {
				"Default", "12 hours", "24 hours", "HH:mm:ss", "hh:mm:ss tt", "hh:mm tt",
				"h:mm tt", "h:mm t", "HH:mm", "H:mm", "hh tt", "HH"});
			this.cbTime.Location = new System.Drawing.Point(56, 148);
			this.cbTime.MaxDropDownItems = 12;
			this.cbTime.Name = "cbTime";
			this.cbTime.Size = new System.Drawing.Size(104, 21);
			this.cbTime.SelectedIndexChanged += new System.EventHandler(this.cbTime_SelectedIndexChanged);
			this.lblTime.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblTime.Location = new System.Drawing.Point(168, 148);
			this.lblTime.Name = "lblTime";
			this.lblTime.Size = new System.Drawing.Size(112, 21);
			this.lblTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblDate.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblDate.Location = new System.Drawing.Point(168, 120);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(112, 21);
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label4.Location = new System.Drawing.Point(8, 184);
			this.label4.Size = new System.Drawing.Size(272, 16);
			this.label4.Text = "Action on double click:";
			this.cbActionDoubleClick.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbActionDoubleClick.Items.AddRange(new object[] {"None", "Show web page"});
			this.cbActionDoubleClick.Location = new System.Drawing.Point(8, 202);
			this.cbActionDoubleClick.Name = "cbActionDoubleClick";
			this.cbActionDoubleClick.Size = new System.Drawing.Size(272, 21);
			this.cbActionDoubleClick.SelectedIndexChanged += new System.EventHandler(this.cbActionDoubleClick_SelectedIndexChanged);
			this.label5.Location = new System.Drawing.Point(8, 232);
			this.label5.Size = new System.Drawing.Size(40, 16);
			this.label5.Text = "URL:";
			this.txtURL.Location = new System.Drawing.Point(56, 228);
			this.txtURL.Name = "txtURL";
			this.txtURL.Size = new System.Drawing.Size(224, 21);
			this.txtURL.TextChanged += new System.EventHandler(this.txtURL_TextChanged);
			this.label6.Location = new System.Drawing.Point(8, 268);
			this.label6.Size = new System.Drawing.Size(48, 16);
			this.label6.Text = "Skin:";
			this.cbSkin.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbSkin.Items.AddRange(new object[] {"Standard System Clock", "Bamboo", "Honey", "Digital", "Plain"});
			this.cbSkin.Location = new System.Drawing.Point(56, 264);
			this.cbSkin.Name = "cbSkin";
			this.cbSkin.Size = new System.Drawing.Size(224, 21);
			this.cbSkin.SelectedIndexChanged += new System.EventHandler(this.cbSkin_SelectedIndexChanged);
			this.label7.Location = new System.Drawing.Point(8, 300);
			this.label7.Size = new System.Drawing.Size(272, 16);
			this.label7.Text = "Transparency:";
			this.tbarTransparency.Location = new System.Drawing.Point(8, 316);
			this.tbarTransparency.Maximum = 100;
			this.tbarTransparency.Name = "tbarTransparency";
			this.tbarTransparency.Size = new System.Drawing.Size(272, 42);
			this.tbarTransparency.TickFrequency = 10;
			this.tbarTransparency.ValueChanged += new System.EventHandler(this.tbarTransparency_ValueChanged);
			// 
			// ControlClock
			// 
			this.Controls.Add(this.gbClock);
			this.Name = "ControlClock";
			this.Size = new System.Drawing.Size(288, 368);
			this.gbClock.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbarTransparency)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Reads and writes the static uid text, so every ControlClock instance sees the same
		/// value; it starts empty.
		/// </summary>
		public static string GetTreeviewIndex
		{
			get { return treeviewIndex; }
			set { treeviewIndex = value; }
		}

		/// <summary>
		/// Precondition: each location item is a TimeZoneInformation and one is selected; its Name
		/// is copied into the read-only box below the list.
		/// </summary>
		private void cbChangeLocation_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			this.textBox1.Text = ((TimeZoneInformation)this.cbChangeLocation.SelectedItem).Name;
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void chkDisplayOnClock_CheckedChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		/// <summary>
		/// Needs a selected node in Form1's tree; each keystroke overwrites that node's text, so
		/// the tree shows the new label before Apply is pressed.
		/// </summary>
		private void txtLabel_TextChanged(object sender, System.EventArgs e)
		{
			// The clock node is named by its label, as addSavedClocks names it.
			Form1.frmDefInstance.treeView1.SelectedNode.Text = txtLabel.Text;
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		/// <summary>
		/// The date list holds "None" and then custom DateTime format strings, such as "dd.MM.yyyy"
		/// for a two-digit day and month and a four-digit year; this handler only flags the change.
		/// </summary>
		private void cbDate_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void cbTime_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void cbActionDoubleClick_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void txtURL_TextChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void cbSkin_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}

		private void tbarTransparency_ValueChanged(object sender, System.EventArgs e)
		{
			Form1.frmDefInstance.btnApply.Enabled = true;
		}
	}
}
