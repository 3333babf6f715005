/*
 * Sets up the clock settings form when it loads and builds the default clock that a first run
 * starts with. Form1_Load fills the combo boxes and the time-zone list. It then reads a TKRef
 * value under the current user's registry key to choose between two paths: a first run calls add
 * and saveValues and then writes the marker, while later runs call addSavedClocks. add reads
 * defaults from ini1 into a NewClock and two Background profiles, hangs them as Tags on a new tree
 * branch and copies their values into the ctrlClock1 and ctrlBackgroundTooltip editors. Tree and
 * radio-button handlers are attached only after loading has set the selection.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Data;
using System.IO;

using AnalogClockControl;
using System.Security.Principal;
using Microsoft.Win32;
namespace WelreLia
{
	#region Form1 

	public partial class Form1 : System.Windows.Forms.Form
	{
		private void Form1_Load(object sender, System.EventArgs e)
		{
			
			
			// Passing false resumes layout without forcing an immediate layout pass.
			this.treeView1.ResumeLayout(false);
			
			
		
			// Default selections are set by position, so each combo box must already hold more
			// items than the index; cbReminder needs at least three, or the assignment throws.
			ctrlAlarmDesc.cbReminder.SelectedIndex = 2;
			ctrlAlarmDesc.cbAction.SelectedIndex = 0;
			this.cbTickColors.SelectedIndex = 0;
			this.textBox4.Text = System.Environment.UserName + System.Environment.NewLine + System.Environment.MachineName;
			
			// The zones are sorted with TimeZoneComparer before AddRange, so m_zones and the
			// location list share that order.
			m_zones = TimeZoneInformation.EnumZones();
			Array.Sort(m_zones, new TimeZoneComparer());
			this.ctrlClock1.cbChangeLocation.Items.AddRange(m_zones);

			string tkRegSubKeyName = @"Software\Microsoft\Windows\CurrentVersion\Uninstall\st6unst#1\Settings";
			string tkRegValue= string.Empty;
			// CreateSubKey opens the key when it exists and creates it otherwise, so the read
			// below works on a first run too; a missing TKRef value comes back as null.
			RegistryKey subkeyTK = Registry.CurrentUser.CreateSubKey(tkRegSubKeyName);
			tkRegValue = (string)subkeyTK.GetValue("TKRef");
			// Null, or any text other than exactly "Enable" (the comparison is case-sensitive),
			// takes the first-run path.
			if (tkRegValue != "Enable") 
            {
                if (File.Exists(Application.StartupPath + @"\Default2.ini"))
                    File.Delete(Application.StartupPath + @"\Default2.ini");
				add();
				// The next start reads the clocks back from Default2.ini through addSavedClocks.
				saveValues();
				// This keeps cbClocks non-empty on this path, so the SelectedIndex of 0 set below
				// has an item to select.
				this.cbClocks.Items.Add("New Clock");
				tkRegValue = (string)subkeyTK.GetValue("TKRef");
				// The value read on the previous line is overwritten straight away; only writing
				// "Enable" matters, so that later loads take the addSavedClocks path.
				tkRegValue="Enable";
				subkeyTK.SetValue("TKRef", tkRegValue);
				ff = false ;
			}
			else 
			{
				// On later runs the clocks come from addSavedClocks instead of the ini defaults
				// that add uses.
				addSavedClocks();

			}
			// The key is closed after either branch, once both the read and the possible write are
			// done.
			subkeyTK.Close();

			// Index 0 needs at least one item in cbClocks; the first-run path adds one above.
			this.cbClocks.SelectedIndex =0;
			// The editor panel shows the node that loading left selected.
			treeView1_AfterSelect(this.treeView1, new TreeViewEventArgs(this.treeView1.SelectedNode));

			// These run after the manual treeView1_AfterSelect call, so whatever that call left
			// these buttons at, they start disabled.
			this.btnRemove.Enabled = false;
			this.btnMoveDown.Enabled = false;
			this.btnMoveUp.Enabled = false;
			this.btnApply.Enabled = false;

			// Subscribing only here means the selection changes made while loading do not run
			// these handlers through these subscriptions.
			this.treeView1.AfterSelect +=  new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
			this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
			ctrlAlarmDesc.rbtnOneTime.CheckedChanged += new System.EventHandler(this.rbtnOneTime_CheckedChanged); 
			ctrlAlarmDesc.rbtnDaily.CheckedChanged += new System.EventHandler(this.rbtnDaily_CheckedChanged); 
			ctrlAlarmDesc.rbtnWeekly.CheckedChanged += new System.EventHandler(this.rbtnWeekly_CheckedChanged); 
			ctrlAlarmDesc.rbtnMonthly.CheckedChanged += new System.EventHandler(this.rbtnMonthly_CheckedChanged); 
			ctrlAlarmDesc.rbtnYearly.CheckedChanged += new System.EventHandler(this.rbtnYearly_CheckedChanged); 

			// showClocks runs last, after the tree and editors are filled.
			showClocks();

		}
		/// <summary>
		/// Builds one clock from the ini defaults, adds it as a new root of treeView1 and loads its
		/// values into the editors. NC holds the clock settings, and b and b1 hold the two
		/// background profiles; each becomes a node's Tag.
		/// </summary>
		public void add()
		{
			
			NewClock NC = new NewClock();
			Background b = new Background();
			Background b1 = new Background();
			// The location text comes from the zone's ToString and the standard name from its
			// Name.
			TimeZoneInformation m_zoneInfo = TimeZoneInformation.CurrentTimeZone;
			NC.SetLocationName(m_zoneInfo.ToString());
			NC.SetStName(m_zoneInfo.Name);
			NC.SetChkDayLight(true);
			NC.SetChkDisplayOnClock(true);
			NC.SetLabelName(this.ini1.IniReadValue("default:newclock","prefix"));
			NC.SetDate(this.ini1.IniReadValue("default:newclock","dateformat"));
			NC.SetTime(this.ini1.IniReadValue("default:newclock","timeformat"));
			NC.SetAction(this.ini1.IniReadValue("default:newclock","actionondoubleclick"));
			NC.SetUrl(this.ini1.IniReadValue("default:newclock","url"));
			NC.SetSkin(this.ini1.IniReadValue("default:newclock","skin"));
			NC.SetImage(this.ini1.IniReadValue("default:newclock","image"));
			NC.SetImagePath(this.ini1.IniReadValue("default:newclock","imagepath"));
			// Int32.Parse and double.Parse throw FormatException on an empty or non-numeric ini
			// value, so every numeric key read here must be filled; double.Parse also follows the
			// current culture's decimal separator.
			NC.SetLocX(Int32.Parse(this.ini1.IniReadValue("default:newclock","location_x")));
			NC.SetLocY(Int32.Parse(this.ini1.IniReadValue("default:newclock","location_y")));
			NC.SetHR(this.ini1.IniReadValue("default:newclock","hourhandcolor"));
			NC.SetMIN(this.ini1.IniReadValue("default:newclock","minutehandcolor"));
			NC.SetSEC(this.ini1.IniReadValue("default:newclock","secondhandcolor"));
			NC.SetOpacity(double.Parse(this.ini1.IniReadValue("default:newclock","opacity")));
			NC.SetSizeX(Int32.Parse(this.ini1.IniReadValue("default:newclock","desk_size")));
			NC.SetSizeY(Int32.Parse(this.ini1.IniReadValue("default:newclock","desk_size1")));
			NC.SetFont(this.ini1.IniReadValue("default:newclock","fontsize"));

			// The times are cut at fixed positions, so the value needs at least eight characters:
			// "09:00 AM" gives hour "09", minute "00" and "AM", while a shorter value makes
			// Substring throw.
			string Bst = this.ini1.IniReadValue("default:background","starttime");
			b.SetStartTime(this.ini1.IniReadValue("default:background","starttime"));
			b.SetStartTimeHr(Bst.Substring(0, 2));
			b.SetStartTimeMin(Bst.Substring(3, 2));
			b.SetStartTimeAP(Bst.Substring(6, 2));
			string Bet = this.ini1.IniReadValue("default:background","endtime");
			b.SetEndTime(this.ini1.IniReadValue("default:background","endtime"));
			b.SetEndTimeHr(Bet.Substring(0, 2));
			b.SetEndTimeMin(Bet.Substring(3, 2));
			b.SetEndTimeAP(Bet.Substring(6, 2));
			// This profile is checked Monday to Friday; the second profile below also checks
			// Saturday.
			b.SetChkSunday(false);
			b.SetChkMonday(true);
			b.SetChkTuesday(true);
			b.SetChkWednesday(true);
			b.SetChkThursday(true);
			b.SetChkFriday(true);
			b.SetChkSaturday(false);
			b.SetTransparency(Int32.Parse(this.ini1.IniReadValue("default:background","transparency")));
			b.SetColor(this.ini1.IniReadValue("default:background","color"));
			b.SetLabelName(this.ini1.IniReadValue("default:background","profile"));

			
			
			
			string Bst1 = this.ini1.IniReadValue("default:background1","starttime");
			b1.SetStartTime(this.ini1.IniReadValue("default:background1","starttime"));
			b1.SetStartTimeHr(Bst1.Substring(0, 2));
			b1.SetStartTimeMin(Bst1.Substring(3, 2));
			b1.SetStartTimeAP(Bst1.Substring(6, 2));
			string Bet1 = this.ini1.IniReadValue("default:background1","endtime");
			b1.SetEndTime(this.ini1.IniReadValue("default:background1","endtime"));
			b1.SetEndTimeHr(Bet1.Substring(0, 2));
			b1.SetEndTimeMin(Bet1.Substring(3, 2));
			b1.SetEndTimeAP(Bet1.Substring(6, 2));
			b1.SetChkSunday(false);
			b1.SetChkMonday(true);
			b1.SetChkTuesday(true);
			b1.SetChkWednesday(true);
			b1.SetChkThursday(true);
			b1.SetChkFriday(true);
			b1.SetChkSaturday(true);
			b1.SetTransparency(Int32.Parse(this.ini1.IniReadValue("default:background1","transparency")));
			b1.SetColor(this.ini1.IniReadValue("default:background1","color"));
			b1.SetLabelName(this.ini1.IniReadValue("default:background1","profile"));

			string MyTree="New Clock";

			// Alarms is always child 0 and Backgrounds child 1; the Tags and Checked lines below
			// address them by these positions.
			TreeNode MyNode1 = new TreeNode(MyTree, new TreeNode[] {new TreeNode("Alarms"), new TreeNode("Backgrounds")});
			Backgrounds MyTag1 = new Backgrounds();
			MyNode1.Nodes[1].Tag = MyTag1;
			Alarms MyTag = new Alarms ();
			MyNode1.Nodes[0].Tag = MyTag;
			TreeNode MyNode2 = new TreeNode("Open for business");
			TreeNode MyNode3 = new TreeNode("Office closed");
			// Add returns the new child's index, which is used at once to attach the profile as
			// its Tag.
			index2 = MyNode1.Nodes[1].Nodes.Add(MyNode2);
			MyNode1.Nodes[1].Nodes[index2].Tag = b;
			index2 = MyNode1.Nodes[1].Nodes.Add(MyNode3);
			MyNode1.Nodes[1].Nodes[index2].Tag = b1;

			// While i is 1, the added clock also gets the tree expanded, focused and i advanced,
			// so the next call takes the else branch.
			if( i == 1 )
			{
				index1 = this.treeView1.Nodes.Add(MyNode1);
				this.treeView1.Nodes[index1].Tag = NC;

				this.treeView1.Nodes[index1].Checked = true;
				this.treeView1.Nodes[index1].Nodes[0].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Nodes[0].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Nodes[1].Checked = true;
				this.treeView1.ExpandAll();
				this.treeView1.Nodes[index1].Nodes[0].Expand();

				this.treeView1.Select();
				// Nodes.Count - 1 is the node just added, since Add appends at the end.
				this.treeView1.SelectedNode = this.treeView1.Nodes[this.treeView1.Nodes.Count - 1];
				
				this.i = this.i + 1;

			}
			else
			{
				int indexa = this.treeView1.SelectedNode.Index;
				
				index1 = this.treeView1.Nodes.Add(MyNode1);
				this.treeView1.Nodes[index1].Tag = NC;

				this.treeView1.Nodes[index1].Checked = true;
				this.treeView1.Nodes[index1].Nodes[0].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Nodes[0].Checked = true;
				this.treeView1.Nodes[index1].Nodes[1].Nodes[1].Checked = true;

				// Later clocks are added without expanding or focusing the tree and without
				// changing i.
				this.treeView1.SelectedNode = this.treeView1.Nodes[this.treeView1.Nodes.Count - 1];
				
			}
			this.ctrlClock1.cbChangeLocation.Text = NC.GetLocationName();
			this.ctrlClock1.textBox1.Text = NC.GetStName();
			this.ctrlClock1.chkDisplayOnClock.Checked = NC.GetChkDisplayOnClock();
			this.ctrlClock1.txtLabel.Text = NC.GetLabelName();
			this.ctrlClock1.cbDate.Text = NC.GetDate();
			this.ctrlClock1.cbTime.Text = NC.GetTime();
			this.ctrlClock1.cbActionDoubleClick.Text = NC.GetAction();
			this.ctrlClock1.txtURL.Text = NC.GetUrl();
			this.ctrlClock1.cbSkin.Text = NC.GetSkin();
			// Opacity is stored as a fraction and shown as a percentage, so 0.85 becomes 85; a
			// result outside the trackbar's range makes the assignment throw.
			this.ctrlClock1.tbarTransparency.Value =  (int)Math.Round(NC.GetOpacity() * 100);

			ctrlBackgroundTooltip.cbStartTimeHr.Text = b.GetStartTimeHr();
			ctrlBackgroundTooltip.cbStartTimeMin.Text = b.GetStartTimeMin();
			ctrlBackgroundTooltip.cbStartTimeAP.Text = b.GetStartTimeAP();
			ctrlBackgroundTooltip.cbEndTimeHr.Text = b.GetEndTimeHr();
			ctrlBackgroundTooltip.cbEndTimeMin.Text = b.GetEndTimeMin();
			ctrlBackgroundTooltip.cbEndTimeAP.Text = b.GetEndTimeAP();
			
			ctrlBackgroundTooltip.chkOpenCloseSunday.Checked = b.GetChkSunday();
			ctrlBackgroundTooltip.chkOpenCloseMonday.Checked = b.GetChkMonday();
			ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked = b.GetChkTuesday();
			ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked = b.GetChkWednesday();
			ctrlBackgroundTooltip.chkOpenCloseThursday.Checked = b.GetChkThursday();
			ctrlBackgroundTooltip.chkOpenCloseFriday.Checked = b.GetChkFriday();
			ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked = b.GetChkSaturday();

			// The same transparency number is used as the alpha channel below, so it must lie
			// between 0 and 255 for FromArgb.
			ctrlBackgroundTooltip.trackBar1.Value = b.GetTransparency();
			string color = b.GetColor();
			// The colour is split at its first and last comma: for "255,128,0", first is 3 and
			// last is 7, giving red "255", green Substring(4, 3) "128" and blue Substring(8) "0".
			int first = color.IndexOf(",");
			int last = color.LastIndexOf(",");

			string red=(color.Substring(0, first));
			string green=(color.Substring((first+1), last-  first-1));
			string blue=(color.Substring(last+1));

			// FromArgb throws ArgumentException if the alpha value or any colour part is outside 0
			// to 255.
			ctrlBackgroundTooltip.lblName.BackColor = System.Drawing.Color.FromArgb(b.GetTransparency(),
							Int32.Parse (red), Int32.Parse (green), Int32.Parse (blue));
			ctrlBackgroundTooltip.lblTime.BackColor = System.Drawing.Color.FromArgb(b.GetTransparency(),
							Int32.Parse (red), Int32.Parse (green), Int32.Parse (blue));														
			// The name label takes the clock's label text once; the b1 block below changes only
			// its colour.
			ctrlBackgroundTooltip.lblName.Text = NC.GetLabelName();

			// These assignments replace the values just set from b, so the editor ends up showing
			// the "Office closed" profile b1.
			ctrlBackgroundTooltip.cbStartTimeHr.Text = b1.GetStartTimeHr();
			ctrlBackgroundTooltip.cbStartTimeMin.Text = b1.GetStartTimeMin();
			ctrlBackgroundTooltip.cbStartTimeAP.Text = b1.GetStartTimeAP();
			ctrlBackgroundTooltip.cbEndTimeHr.Text = b1.GetEndTimeHr();
			ctrlBackgroundTooltip.cbEndTimeMin.Text = b1.GetEndTimeMin();
			ctrlBackgroundTooltip.cbEndTimeAP.Text = b1.GetEndTimeAP();
			
			ctrlBackgroundTooltip.chkOpenCloseSunday.Checked = b1.GetChkSunday();
			ctrlBackgroundTooltip.chkOpenCloseMonday.Checked = b1.GetChkMonday();
			ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked = b1.GetChkTuesday();
			ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked = b1.GetChkWednesday();
			ctrlBackgroundTooltip.chkOpenCloseThursday.Checked = b1.GetChkThursday();
			ctrlBackgroundTooltip.chkOpenCloseFriday.Checked = b1.GetChkFriday();
			ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked = b1.GetChkSaturday();

			ctrlBackgroundTooltip.trackBar1.Value = b1.GetTransparency();
			// The label colours follow the second profile too.
			string color1 = b1.GetColor();
			// The same comma split as for b, applied to b1's colour string.
			int first1 = color1.IndexOf(",");
			int last1 = color1.LastIndexOf(",");

			string red1=(color1.Substring(0, first1));
			string green1=(color1.Substring((first1+1), last1-  first1-1));
			string blue1=(color1.Substring(last1+1));

			ctrlBackgroundTooltip.lblName.BackColor = System.Drawing.Color.FromArgb(b1.GetTransparency(),
							Int32.Parse (red1), Int32.Parse (green1), Int32.Parse (blue1));
			ctrlBackgroundTooltip.lblTime.BackColor = System.Drawing.Color.FromArgb(b1.GetTransparency(),
							Int32.Parse (red1), Int32.Parse (green1), Int32.Parse (blue1));														
		}
	}
	#endregion 	Form1 
}
