/*
 * Manages the form's settings tree: adding, removing and reordering nodes, showing an editor for
 * the selected node, and starting drags. Each TreeNode carries a ClockNode in its Tag, and that
 * object's nodeType chooses the branch in every handler. New Alarm and Background nodes get
 * defaults from the current time in the chosen zone or from ini1. On selection,
 * treeView1_AfterSelect copies the tagged object's fields into one editor control and puts that
 * control alone in panelMainClock. The radio handlers write an alarm's recurrence back to its
 * object and swap the matching sub-editor into ctrlAlarmDesc; saveValues runs before adding,
 * moving or dragging.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using System.Globalization;

using System.Web.Services;
using System.Security.Cryptography;


namespace WelreLia
{
	/// <summary>
	/// Summary description for Form1.
	/// </summary>
	public partial class Form1 : System.Windows.Forms.Form
	{
		#region Main Menu Button
		/// <summary>
		/// Adds a node whose kind depends on the selected node. Alarms or Alarm adds an alarm,
		/// Background or Backgrounds adds a background, and Clocks delegates to add(). Apply is
		/// then enabled.
		/// </summary>
		private void btnAdd_Click(object sender, System.EventArgs e)
		{
			saveValues();		
            // Both objects are created up front, but at most one of them is attached to the tree.
            Background background = new Background();
			Alarm alarm = new Alarm();
			// The "ddd" checks below format with en-US, so they compare English names ("Mon",
			// "Tue", and so on) under any UI culture.
			System.Globalization.DateTimeFormatInfo dtfi = (new System.Globalization.CultureInfo("en-US", false)).DateTimeFormat;
			// The local time is taken to UTC and then into the zone selected in the clock editor's
			// location box, so alarm defaults show that zone's current time. If SelectedItem is
			// not a TimeZoneInformation, tz is null and the conversion throws.
			System.DateTime date1 = System.DateTime.Now;
			System.DateTime date2 = date1.ToUniversalTime();
			TimeZoneInformation tz = ctrlClock1.cbChangeLocation.SelectedItem as TimeZoneInformation;
			DateTime converted = tz.FromUniversalTime(date2);
			ClockNode master;
			TreeNode selectedNode = treeView1.SelectedNode;
			// The selected node's Tag must hold a ClockNode. The checks below are separate ifs,
			// but master does not change during the method, so only one branch matches.
			master = (ClockNode)selectedNode.Tag;
			TreeNode parentNode = selectedNode.Parent;

			// The selected node is the Alarms container, so the new alarm becomes its last child.
			if (master.nodeType == NodeType.Alarms)
			{
				TreeNode pNode = selectedNode.Parent;
				int count = selectedNode.Nodes.Count;
				for(int i=0; i < count; i++)
				{
					ClockNode Cnode = (ClockNode)selectedNode.Nodes[i].Tag;
					if(Cnode.nodeType==NodeType.Alarm)
					{
						Alarm Calarm = (Alarm)Cnode;
					}						
				}

				//Set Defaults
				alarm.SetOneTimeTimeHr(converted.ToString("hh"));
				// Every schedule gets the same current time as text. "hh" is the two-digit 12-hour
				// hour, "mm" the minute and "tt" the current culture's designator; 14:07 gives
				// "02", "07" and "PM" under en-US. Dates use "dd MMM yyyy" with current-culture
				// month abbreviations.
				alarm.SetOneTimeTimeMin(converted.ToString("mm"));
				alarm.SetOneTimeTimeAP(converted.ToString("tt"));
				alarm.SetOneTimeDate(converted.ToString("dd MMM yyyy"));

				alarm.SetDailyTimeHr(converted.ToString("hh"));
				alarm.SetDailyTimeMin(converted.ToString("mm"));
				alarm.SetDailyTimeAP(converted.ToString("tt"));
				alarm.SetDailyDate(converted.ToString("dd MMM yyyy"));

				alarm.SetWeeklyTimeHr(converted.ToString("hh"));
				alarm.SetWeeklyTimeMin(converted.ToString("mm"));
				alarm.SetWeeklyTimeAP(converted.ToString("tt"));
				alarm.SetWeeklyDate(converted.ToString("dd MMM yyyy"));
				// Exactly one of these seven comparisons matches, so only today's weekday flag is
				// set to true here. The other days keep whatever a new Alarm starts with.
				if(converted.ToString("ddd", dtfi)=="Mon") alarm.SetMonday(true);
				if(converted.ToString("ddd", dtfi)=="Tue") alarm.SetTuesday(true);
				if(converted.ToString("ddd", dtfi)=="Wed") alarm.SetWednesday(true);
				if(converted.ToString("ddd", dtfi)=="Thu") alarm.SetThursday(true);
				if(converted.ToString("ddd", dtfi)=="Fri") alarm.SetFriday(true);
				if(converted.ToString("ddd", dtfi)=="Sat") alarm.SetSaturday(true);
				if(converted.ToString("ddd", dtfi)=="Sun") alarm.SetSunday(true);
            
				alarm.SetMonthlyTimeHr(converted.ToString("hh"));
				alarm.SetMonthlyTimeMin(converted.ToString("mm"));
				alarm.SetMonthlyTimeAP(converted.ToString("tt"));
				alarm.SetMonthlyDate(converted.ToString("dd MMM yyyy"));

				alarm.SetYearlyDate(converted.ToString("dd MMM yyyy"));
				alarm.SetYearlyTimeHr(converted.ToString("hh"));
				alarm.SetYearlyTimeMin(converted.ToString("mm"));
				alarm.SetYearlyTimeAP(converted.ToString("tt"));
				// "MMMM" gives the full month name in the current culture and "dd" the two-digit
				// day of the month.
				alarm.SetYearlyMonth(converted.ToString("MMMM"));
				alarm.SetYearlyDay(converted.ToString("dd"));

				// The remaining defaults are reminder off at "15 minutes", the "Show message"
				// action with a single-space text, and the name "Alarm".
				alarm.SetReminder(false);
				alarm.SetReminderTime("15 minutes");
				alarm.SetAction("Show message");
				alarm.SetTxtAction(" ");
				alarm.SetTxtNodeName("Alarm");

				// The tree label matches the stored name. Tag holds the alarm so that AfterSelect
				// can read it back, and the selection stays on the node that was clicked.
				TreeNode newAlarmNode = new TreeNode("Alarm");
				int index = selectedNode.Nodes.Add(newAlarmNode);
				selectedNode.Nodes[index].Tag = alarm;
				newAlarmNode.Checked=true;

			}
			// The selected node is an existing alarm, so the new alarm is appended under that
			// alarm's parent as a sibling. It gets the same defaults as in the branch above.
			if (master.nodeType == NodeType.Alarm)
			{
				TreeNode pNode = parentNode.Parent;
				int count = parentNode.Nodes.Count;
				for(int i=0; i < count; i++)
				{
					ClockNode Cnode = (ClockNode)parentNode.Nodes[i].Tag;
					if(Cnode.nodeType==NodeType.Alarm)
					{
						Alarm Calarm = (Alarm)Cnode;
					}						
				}

                //Set Defaults
                alarm.SetOneTimeTimeHr(converted.ToString("hh"));
                alarm.SetOneTimeTimeMin(converted.ToString("mm"));
                alarm.SetOneTimeTimeAP(converted.ToString("tt"));
                alarm.SetOneTimeDate(converted.ToString("dd MMM yyyy"));

                alarm.SetDailyTimeHr(converted.ToString("hh"));
                alarm.SetDailyTimeMin(converted.ToString("mm"));
                alarm.SetDailyTimeAP(converted.ToString("tt"));
                alarm.SetDailyDate(converted.ToString("dd MMM yyyy"));

                alarm.SetWeeklyTimeHr(converted.ToString("hh"));
                alarm.SetWeeklyTimeMin(converted.ToString("mm"));
                alarm.SetWeeklyTimeAP(converted.ToString("tt"));
                alarm.SetWeeklyDate(converted.ToString("dd MMM yyyy"));
                if (converted.ToString("ddd", dtfi) == "Mon") alarm.SetMonday(true);
                if (converted.ToString("ddd", dtfi) == "Tue") alarm.SetTuesday(true);
                if (converted.ToString("ddd", dtfi) == "Wed") alarm.SetWednesday(true);
                if (converted.ToString("ddd", dtfi) == "Thu") alarm.SetThursday(true);
                if (converted.ToString("ddd", dtfi) == "Fri") alarm.SetFriday(true);
                if (converted.ToString("ddd", dtfi) == "Sat") alarm.SetSaturday(true);
                if (converted.ToString("ddd", dtfi) == "Sun") alarm.SetSunday(true);

                alarm.SetMonthlyTimeHr(converted.ToString("hh"));
                alarm.SetMonthlyTimeMin(converted.ToString("mm"));
                alarm.SetMonthlyTimeAP(converted.ToString("tt"));
                alarm.SetMonthlyDate(converted.ToString("dd MMM yyyy"));

                alarm.SetYearlyDate(converted.ToString("dd MMM yyyy"));
                alarm.SetYearlyTimeHr(converted.ToString("hh"));
                alarm.SetYearlyTimeMin(converted.ToString("mm"));
                alarm.SetYearlyTimeAP(converted.ToString("tt"));
                alarm.SetYearlyMonth(converted.ToString("MMMM"));
                alarm.SetYearlyDay(converted.ToString("dd"));

                alarm.SetReminder(false);
                alarm.SetReminderTime("15 minutes");
                alarm.SetAction("Show message");
                alarm.SetTxtAction(" ");
                alarm.SetTxtNodeName("Alarm");

                // Appended last among the parent's children, whatever the position of the alarm
                // that was selected.
                TreeNode newAlarmNode = new TreeNode("Alarm");
                int index = parentNode.Nodes.Add(newAlarmNode);
                parentNode.Nodes[index].Tag = alarm;
                newAlarmNode.Checked = true;

			}
			// The selected node is a background, so the new background is appended as a sibling
			// under the same parent.
			if (master.nodeType == NodeType.Background)
			{
				
				//Set Defaults
				background.SetStartTime(ini1.IniReadValue("default:background", "starttime"));

				// starttime must hold at least eight characters in fixed positions: "09:30 AM"
				// gives "09", "30" and "AM". A shorter value throws ArgumentOutOfRangeException.
				string startTime = ini1.IniReadValue("default:background", "starttime");
				background.SetStartTimeHr(startTime.Substring(0,2));  //StartTimeHr
				background.SetStartTimeMin(startTime.Substring(3,2)); //StartTimeMin
				background.SetStartTimeAP(startTime.Substring(6,2));  //StartTimeAP

				string endTime = ini1.IniReadValue("default:background", "endtime");
				background.SetEndTime(ini1.IniReadValue("default:background", "endtime"));
				background.SetEndTimeHr(endTime.Substring(0,2));   //EndTimeHr
				background.SetEndTimeMin(endTime.Substring(3,2));  //EndTimeMin
				background.SetEndTimeAP(endTime.Substring(6,2));   //EndTimeAP

				// The default open days are Monday to Friday; Saturday and Sunday are off.
				background.SetChkSunday(false);
				background.SetChkMonday(true);
				background.SetChkTuesday(true);
				background.SetChkWednesday(true);
				background.SetChkThursday(true);
				background.SetChkFriday(true);
				background.SetChkSaturday(false);

				// transparency must parse as an int or int.Parse throws FormatException. The color
				// string is stored unchanged and later split by AfterSelect as "r,g,b".
				background.SetTransparency(int.Parse(ini1.IniReadValue("default:background", "transparency")));
				background.SetColor(ini1.IniReadValue("default:background", "color"));

				TreeNode newbackground = new TreeNode("Background");
				// index2 is a field of the form, not a local, so this write changes form state.
				index2 = parentNode.Nodes.Add(newbackground);
				parentNode.Nodes[index2].Tag = background;
				newbackground.Checked=true;

				// The editor below shows the new background, so the new node is the selected one.
				treeView1.SelectedNode = newbackground;
				// Setting SelectedNode raises AfterSelect for the new node, which fills the whole
				// tooltip editor. The lines after it write the same start and end times again.
				treeView1.Select();
				ctrlBackgroundTooltip.cbStartTimeHr.Text = background.GetStartTimeHr();
				ctrlBackgroundTooltip.cbStartTimeMin.Text = background.GetStartTimeMin();
				ctrlBackgroundTooltip.cbStartTimeAP.Text = background.GetStartTimeAP();
				ctrlBackgroundTooltip.cbEndTimeHr.Text = background.GetEndTimeHr();
				ctrlBackgroundTooltip.cbEndTimeMin.Text = background.GetEndTimeMin();
				ctrlBackgroundTooltip.cbEndTimeAP.Text = background.GetEndTimeAP();
			}
			// The selected node is the Backgrounds container, so the new background becomes its
			// last child. The selection stays on the container, so only the time boxes of the
			// tooltip editor are filled here.
			if (master.nodeType == NodeType.Backgrounds)
			{
				
				//Set Defaults
				background.SetStartTime(ini1.IniReadValue("default:background", "starttime"));

				string startTime = ini1.IniReadValue("default:background", "starttime");
				background.SetStartTimeHr(startTime.Substring(0,2));  //StartTimeHr
				background.SetStartTimeMin(startTime.Substring(3,2)); //StartTimeMin
				background.SetStartTimeAP(startTime.Substring(6,2));  //StartTimeAP

				background.SetEndTime(ini1.IniReadValue("default:background", "endtime"));
				string endTime = ini1.IniReadValue("default:background", "endtime");
				background.SetEndTimeHr(endTime.Substring(0,2));   //EndTimeHr
				background.SetEndTimeMin(endTime.Substring(3,2));  //EndTimeMin
				background.SetEndTimeAP(endTime.Substring(6,2));   //EndTimeAP

				background.SetChkSunday(false);
				background.SetChkMonday(true);
				background.SetChkTuesday(true);
				background.SetChkWednesday(true);
				background.SetChkThursday(true);
				background.SetChkFriday(true);
				background.SetChkSaturday(false);

				background.SetTransparency(int.Parse(ini1.IniReadValue("default:background", "transparency")));
				background.SetColor(ini1.IniReadValue("default:background", "color"));

				TreeNode newbackground = new TreeNode("Background");
				// Same index2 field as in the Background branch.
				index2 = selectedNode.Nodes.Add(newbackground);
				selectedNode.Nodes[index2].Tag = background;
				newbackground.Checked=true;

				ctrlBackgroundTooltip.cbStartTimeHr.Text = background.GetStartTimeHr();
				ctrlBackgroundTooltip.cbStartTimeMin.Text = background.GetStartTimeMin();
				ctrlBackgroundTooltip.cbStartTimeAP.Text = background.GetStartTimeAP();
				ctrlBackgroundTooltip.cbEndTimeHr.Text = background.GetEndTimeHr();
				ctrlBackgroundTooltip.cbEndTimeMin.Text = background.GetEndTimeMin();
				ctrlBackgroundTooltip.cbEndTimeAP.Text = background.GetEndTimeAP();
			}
			// A Clocks node: add() builds the new clock, then Remove and Move Down are made
			// available.
			if (master.nodeType == NodeType.Clocks)
			{
				add();
				btnRemove.Enabled = true;
				btnMoveDown.Enabled = true;
			}

			// Enabled for every node type, even when no branch above matched.
			btnApply.Enabled = true;
		}

		/// <summary>
		/// Deletes the selected node after a Yes/No confirmation, restores a selection, and resets
		/// the tree buttons from what remains.
		/// </summary>
		private void btnRemove_Click(object sender, System.EventArgs e)
		{
			// Cleared before the dialog, so it stays cleared even when the answer is No.
			chkClocks.Checked = false;
			if (MessageBox.Show("Are you sure you want to delete this item","Delete conformation",MessageBoxButtons.YesNo ,MessageBoxIcon.Warning ) == DialogResult.Yes)
			{
				// Removing the node lets the TreeView move the selection to another node; where it
				// leaves none, the node before the removed one is selected. The checks below then
				// read that new SelectedNode.
				if (treeView1.SelectedNode.Index >= 0)
				{
					// Taken before Remove, while the node still has its siblings and parent. It
					// falls back to the parent when the removed node was first among its siblings.
					TreeNode before = treeView1.SelectedNode.PrevNode ?? treeView1.SelectedNode.Parent;
					treeView1.SelectedNode.Remove();
					if (treeView1.SelectedNode == null)
						treeView1.SelectedNode = before;
					btnApply.Enabled = true;

					// Only top-level nodes are counted; checked child nodes do not count here.
					int countTreeNode = treeView1.Nodes.Count;
					int nodeChecked = 0;
					for (int i=0; i < countTreeNode; i++)
					{
						if (treeView1.Nodes[i].Checked)
							nodeChecked++;

					}
					// When any top-level node is still checked, the method returns here and skips
					// the Apply and enable steps at the end.
					if (nodeChecked >=1)
					{
						enableTreeButtons();
						return;
					}
					else
					{
						// Otherwise the new selection is checked, so at least one node ends up
						// checked.
						treeView1.SelectedNode.Checked = true;
						enableTreeButtons();

						// With the default backslash PathSeparator, a FullPath without one marks a
						// top-level node. Remove stays enabled for a childless node whose parent
						// is not top-level. Otherwise it is enabled only for a top-level node
						// while more than one top-level node exists.
						if (treeView1.SelectedNode.Nodes.Count != 0 || treeView1.SelectedNode.Parent.FullPath.IndexOf("\\")==-1)
						{
							if (treeView1.SelectedNode.FullPath.IndexOf("\\")==-1 && treeView1.Nodes.Count > 1)
								btnRemove.Enabled = true;
							else
								btnRemove.Enabled = false;
						}	
						else
							btnRemove.Enabled = true;
					}
					
				}
				else
					btnRemove.Enabled = false;

				// Reached only on paths that did not return above.
				btnApply.Enabled = true;
				enableTreeButtons();
			}
		}

		/// <summary>
		/// Moves the selected node one place up among its siblings by removing it and reinserting
		/// it one index lower.
		/// </summary>
		private void btnMoveUp_Click(object sender, System.EventArgs e)
		{
			// Runs first, while the selection is still the node whose editor is showing.
			saveValues();
			btnApply.Enabled = true;

			TreeNode s_node = treeView1.SelectedNode;
			TreeNode s_parent = treeView1.SelectedNode.Parent;
			int intIndex = treeView1.SelectedNode.Index;
				
			// Index + 1 >= 1 is the same test as Index >= 0.
			if (treeView1.SelectedNode.Index + 1 >= 1)
			{
				// Top-level nodes have no parent collection to reinsert into, so they are not
				// moved.
				if (s_node.Parent != null)
				{
					treeView1.SelectedNode.Remove();
					// A node at index 2 is removed and reinserted at 1, which swaps it with its
					// previous sibling.
					s_parent.Nodes.Insert(intIndex-1,s_node);
				}
			}
			// The moved node is reselected and the tree takes focus. Setting SelectedNode also
			// raises AfterSelect, which refreshes the editor.
			treeView1.SelectedNode = s_node;
			treeView1.Select();
		}

		/// <summary>
		/// Moves the selected node one place down among its siblings, in the same way as
		/// btnMoveUp_Click.
		/// </summary>
		private void btnMoveDown_Click(object sender, System.EventArgs e)
		{
			saveValues();
			btnApply.Enabled = true;

			TreeNode s_node = treeView1.SelectedNode;
			TreeNode s_parent = treeView1.SelectedNode.Parent;
			int intIndex = treeView1.SelectedNode.Index;
					
			if (treeView1.SelectedNode.Index >= 0)
			{
				if (s_node.Parent != null)
				{
					treeView1.SelectedNode.Remove();
					// After removal, the following siblings shift down by one. A node at index 2
					// lets its next sibling drop to 2 and is then inserted at 3, after it.
					s_parent.Nodes.Insert(intIndex+1,s_node);
				}
			}
			treeView1.SelectedNode = s_node;
			treeView1.Select();
		}
		#endregion

		/// <summary>
		/// Shows the editor matching the new selection's node type and fills it from the object in
		/// the node's Tag.
		/// </summary>
		private void treeView1_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			// currentSel, currentBackgroundSel and currentAlarmSel record the last selected clock,
			// background and alarm indices, presumably so that later saves know which node to
			// write back to.
			currentSel = treeView1.SelectedNode.Index;
			ClockNode master;
			// The Tag is cast before e.Node is checked, so every node in the tree needs a
			// ClockNode Tag.
			master = (ClockNode)selectedNode.Tag;
			if (e.Node != null)
			{
				// Remove is disabled for a top-level node without siblings and for nodes whose
				// label is "Alarms" or "Backgrounds". That last test compares the Text, not the
				// node type.
				if (( e.Node.FullPath.IndexOf("\\")==-1 && e.Node.NextNode==null && e.Node.PrevNode==null) || ((e.Node.Text == "Alarms" || e.Node.Text == "Backgrounds")))
					btnRemove.Enabled = false;
				else
					btnRemove.Enabled = true;

				enableTreeButtons();

				// panelMainClock holds one editor at a time: the current one is removed at index 0
				// and the new one added.
				if (master.nodeType == NodeType.Alarms)
				{
					if (panelMainClock.Controls.Count > 0)
						panelMainClock.Controls.RemoveAt(0);

					panelMainClock.Controls.Add(ctrlAlarms);

				}
				else if (master.nodeType == NodeType.Clocks)
				{
					currentSel = treeView1.SelectedNode.Index;
					// Nodes[currentSel] indexes the top-level collection, so this reads the
					// selected node's Tag only when the selected Clocks node is top-level.
					NewClock newClock = (NewClock)treeView1.Nodes[currentSel].Tag;
					// A static member of ControlClock receives the clock's uid as a string.
					ControlClock.GetTreeviewIndex = newClock.uid.ToString();
					
					ctrlClock1.cbChangeLocation.Text = newClock.GetLocationName();
					ctrlClock1.textBox1.Text = newClock.GetStName();
					ctrlClock1.chkDisplayOnClock.Checked = newClock.GetChkDisplayOnClock()?true:false;
					ctrlClock1.txtLabel.Text = newClock.GetLabelName();
					ctrlClock1.cbDate.Text = newClock.GetDate();
					ctrlClock1.cbTime.Text = newClock.GetTime();
					ctrlClock1.cbActionDoubleClick.Text = newClock.GetAction();
					ctrlClock1.txtURL.Text = newClock.GetUrl();
					ctrlClock1.cbSkin.Text = newClock.GetSkin();

					// Values up to 1.0 are treated as a fraction and scaled, and larger values are
					// taken as percent already: 0.4 gives 40 and 60 stays 60. A result outside the
					// track bar's Minimum and Maximum throws ArgumentOutOfRangeException.
					double opacity=newClock.GetOpacity();

					if(opacity<=1.0)
					{
						opacity=opacity*100;
					}

					// Rounded to whole percent, so 0.755 gives 76.
					ctrlClock1.tbarTransparency.Value = (int)Math.Round(opacity);

					if (panelMainClock.Controls.Count > 0)
						panelMainClock.Controls.RemoveAt(0);

					panelMainClock.Controls.Add(ctrlClock1);

				}
				else if (master.nodeType == NodeType.Backgrounds)
				{
					if (panelMainClock.Controls.Count > 0)
						panelMainClock.Controls.RemoveAt(0);

					panelMainClock.Controls.Add(ctrlBackground);
					
				}
				else if (master.nodeType == NodeType.Alarm)
				{
					currentAlarmSel = selectedNode.Index;
					Alarm newAlarm = (Alarm)master;

					// All five sub-editors are filled, so whichever recurrence radio ends up
					// checked shows this alarm's values.
					ctrlOneTime.cbOnetimeTimeHr.Text= newAlarm.GetOneTimeTimeHr();
					ctrlOneTime.cbOnetimeTimeMin.Text = newAlarm.GetOneTimeTimeMin();
					ctrlOneTime.cbOnetimeTimeAP.Text = newAlarm.GetOneTimeTimeAP();
					ctrlOneTime.dtpOneTime.Text = newAlarm.GetOneTimeDate();

					ctrlDaily.cbDailyTimeHr.Text= newAlarm.GetDailyTimeHr();
					ctrlDaily.cbDailyTimeMin.Text = newAlarm.GetDailyTimeMin();
					ctrlDaily.cbDailyTimeAP.Text = newAlarm.GetDailyTimeAP();
					ctrlDaily.dtpDaily.Text = newAlarm.GetDailyDate();

					ctrlWeekly.cbWeeklyTimeHr.Text= newAlarm.GetWeeklyTimeHr();
					ctrlWeekly.cbWeeklyTimeMin.Text = newAlarm.GetWeeklyTimeMin();
					ctrlWeekly.cbWeeklyTimeAP.Text = newAlarm.GetWeeklyTimeAP();
					ctrlWeekly.dtpWeekly.Text = newAlarm.GetWeeklyDate();
					ctrlWeekly.chkWeeklyMonday.Checked = newAlarm.GetMonday()? true:false;
					ctrlWeekly.chkWeeklyTuesday.Checked = newAlarm.GetTuesday()? true:false;
					ctrlWeekly.chkWeeklyWednesday.Checked = newAlarm.GetWednesday()? true:false;
					ctrlWeekly.chkWeeklyThursday.Checked = newAlarm.GetThursday()? true:false;
					ctrlWeekly.chkWeeklyFriday.Checked = newAlarm.GetFriday()? true:false;
					ctrlWeekly.chkWeeklySaturday.Checked = newAlarm.GetSaturday()? true:false;
					ctrlWeekly.chkWeeklySunday.Checked = newAlarm.GetSunday()? true:false;
					
					ctrlMonthly.cbMonthlyTimeHr.Text= newAlarm.GetMonthlyTimeHr();
					ctrlMonthly.cbMonthlyTimeMin.Text = newAlarm.GetMonthlyTimeMin();
					ctrlMonthly.cbMonthlyTimeAP.Text = newAlarm.GetMonthlyTimeAP();
					ctrlMonthly.dtpMonthlyDate.Text = newAlarm.GetMonthlyDate();

					ctrlYearly.dtpYearlyDate.Text = newAlarm.GetYearlyDate();
					ctrlYearly.cbYearlyTimeHr.Text= newAlarm.GetYearlyTimeHr();
					ctrlYearly.cbYearlyTimeMin.Text = newAlarm.GetYearlyTimeMin();
					ctrlYearly.cbYearlyTimeAP.Text = newAlarm.GetYearlyTimeAP();

					ctrlAlarmDesc.chkReminder.Checked = newAlarm.GetReminder()? true:false;
					ctrlAlarmDesc.cbReminder.Text = newAlarm.GetReminderTime();
					ctrlAlarmDesc.cbAction.Text = newAlarm.GetAction();
					ctrlAlarmDesc.txtAction.Text = newAlarm.GetTxtAction();
					ctrlAlarmDesc.txtAlarm.Text = newAlarm.GetTxtNodeName();

					if (panelMainClock.Controls.Count > 0)
						panelMainClock.Controls.RemoveAt(0);

					panelMainClock.Controls.Add(ctrlAlarmDesc);

					// This replaces the TxtNodeName value set just above with the tree label.
					ctrlAlarmDesc.txtAlarm.Text = treeView1.SelectedNode.Text;

					if (master.nodeType == NodeType.Alarm)
					{
						Alarm node;
						node = (Alarm)master;
						// Checked raises CheckedChanged only when its value changes. If the
						// matching radio was already checked for the previous alarm, the sub-panel
						// is left as it was; a setting with no case leaves the radios untouched.
						switch (node.m_alaramSetting)
						{
							case AlaramSetting.OneTime:
								ctrlAlarmDesc.rbtnOneTime.Checked = true;
								break;
							case AlaramSetting.Daily:
								ctrlAlarmDesc.rbtnDaily.Checked = true;
								break;
							case AlaramSetting.Weekly:
								ctrlAlarmDesc.rbtnWeekly.Checked = true;
								break;
							case AlaramSetting.Monthly:
								ctrlAlarmDesc.rbtnMonthly.Checked = true;
								break;
							case AlaramSetting.Yearly:
								ctrlAlarmDesc.rbtnYearly.Checked = true;
								break;
						}
					}								
				}
				else if (master.nodeType == NodeType.Background)
				{
					// Records the background's index among its siblings in a form field.
					currentBackgroundSel = selectedNode.Index;
					Background bk = (Background)master;

					ctrlBackgroundTooltip.cbStartTimeHr.Text = bk.GetStartTimeHr();
					ctrlBackgroundTooltip.cbStartTimeMin.Text = bk.GetStartTimeMin();
					ctrlBackgroundTooltip.cbStartTimeAP.Text = bk.GetStartTimeAP();
					ctrlBackgroundTooltip.cbEndTimeHr.Text = bk.GetEndTimeHr();
					ctrlBackgroundTooltip.cbEndTimeMin.Text = bk.GetEndTimeMin();
					ctrlBackgroundTooltip.cbEndTimeAP.Text = bk.GetEndTimeAP();

					ctrlBackgroundTooltip.chkOpenCloseSunday.Checked = bk.GetChkSunday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseMonday.Checked = bk.GetChkMonday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked = bk.GetChkTuesday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked = bk.GetChkWednesday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseThursday.Checked = bk.GetChkThursday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseFriday.Checked = bk.GetChkFriday()? true:false;
					ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked = bk.GetChkSaturday()? true:false;


					ctrlBackgroundTooltip.trackBar1.Value = bk.GetTransparency();

					// The color is stored as "r,g,b" and split at the first and last comma. For
					// "255,128,0", loc is 3 and last is 7, giving r "255", g Substring(4,3) "128"
					// and b "0". Without commas IndexOf returns -1 and Substring throws.
					string temp = bk.GetColor();
					int loc = temp.IndexOf(",");
					int last = temp.LastIndexOf(",");
					string r = temp.Substring(0, loc);
					string g = temp.Substring(loc+1,last - loc-1);
					string b = temp.Substring(last+1);

					// The transparency serves as the alpha channel; Color.FromArgb throws
					// ArgumentException for any component outside 0 to 255.
					ctrlBackgroundTooltip.lblName.BackColor = Color.FromArgb(bk.GetTransparency(), int.Parse(r), int.Parse(g), int.Parse(b));
					ctrlBackgroundTooltip.lblTime.BackColor = Color.FromArgb(bk.GetTransparency(), int.Parse(r), int.Parse(g), int.Parse(b));
					// Two levels up from a Background node is the node above its Backgrounds
					// container, and that node's label is shown as the name.
					ctrlBackgroundTooltip.lblName.Text = treeView1.SelectedNode.Parent.Parent.Text;
					
					if (panelMainClock.Controls.Count > 0)
						panelMainClock.Controls.RemoveAt(0);

					panelMainClock.Controls.Add(ctrlBackgroundTooltip);

					ctrlBackgroundTooltip.txtTooltip.Text = treeView1.SelectedNode.Text;
				}

			}
			// Runs after every selection change, whichever branch ran.
			ShowTranslatedTime();
		}

		/// <summary>
		/// Records OneTime on the selected alarm and, when its radio is checked, swaps ctrlOneTime
		/// into the sub-panel.
		/// </summary>
		private void rbtnOneTime_CheckedChanged(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			ClockNode master;
			master = (ClockNode)selectedNode.Tag;
			if (master.nodeType == NodeType.Alarm)
			{
				Alarm node;
				node = (Alarm)master;
				// The setting is written before Checked is tested, so this also runs when the
				// radio is being unchecked. The panel swap happens only when it is checked.
				node.m_alaramSetting = AlaramSetting.OneTime;
				if (ctrlAlarmDesc.rbtnOneTime.Checked)
				{
					if (ctrlAlarmDesc.panelAlarmSub.Controls.Count > 0)
						ctrlAlarmDesc.panelAlarmSub.Controls.RemoveAt(0);

					// panelAlarmSub holds one sub-editor at a time, replaced at index 0.
					ctrlAlarmDesc.panelAlarmSub.Controls.Add(ctrlOneTime);
				}
								
			}
		}

		/// <summary>
		/// Same pattern as rbtnOneTime_CheckedChanged for the Daily setting and ctrlDaily.
		/// </summary>
		private void rbtnDaily_CheckedChanged(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			ClockNode master;
			master = (ClockNode)selectedNode.Tag;
			if (master.nodeType == NodeType.Alarm)
			{
				Alarm node;
				node = (Alarm)master;
				node.m_alaramSetting = AlaramSetting.Daily;

				if (ctrlAlarmDesc.rbtnDaily.Checked)
				{
					if (ctrlAlarmDesc.panelAlarmSub.Controls.Count > 0)
						ctrlAlarmDesc.panelAlarmSub.Controls.RemoveAt(0);

					ctrlAlarmDesc.panelAlarmSub.Controls.Add(ctrlDaily);
				}
			}
		}

		/// <summary>
		/// Same pattern for the Weekly setting and ctrlWeekly.
		/// </summary>
		private void rbtnWeekly_CheckedChanged(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			ClockNode master;
			master = (ClockNode)selectedNode.Tag;
			if (master.nodeType == NodeType.Alarm)
			{
				Alarm node;
				node = (Alarm)master;
				node.m_alaramSetting = AlaramSetting.Weekly;

				if (ctrlAlarmDesc.rbtnWeekly.Checked)
				{
					if (ctrlAlarmDesc.panelAlarmSub.Controls.Count > 0)
						ctrlAlarmDesc.panelAlarmSub.Controls.RemoveAt(0);

					ctrlAlarmDesc.panelAlarmSub.Controls.Add(ctrlWeekly);
				}
			}
		}
		/// <summary>
		/// Same pattern for the Monthly setting and ctrlMonthly.
		/// </summary>
		private void rbtnMonthly_CheckedChanged(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			ClockNode master;
			master = (ClockNode)selectedNode.Tag;
			if (master.nodeType == NodeType.Alarm)
			{
				Alarm node;
				node = (Alarm)master;
				node.m_alaramSetting = AlaramSetting.Monthly;

				if (ctrlAlarmDesc.rbtnMonthly.Checked)
				{
					if (ctrlAlarmDesc.panelAlarmSub.Controls.Count > 0)
						ctrlAlarmDesc.panelAlarmSub.Controls.RemoveAt(0);

					ctrlAlarmDesc.panelAlarmSub.Controls.Add(ctrlMonthly);
				}
			}
		}
		/// <summary>
		/// Same pattern for the Yearly setting and ctrlYearly.
		/// </summary>
		private void rbtnYearly_CheckedChanged(object sender, System.EventArgs e)
		{
			TreeNode selectedNode = treeView1.SelectedNode;
			ClockNode master;
			master = (ClockNode)selectedNode.Tag;
			if (master.nodeType == NodeType.Alarm)
			{
				Alarm node;
				node = (Alarm)master;
				node.m_alaramSetting = AlaramSetting.Yearly;
				if (ctrlAlarmDesc.rbtnYearly.Checked)
				{
					if (ctrlAlarmDesc.panelAlarmSub.Controls.Count > 0)
						ctrlAlarmDesc.panelAlarmSub.Controls.RemoveAt(0);

					ctrlAlarmDesc.panelAlarmSub.Controls.Add(ctrlYearly);
				}
			}
		}
		
		/// <summary>
		/// Starts a drag of a tree node: a left-button drag offers Move, a right-button drag offers
		/// Copy.
		/// </summary>
		private void treeView1_ItemDrag(object sender, ItemDragEventArgs e)
		{
			
			// Runs before the drag starts, while the selection is still the node being edited.
			saveValues();
			if ((e.Button == MouseButtons.Left)) //if left mouse button is pressed
			{
				// The dragged TreeNode is the drag data, and the effect tells the drop target
				// whether to move or copy. DoDragDrop does not return until the drop completes or
				// is cancelled.
				DoDragDrop(e.Item, DragDropEffects.Move); // Move not copy
			}
			else if ((e.Button == MouseButtons.Right)) // if right mouse button is pressed
			{
				DoDragDrop(e.Item, DragDropEffects.Copy); // Copy not move								
			}
		}
	}
}
