/*
 * Alarm message window: a topmost, screen-centred form whose single four-column details list fills
 * it, with rows selected whole; the constructor builds it all through InitializeComponent.
 */
using System.Windows.Forms;
namespace WelreLia
{
	/// <summary>
	/// Message window listing alarms that went off: when, alarm and action text, time, clock.
	/// </summary>
	public class Form2 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.ListView lstMessage;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;

		public Form2()
		{
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.lstMessage = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.SuspendLayout();
			this.columnHeader1.Text = "When";
			this.columnHeader1.Width = 60;
			this.columnHeader2.Text = "Alarm";
			this.columnHeader2.Width = 180;
			this.columnHeader3.Text = "Time";
			this.columnHeader3.Width = 140;
			this.columnHeader4.Text = "Clock";
			this.columnHeader4.Width = 100;
			this.lstMessage.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader3,
				this.columnHeader4});
			this.lstMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstMessage.FullRowSelect = true;
			this.lstMessage.Name = "lstMessage";
			this.lstMessage.View = System.Windows.Forms.View.Details;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 176);
			this.Controls.Add(this.lstMessage);
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Message";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
