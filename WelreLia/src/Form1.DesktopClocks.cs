using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AnalogClockControl;

namespace WelreLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Lays out the desktop clocks: the old windows are closed, then one AnalogClock per clock
		/// node in tree order goes into currentClockCol, so currentClockCol[i] is the window of
		/// treeView1.Nodes[i]. A window is shown only while its clock is checked.
		/// </summary>
		public void showClocks()
		{
			foreach (AnalogClock old in currentClockCol)
				old.Dispose();
			currentClockCol.Clear();
			for (int c = 0; c < treeView1.Nodes.Count; c++)
			{
				NewClock nk = (NewClock)treeView1.Nodes[c].Tag;
				nk.uid = c + 1;
				AnalogClock clock = new AnalogClock();
				clock.Tag = nk.uid;
				clock.Zone = zoneOf(nk);
				clock.Location = new Point(nk.GetLocX(), nk.GetLocY());
				clock.lblName.Text = nk.GetLabelName();
				clock.lblName.Visible = nk.GetChkDisplayOnClock();
				clock.Opacity = nk.GetOpacity();
				clock.HourHandColor = ColorTranslator.FromHtml(nk.GetHR());
				clock.MinuteHandColor = ColorTranslator.FromHtml(nk.GetMIN());
				clock.SecondHandColor = ColorTranslator.FromHtml(nk.GetSEC());
				if (File.Exists(nk.GetImage()))
					clock.pictureBox1.Image = Image.FromFile(nk.GetImage());
				if (Directory.Exists(nk.GetImagePath()))
					showFolderImages(clock, nk.GetImagePath());
				// The name label shows the stored font size and follows its font, as the limits of
				// MyClockForm_KeyUp need.
				clock.lblName.AutoSize = true;
				clock.lblName.Font = new Font(clock.lblName.Font.FontFamily, float.Parse(nk.GetFont()));
				clock.KeyUp += new KeyEventHandler(this.MyClockForm_KeyUp);
				clock.pictureBox1.MouseHover += new EventHandler(this.label1_MouseHover);
				clock.pictureBox1.MouseUp += new MouseEventHandler(this.label1_MouseUp);
				clock.cmPreferences.Click += new EventHandler(this.cmPreferences_Click);
				clock.cmSetAlarm.Click += new EventHandler(this.cmSetAlarm_Click);
				clock.cmOnTop.Click += new EventHandler(this.cmOnTop_Click);
				clock.cmHourHand.Click += new EventHandler(this.cmHandColor_Click);
				clock.cmMinuteHand.Click += new EventHandler(this.cmHandColor_Click);
				clock.cmSecondHand.Click += new EventHandler(this.cmHandColor_Click);
				clock.cmBackground.Click += new EventHandler(this.cmBackground_Click);
				clock.cmImages.Click += new EventHandler(this.cmImages_Click);
				clock.cmHideShow.Click += new EventHandler(this.cmHideShow_Click);
				currentClockCol.Add(clock);
				if (treeView1.Nodes[c].Checked)
					clock.Show();
			}
		}

		/// <summary>
		/// The zone whose text the clock stores as its location; the machine's own zone when none
		/// has that text.
		/// </summary>
		private TimeZoneInformation zoneOf(NewClock nk)
		{
			foreach (TimeZoneInformation zone in m_zones)
				if (zone.DisplayName == nk.GetLocationName())
					return zone;
			return TimeZoneInformation.CurrentTimeZone;
		}

		/// <summary>
		/// The window's picture cycles through the folder's images.
		/// </summary>
		private static void showFolderImages(AnalogClock clock, string folder)
		{
			string[] kinds = {".jpg", ".jpeg", ".jpe", ".jfif", ".gif", ".png", ".bmp", ".tif", ".tiff"};
			clock.arrayOfImages.Clear();
			foreach (string file in Directory.GetFiles(folder))
				if (Array.IndexOf(kinds, Path.GetExtension(file).ToLower()) >= 0)
					clock.arrayOfImages.Add(file);
			clock.timer2.Enabled = true;
		}

		/// <summary>
		/// The clock whose window last recorded its Tag in GetTag: its index in the tree and in
		/// currentClockCol.
		/// </summary>
		private int clockIndex()
		{
			return int.Parse(AnalogClock.GetTag) - 1;
		}

		private string clockSection(int index)
		{
			return System.Net.Dns.GetHostName() + ":" + "clock" + (index + 1);
		}

		private void cmPreferences_Click(object sender, System.EventArgs e)
		{
			this.Show();
			this.WindowState = FormWindowState.Normal;
			this.Activate();
		}

		private void cmSetAlarm_Click(object sender, System.EventArgs e)
		{
			cmPreferences_Click(sender, e);
			treeView1.SelectedNode = treeView1.Nodes[clockIndex()].Nodes[0];
		}

		private void cmOnTop_Click(object sender, System.EventArgs e)
		{
			AnalogClock clock = (AnalogClock)currentClockCol[clockIndex()];
			clock.TopMost = !clock.TopMost;
		}

		/// <summary>
		/// The window has shown or hidden its label and stored that; the clock and, while it is
		/// selected, its editor follow, so the next saveValues keeps it.
		/// </summary>
		private void cmHideShow_Click(object sender, System.EventArgs e)
		{
			int index = clockIndex();
			bool shown = ((AnalogClock)currentClockCol[index]).lblName.Visible;
			((NewClock)treeView1.Nodes[index].Tag).SetChkDisplayOnClock(shown);
			if (treeView1.SelectedNode == treeView1.Nodes[index])
				ctrlClock1.chkDisplayOnClock.Checked = shown;
		}

		private void cmHandColor_Click(object sender, System.EventArgs e)
		{
			int index = clockIndex();
			AnalogClock clock = (AnalogClock)currentClockCol[index];
			NewClock nk = (NewClock)treeView1.Nodes[index].Tag;
			if (clock.clrDlg.ShowDialog() != DialogResult.OK)
				return;
			string color = ColorTranslator.ToHtml(clock.clrDlg.Color);
			if (sender == clock.cmHourHand)
			{
				clock.HourHandColor = clock.clrDlg.Color;
				nk.SetHR(color);
				ini2.IniWriteValue(clockSection(index), "hourhandcolor", color);
			}
			if (sender == clock.cmMinuteHand)
			{
				clock.MinuteHandColor = clock.clrDlg.Color;
				nk.SetMIN(color);
				ini2.IniWriteValue(clockSection(index), "minutehandcolor", color);
			}
			if (sender == clock.cmSecondHand)
			{
				clock.SecondHandColor = clock.clrDlg.Color;
				nk.SetSEC(color);
				ini2.IniWriteValue(clockSection(index), "secondhandcolor", color);
			}
			clock.Refresh();
		}

		private void cmBackground_Click(object sender, System.EventArgs e)
		{
			int index = clockIndex();
			OpenFileDialog openFileDialog1 = new OpenFileDialog();
			openFileDialog1.Filter = "Images | *.jpeg;*.gif;*.tiff;*.jpg;*.png;*.jpe;*.jfif;*.tif;*.bmp";
			if (openFileDialog1.ShowDialog() != DialogResult.OK)
				return;
			((AnalogClock)currentClockCol[index]).pictureBox1.Image = Image.FromFile(openFileDialog1.FileName);
			((NewClock)treeView1.Nodes[index].Tag).SetImage(openFileDialog1.FileName);
			ini2.IniWriteValue(clockSection(index), "image", openFileDialog1.FileName);
		}

		private void cmImages_Click(object sender, System.EventArgs e)
		{
			int index = clockIndex();
			FolderBrowserDialog folderDialog = new FolderBrowserDialog();
			if (folderDialog.ShowDialog() != DialogResult.OK)
				return;
			showFolderImages((AnalogClock)currentClockCol[index], folderDialog.SelectedPath);
			((NewClock)treeView1.Nodes[index].Tag).SetImagePath(folderDialog.SelectedPath);
			ini2.IniWriteValue(clockSection(index), "imagepath", folderDialog.SelectedPath);
		}
	}
}
