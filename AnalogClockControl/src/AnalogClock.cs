/*
 * Shows an analog clock in a borderless, semi-transparent, always-on-top square window, drawing
 * hour, minute and second hands over a stretched background picture. A one-second timer converts
 * the current UTC time through the tzi zone object into dateTime and repaints. Both paint handlers
 * derive hand angles from dateTime and use geometry fields that the resize handlers recompute from
 * the window height. Dragging the window or the name label moves it, and the context menu toggles
 * and places the label, saving the label setting to Default2.ini under a section built from the
 * host name and Tag. Many mouse, key and menu handlers record this clock's Tag in a static that
 * all instances share.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;

using System.Collections;

namespace AnalogClockControl
{
	public partial class AnalogClock : Form
	{
		// Class-scope constants
		const float PI = 3.1415927f;

		// Class-scope variables holding the current date/time and time zone
        private DateTime dateTime = new DateTime();
		/// <summary>
		/// Zone object that Load and every timer1 tick pass the UTC time through, so it has to be
		/// set before the form loads.
		/// </summary>
		private TimeZoneInformation tzi;
		
		// Class-scope variables that define clock appearance

		// clock outline position
		private float fRadius = 0, fCenterX = 0, fCenterY = 0;

		// center circle diameter/radius and border thickness
		private float fCenterCircleRadius = 0;
		/// <summary>
		/// Hand lengths in pixels, measured from the center; AnalogClock_Resize and
		/// pictureBox1_Resize recompute them from the window height.
		/// </summary>
		private float fHourLength = 0, fMinLength = 0, fSecLength = 0;

		// clock hands border thicknesses
		private float fHourThickness = 0, fMinThickness = 0, fSecThickness = 0;
		/// <summary>
		/// Drives the once-per-second refresh of dateTime and the repaint; InitializeComponent
		/// enables it at a 1000 ms interval.
		/// </summary>
		private Timer timer1 = null;

		// Class-scope variables that define time zone selection
		public TimeZoneInformation Zone 
		{
			get { return this.tzi; }
			set { this.tzi = value; }
		}

		/// <summary>
		/// Hand colors read by both paint handlers; the second-hand color also fills the center
		/// hub.
		/// </summary>
		public Color hrColor = Color.DarkMagenta;
		public Color minColor = Color.Green;
		public Color secColor = Color.Red;
        private Color circleColor = Color.Red;
        private Color ticksColor = Color.Black;

        public ContextMenu contextMenu1;
		public MenuItem cmAdjust,cmBackground;
		private MenuItem menuItem1;
		public MenuItem cmExit,cmClose;
		private MenuItem menuItem2;
		public PictureBox pictureBox1;
		public Label lblName;
		public MenuItem cmChangeColor, cmHourHand, cmMinuteHand;
		public MenuItem cmSecondHand;
		public ColorDialog clrDlg = new ColorDialog() ;

		/// <summary>
		/// Static, so every AnalogClock instance shares the same value; GetTagIndex and
		/// GetImageIndex read and write these.
		/// </summary>
		public static string GetTag = "";
		public static string GetImage = "";

		/// <summary>
		/// Settings file in the application's startup folder, used to persist the label visibility
		/// for each clock.
		/// </summary>
		private IniFile ini2 = new IniFile(Application.StartupPath+@"\"+"Default2.ini");
		public int n=0;
		public ArrayList arrayOfImages = new ArrayList ();
        private MenuItem menuItem3;
        public MenuItem cmSetAlarm;
		/// <summary>
		/// Index into arrayOfImages of the picture that timer2 shows next.
		/// </summary>
		private int nextImage =0;
        private MenuItem menuItem4;
        public MenuItem cmOnTop;
        /// <summary>
        /// Negated position of the left-button press inside the window; adding it to the screen
        /// mouse position keeps the grabbed point under the cursor while dragging.
        /// </summary>
        public Point mouse_offset;
        /// <summary>
        /// True only between a press and a release on lblName, so the label follows the mouse only
        /// while held.
        /// </summary>
        private Boolean isLabelSelected = false;
        private MenuItem menuItem5;
        public MenuItem cmHideShow;
        public MenuItem cmLabelLocation;
        public MenuItem cmTopLeft;
        public MenuItem cmTopRight;
        public MenuItem cmBottomLeft;
        public MenuItem cmBottomRight;
        public MenuItem cmImages;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Point inside lblName where the press happened, subtracted in Drag so the label keeps
        /// that point under the cursor.
        /// </summary>
        private Point dragPoint;
        public System.Windows.Forms.Timer timer2;
        public MenuItem cmPreferences;
        public ToolTip toolTip1;
        public Label label1;
        public FolderBrowserDialog fdlg;

        // Constructor
        public AnalogClock()
		{
			InitializeComponent();
		}

		// Cleanup any resources being used
		protected override void Dispose( bool disposing )
		{
			// Releases the components container, which owns timer1, timer2 and toolTip1, only on
			// an explicit dispose and not during finalization.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the 147 by 147 borderless window at 0.75 opacity, fills it with pictureBox1
		/// stretching its image, and gives the form, picture box and label the same context menu;
		/// timer2 (5000 ms) starts disabled.
		/// </summary>
		private void InitializeComponent()
		{ 
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnalogClock));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.cmPreferences = new System.Windows.Forms.MenuItem();
            this.cmAdjust = new System.Windows.Forms.MenuItem();
            this.cmSetAlarm = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.cmOnTop = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.cmLabelLocation = new System.Windows.Forms.MenuItem();
            this.cmTopLeft = new System.Windows.Forms.MenuItem();
            this.cmTopRight = new System.Windows.Forms.MenuItem();
            this.cmBottomLeft = new System.Windows.Forms.MenuItem();
            this.cmBottomRight = new System.Windows.Forms.MenuItem();
            this.cmHideShow = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.cmBackground = new System.Windows.Forms.MenuItem();
            this.cmImages = new System.Windows.Forms.MenuItem();
            this.cmChangeColor = new System.Windows.Forms.MenuItem();
            this.cmHourHand = new System.Windows.Forms.MenuItem();
            this.cmMinuteHand = new System.Windows.Forms.MenuItem();
            this.cmSecondHand = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.cmClose = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.cmExit = new System.Windows.Forms.MenuItem();
            this.lblName = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmPreferences,
            this.cmAdjust,
            this.cmSetAlarm,
            this.menuItem3,
            this.cmOnTop,
            this.menuItem4,
            this.cmLabelLocation,
            this.cmHideShow,
            this.menuItem5,
            this.cmBackground,
            this.cmImages,
            this.cmChangeColor,
            this.menuItem2,
            this.cmClose,
            this.menuItem1,
            this.cmExit});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // cmPreferences
            // 
            this.cmPreferences.Index = 0;
            this.cmPreferences.Text = "Preferences";
            // 
            // cmAdjust
            // 
            this.cmAdjust.Index = 1;
            this.cmAdjust.Text = "Adjust system Date/Time";
            this.cmAdjust.Click += new System.EventHandler(this.cmAdjust_Click);
            // 
            // cmSetAlarm
            // 
            this.cmSetAlarm.Index = 2;
            this.cmSetAlarm.Text = "Set Alarm";
            this.cmSetAlarm.Click += new System.EventHandler(this.cmSetAlarm_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 3;
            this.menuItem3.Text = "-";
            // 
            // cmOnTop
            // 
            this.cmOnTop.Checked = true;
            this.cmOnTop.Index = 4;
            this.cmOnTop.Text = "On Top";
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 5;
            this.menuItem4.Text = "-";
            // 
            // cmLabelLocation
            // 
            this.cmLabelLocation.Index = 6;
            this.cmLabelLocation.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmTopLeft,
            this.cmTopRight,
            this.cmBottomLeft,
            this.cmBottomRight});
            this.cmLabelLocation.Text = "Set Label Location";
            // 
            // cmTopLeft
            // 
            this.cmTopLeft.Index = 0;
            this.cmTopLeft.Text = "Top Left";
            this.cmTopLeft.Click += new System.EventHandler(this.cmTopLeft_Click);
            // 
            // cmTopRight
            // 
            this.cmTopRight.Index = 1;
            this.cmTopRight.Text = "Top Right";
            this.cmTopRight.Click += new System.EventHandler(this.cmTopRight_Click);
            // 
            // cmBottomLeft
            // 
            this.cmBottomLeft.Index = 2;
            this.cmBottomLeft.Text = "Bottom Left ";
            this.cmBottomLeft.Click += new System.EventHandler(this.cmBottomLeft_Click);
            // 
            // cmBottomRight
            // 
            this.cmBottomRight.Index = 3;
            this.cmBottomRight.Text = "Bottom Right";
            this.cmBottomRight.Click += new System.EventHandler(this.cmBottomRight_Click);
            // 
            // cmHideShow
            // 
            this.cmHideShow.Checked = true;
            this.cmHideShow.Index = 7;
            this.cmHideShow.Text = "Show Label";
            this.cmHideShow.Click += new System.EventHandler(this.cmHideShow_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 8;
            this.menuItem5.Text = "-";
            // 
            // cmBackground
            // 
            this.cmBackground.Index = 9;
            this.cmBackground.Text = "Background Image";
            this.cmBackground.Click += new System.EventHandler(this.cmBackground_Click);
            // 
            // cmImages
            // 
            this.cmImages.Index = 10;
            this.cmImages.Text = "Folder Images";
            this.cmImages.Click += new System.EventHandler(this.cmImages_Click);
            // 
            // cmChangeColor
            // 
            this.cmChangeColor.Index = 11;
            this.cmChangeColor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.cmHourHand,
            this.cmMinuteHand,
            this.cmSecondHand});
            this.cmChangeColor.Text = "Change Color";
            // 
            // cmHourHand
            // 
            this.cmHourHand.Index = 0;
            this.cmHourHand.Text = "Hour Hand";
            this.cmHourHand.Click += new System.EventHandler(this.cmHourHand_Click);
            // 
            // cmMinuteHand
            // 
            this.cmMinuteHand.Index = 1;
            this.cmMinuteHand.Text = "Minute Hand";
            this.cmMinuteHand.Click += new System.EventHandler(this.cmMinuteHand_Click);
            // 
            // cmSecondHand
            // 
            this.cmSecondHand.Index = 2;
            this.cmSecondHand.Text = "Second Hand";
            this.cmSecondHand.Click += new System.EventHandler(this.cmSecondHand_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 12;
            this.menuItem2.Text = "-";
            // 
            // cmClose
            // 
            this.cmClose.Index = 13;
            this.cmClose.Text = "Close";
            this.cmClose.Click += new System.EventHandler(this.cmClose_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 14;
            this.menuItem1.Text = "-";
            // 
            // cmExit
            // 
            this.cmExit.Index = 15;
            this.cmExit.Text = "E&xit";
            this.cmExit.Click += new System.EventHandler(this.cmExit_Click);
            // 
            // lblName
            // 
            this.lblName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblName.ContextMenu = this.contextMenu1;
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(34, 85);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(78, 16);
            this.lblName.TabIndex = 0;
            this.lblName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseUp);
            this.lblName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseMove);
            this.lblName.MouseLeave += new System.EventHandler(this.lblName_MouseLeave);
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            this.pictureBox1.ContextMenu = this.contextMenu1;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(147, 147);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
            this.pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
            this.pictureBox1.MouseHover += new System.EventHandler(this.pictureBox1_MouseHover);
            this.pictureBox1.DoubleClick += new System.EventHandler(this.pictureBox1_DoubleClick);
            this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
            this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
            // 
            // timer2
            // 
            this.timer2.Interval = 5000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 200;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 40);
            this.label1.Name = "label1";
            this.label1.TabIndex = 2;
            this.label1.Visible = false;
            // 
            // AnalogClock
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(147, 147);
            this.ContextMenu = this.contextMenu1;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AnalogClock";
            this.Opacity = 0.75;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.Transparent;
            this.Resize += new System.EventHandler(this.AnalogClock_Resize);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.AnalogClock_MouseDown);
            this.Load += new System.EventHandler(this.AnalogClock_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.AnalogClock_KeyUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.AnalogClock_MouseWheel);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.AnalogClock_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AnalogClock_MouseMove);
            this.ResumeLayout(false);

		}
		#endregion

		// Initialize this window
		private void AnalogClock_Load(object sender, System.EventArgs e)
		{
		    //the time from system time will be displayed on analog clock
			DateTime now = DateTime.Now;        
	        // Converts to UTC first so that the zone object, not the machine's local zone, decides
	        // the displayed time.
	        DateTime universalTime = now.ToUniversalTime();        
            dateTime = tzi.FromUniversalTime(universalTime);                    
			// Runs the resize logic once so the hand geometry exists before the first paint.
			AnalogClock_Resize(sender, e);
		}

		// Setup a timer whose events will draw the new hand positions
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			//the time from system time will be displayed on analog clock
			DateTime now = DateTime.Now;        
			DateTime universalTime = now.ToUniversalTime();        
            // Only updates dateTime; the Refresh below repaints the hands from it.
            dateTime = tzi.FromUniversalTime(universalTime); 

			// Update the window to display the updated hands
			this.Refresh();
		}

		// Methods that start/stop the clock timer
		public void Start()
		{ 
			// Enables the timer and repaints right away instead of waiting up to a second for the
			// first tick.
			timer1.Enabled = true;
			this.Refresh();
		}
		public void Stop() 
		{ 
			// Disabling the timer freezes dateTime, so the hands stay where they were last drawn.
			timer1.Enabled = false;
		}

		// Private methods to convert from time/angle to x,y
		private void DrawLine(float fThickness, float fLength, Color color, float fRadians, System.Windows.Forms.PaintEventArgs e)
		{
			// Angle is clockwise from twelve o'clock, because screen y grows downward: tip at (cx
			// + L sin a, cy - L cos a); the line starts L/9 past the center on the opposite side,
			// giving a short tail. For L = 49 at a = 0 it runs from (cx, cy + 5.4) up to (cx, cy -
			// 49).
			using (Pen pen = new Pen(color, fThickness))
				e.Graphics.DrawLine(pen, 
					fCenterX - (float)((fLength/9)*System.Math.Sin(fRadians)),
					fCenterY + (float)((fLength/9)*System.Math.Cos(fRadians)),
					fCenterX + (float)(fLength*System.Math.Sin(fRadians)),
					fCenterY - (float)(fLength*System.Math.Cos(fRadians))
					);
			}
		/// <summary>
		/// Fills a four-point kite: A and B sit 2 times the thickness to either side of the center,
		/// perpendicular to the hand, C is the tip at full length, and D is 4 times the thickness
		/// behind the center.
		/// </summary>
		private void DrawPolygon(float fThickness, float fLength, Color color, float fRadians, System.Windows.Forms.PaintEventArgs e)
		{					
			PointF pointA = new PointF((float)(fCenterX + (fThickness*2)*System.Math.Sin(fRadians + (PI/2))),
				(float)(fCenterY - (fThickness*2)*System.Math.Cos(fRadians + (PI/2))));
			PointF pointB = new PointF((float)(fCenterX + (fThickness*2)* System.Math.Sin(fRadians - (PI/2))),
				(float)(fCenterY - (fThickness*2)* System.Math.Cos(fRadians - (PI/2))) );
			PointF pointC = new PointF((float)(fCenterX + (float)(fLength*System.Math.Sin(fRadians))),
				(float)(fCenterY - (float)(fLength*System.Math.Cos(fRadians))));
			PointF pointD = new PointF((float)(fCenterX - (fThickness*4)*System.Math.Sin(fRadians)),
				(float)(fCenterY - (fThickness*-4)*System.Math.Cos(fRadians))	);


			// Order A, D, B, C walks around the outline so the polygon does not cross itself.
			PointF[] polyPoints = new PointF[]{pointA, pointD, pointB, pointC};
			using (SolidBrush brush = new SolidBrush(color))
				e.Graphics.FillPolygon(brush, polyPoints);
			}

        //**************************************************************************
        //This function is for backgound
        private void AnalogClock_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Define the angles of the three hands
            float fOurHourRadians = ((dateTime.Hour % 12) + (dateTime.Minute / 60F)) * (360 / 12) * (PI / 180);
            // The hour angle includes the minute fraction, so at 3:30 it is (3 + 0.5) × 30 = 105
            // degrees, about 1.83 radians; the minute and second angles use 6 degrees per unit,
            // without fractions, so they move in whole steps.
            float fOurMinRadians = (dateTime.Minute) * 6 * (PI / 180);
            float fOurSecRadians = (dateTime.Second) * 6 * (PI / 180);
            // Redraw the three hands

            DrawPolygon(fHourThickness, fHourLength, hrColor, fOurHourRadians, e);
            DrawPolygon(fMinThickness, fMinLength, minColor, fOurMinRadians, e);
            // The second hand is a thin line rather than a kite, and the hub is drawn last so it
            // covers where the three hands meet.
            DrawLine(fSecThickness, fSecLength, secColor, fOurSecRadians, e);
            using (SolidBrush brush = new SolidBrush(secColor))
                e.Graphics.FillEllipse(brush, fCenterX - fCenterCircleRadius / 2, fCenterY - fCenterCircleRadius / 2, fCenterCircleRadius, fCenterCircleRadius);        

        }

        //This function is for resizing
        private void AnalogClock_Resize(object sender, System.EventArgs e)
        {
            // Determine length and thickness of clock hands based on clock size
            // Width is determined by height
            this.Width = this.Height;
            // Determine clock dimensions
            fRadius = (Height / 3);
            // Integer halves of the client size: 147 gives a center at (73, 73).
            fCenterX = (ClientSize.Width / 2);
            fCenterY = (ClientSize.Height / 2);

            // Adjust length of each hand
            fHourLength = ((Height / 3F) / 1.45F);
            // At a height of 147 the lengths are about 33.8 (hour), 44.5 (minute) and 49 (second).
            fMinLength = ((Height / 3F) / 1.10F);
            fSecLength = ((Height / 3F) / 1.0F);
            // Adjust thickness of each hand
            fHourThickness = (Height / 50F);
            fMinThickness = (Height / 75F);
            // At a height of 147 the thicknesses are 2.94, 1.96 and 1.47.
            fSecThickness = (Height / 100F);
            // Adjust center circle diameter
            fCenterCircleRadius = (Height / 35);
            this.Refresh();
        }

        //******************************************************************
        //This function is for image
        private void pictureBox1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            // Define the angles of the three hands
            float fOurHourRadians = ((dateTime.Hour % 12) + (dateTime.Minute / 60F)) * (360 / 12) * (PI / 180);
            float fOurMinRadians = (dateTime.Minute) * 6 * (PI / 180);
            float fOurSecRadians = (dateTime.Second) * 6 * (PI / 180);
            // Redraw the three hands

            DrawPolygon(fHourThickness, fHourLength, hrColor, fOurHourRadians, e);
            DrawPolygon(fMinThickness, fMinLength, minColor, fOurMinRadians, e);
            DrawLine(fSecThickness, fSecLength, secColor, fOurSecRadians, e);
            using (SolidBrush brush = new SolidBrush(secColor))
                e.Graphics.FillEllipse(brush, fCenterX - fCenterCircleRadius / 2, fCenterY - fCenterCircleRadius / 2, fCenterCircleRadius, fCenterCircleRadius);        
        }

        /// <summary>
        /// Repeats the form's resize calculation when the picture box changes size, still sizing
        /// from the form's height.
        /// </summary>
        private void pictureBox1_Resize(object sender, System.EventArgs e)
        {
            // Determine length and thickness of clock hands based on clock size
            this.Width = this.Height;
            // Determine clock dimensions
            fRadius = (Height / 3);
            fCenterX = (ClientSize.Width / 2);
            fCenterY = (ClientSize.Height / 2);

            // Adjust length of each hand
            fHourLength = ((Height / 3F) / 1.45F);
            fMinLength = ((Height / 3F) / 1.10F);
            fSecLength = ((Height / 3F) / 1.0F);
            // Adjust thickness of each hand
            fHourThickness = (Height / 50F);
            fMinThickness = (Height / 75F);
            fSecThickness = (Height / 100F);
            // Adjust center circle diameter
            fCenterCircleRadius = (Height / 35);
            this.Refresh();
        }




        //****************************************************************************
        private void AnalogClock_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Dragging the clock with the left button moves the window
            if (e.Button == System.Windows.Forms.MouseButtons.Left) {

                Point posPoint = Control.MousePosition;
                posPoint.Offset(this.mouse_offset.X, this.mouse_offset.Y);
                // Example: a press at (20,30) stores (-20,-30); with the mouse at screen (500,400)
                // the window moves to (480,370).
                this.Location = posPoint;
            }
        }

        private void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The picture box starts at (0,0), so its mouse coordinates equal form coordinates and
            // the same drag offset works for both.
            GetTagIndex = this.Tag.ToString();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {

                Point posPoint = Control.MousePosition;
                posPoint.Offset(this.mouse_offset.X, this.mouse_offset.Y);
                this.Location = posPoint;
            }
        }

        private void AnalogClock_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Stores this clock's Tag in the static shared by all instances, marking it as the
            // clock last interacted with.
            GetTagIndex = this.Tag.ToString();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                mouse_offset = new Point(-e.X, -e.Y);
        }

        private void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
                mouse_offset = new Point(-e.X, -e.Y);
        }

        private void lblName_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
            // The grab point is in label coordinates; lblName_MouseMove and Drag use it to move
            // the label rather than the window.
            dragPoint = new Point(e.X, e.Y);
            isLabelSelected = true;
        }

        private void AnalogClock_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }    
         
        private void AnalogClock_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmAdjust_Click(object sender, System.EventArgs e)
        {
            Shell32.ShellClass sc = new Shell32.ShellClass();
            // Uses the Windows shell automation object to open the system date and time settings;
            // the clock itself is not changed here.
            sc.SetTime();
        }

        public void cmSetAlarm_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmBackground_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmImages_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmHourHand_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmMinuteHand_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmSecondHand_Click(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        private void cmHideShow_Click(object sender, System.EventArgs e)
        {            
            GetTagIndex = this.Tag.ToString();
            // Tag has to parse as an integer; with host name PC1 and Tag 2 the section becomes
            // PC1:clock2.
            int uid = Int32.Parse(this.Tag.ToString());
            string hostname = Dns.GetHostName();
            string section = hostname + ":" + "clock" + uid;

            // Toggles the label, the menu check and the location submenu together, then writes the
            // new state as the text true or false.
            if (cmHideShow.Checked==true)
            {
                lblName.Visible = false;
                cmHideShow.Checked=false;
                cmLabelLocation.Enabled=false ;
                ini2.IniWriteValue(section, "showlabelonclock", "false");
            }
            else
            {
                lblName.Visible = true;
                cmHideShow.Checked=true;
                cmLabelLocation.Enabled=true ;
                ini2.IniWriteValue(section, "showlabelonclock", "true");
            }        
        }

        private void cmTopLeft_Click(object sender, System.EventArgs e)
        {
            lblName.Location = new Point(0, 0);
        }

        private void cmTopRight_Click(object sender, System.EventArgs e)
        {
            // Right-aligns using the window width: with a width of 147 and a label 78 wide, x =
            // 69.
            lblName.Location = new Point(this.Size.Width - lblName.Width, 0);
        }

        private void cmBottomLeft_Click(object sender, System.EventArgs e)
        {
            lblName.Location = new Point(0, this.Size.Height - lblName.Height);
        }

        private void cmBottomRight_Click(object sender, System.EventArgs e)
        {
            lblName.Location = new Point(this.Size.Width - lblName.Width, this.Size.Height - lblName.Height);
        }

        private void cmClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void cmExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void lblName_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // If LeftButton flag is set, display new label location on owner
            if (isLabelSelected)
            {
                // Converts the mouse position from label coordinates to form coordinates by adding
                // the label's current location.
                Point PointOnOwner = new Point(lblName.Location.X + e.X, lblName.Location.Y + e.Y);
                lblName.Location = Drag(PointOnOwner);
            }
        }

        private void lblName_MouseLeave(object sender, System.EventArgs e)
        {
            this.Cursor=Cursors.Default;
        }

        private void lblName_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            isLabelSelected = false;
        }

        private void timer2_Tick(object sender, System.EventArgs e)
        {

            if (arrayOfImages.Count >0)
            {
                // Shows the next image in place of the one before, which is disposed, then
                // advances and wraps to 0 after the last. An empty list leaves the current image
                // in place.
                Image previous = pictureBox1.Image;
                pictureBox1.Image = Image.FromFile(arrayOfImages[nextImage].ToString());
                if (previous != null) previous.Dispose();
                nextImage++;
                if (nextImage == arrayOfImages.Count) nextImage = 0;
            }
        }

        private void pictureBox1_DoubleClick(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();

        }

        /// <summary>
        /// Subtracts the grab point from a form-coordinate mouse position, giving the label
        /// location that keeps the grabbed pixel under the cursor.
        /// </summary>
        public Point Drag(Point pt)
        {
            Point newPoint = new Point(pt.X - dragPoint.X, pt.Y - dragPoint.Y);   // Find delta
            return newPoint;
        }

        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            // Syncs the check marks with the real label visibility and TopMost state each time the
            // menu opens.
            if (lblName.Visible) cmHideShow.Checked = true; else cmHideShow.Checked = false;
            if (this.TopMost) cmOnTop.Checked = true; else cmOnTop.Checked = false;
        }

        private void pictureBox1_MouseHover(object sender, System.EventArgs e)
        {
            GetTagIndex = this.Tag.ToString();
        }

        public Color HourHandColor
        {
            get { return hrColor; }
            set { hrColor = value; }
        }

        public Color MinuteHandColor
        {
            get { return minColor; }
            set { minColor = value; }
        }

        public Color SecondHandColor
        {
            get { return secColor; }
            // Setting the second-hand color also updates circleColor.
            set { secColor = value; circleColor = value; }
        }

        public Color TicksColor
        {
            get { return ticksColor; }
            set { ticksColor = value; }
        }

        /// <summary>
        /// Static accessor over GetTag, so a value written by one clock can be read through any
        /// instance or the class.
        /// </summary>
        public static string GetTagIndex
        {
            get { return GetTag; }
            set { GetTag = value; }
        }

        public static string GetImageIndex
        {
            get { return GetImage; }
            set { GetImage = value; }
        }
    }
}
