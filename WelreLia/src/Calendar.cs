/*
 * Fixed-size window that shows a single MonthCalendar with week numbers; the equal minimum and
 * maximum sizes, together with the disabled maximise and minimise boxes, stop it from being
 * resized.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace WelreLia
{
    /// <summary>
    /// Summary description for Calendar.
    /// </summary>
    public class Calendar : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private System.ComponentModel.Container components = null;

        public Calendar()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases components only when disposing is true, then passes control to the base Form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

		private void InitializeComponent()
        {
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SuspendLayout();
            this.monthCalendar1.Location = new System.Drawing.Point(0, 0);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.ShowWeekNumbers = true;
            this.monthCalendar1.TabIndex = 0;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(200, 156);
            this.Controls.Add(this.monthCalendar1);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(208, 190);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(208, 190);
            this.Name = "Calendar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Calendar";
            this.ResumeLayout(false);
        }
	}
}
