/*
 * Saves the clock tree. saveValues first pulls the editor's values into the selected node's object
 * through storeEditor, then writes each clock, its alarms and its backgrounds to ini2 under
 * sections named by the host and 1-based positions. storeEditor also runs from BeforeSelect, so
 * edits reach the node objects before the selection moves. Apply saves and then rebuilds the
 * desktop windows with showClocks. alarmTime gives the "hh:mm AP" text that both the file and
 * alarmDue use.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using AnalogClockControl;

namespace WelreLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Writes what the editor shows into the selected node's object, then the whole tree to
		/// Default2.ini in the layout addSavedClocks reads back. The counts decide what
		/// addSavedClocks reads, so a removed item does not return.
		/// </summary>
		public void saveValues()
		{
			// The editor's current edits belong to the still-selected node, which BeforeSelect has
			// not stored yet. With nothing selected, storeEditor returns at once.
			storeEditor(treeView1.SelectedNode);
			string host = System.Net.Dns.GetHostName();
			ini2.IniWriteValue("NewClockCount", "count", treeView1.Nodes.Count.ToString());
			for (int c = 0; c < treeView1.Nodes.Count; c++)
			{
				TreeNode clk = treeView1.Nodes[c];
				NewClock nk = (NewClock)clk.Tag;
				// uid is renumbered from position, as showClocks does. Removing the first of three
				// clocks makes the old third clock write "clock2".
				nk.uid = c + 1;
				// For host "PC1" and the second node this gives "PC1:clock2", the same form
				// clockSection builds.
				string clock = host + ":" + "clock" + nk.uid;
				// Nodes[0] is the alarms folder and Nodes[1] the backgrounds folder. Every clock
				// node needs both children, or the indexing throws.
				ini2.IniWriteValue(clock, "alarms", clk.Nodes[0].Nodes.Count.ToString());
				ini2.IniWriteValue(clock, "backgrounds", clk.Nodes[1].Nodes.Count.ToString());
				ini2.IniWriteValue(clock, "tmiezone", nk.GetLocationName());
				ini2.IniWriteValue(clock, "zone", nk.GetStName());
				ini2.IniWriteValue(clock, "adjustdaylight", flagText(nk.GetChkDayLight()));
				ini2.IniWriteValue(clock, "showlabelonclock", flagText(nk.GetChkDisplayOnClock()));
				ini2.IniWriteValue(clock, "prefix", nk.GetLabelName());
				ini2.IniWriteValue(clock, "dateformat", nk.GetDate());
				ini2.IniWriteValue(clock, "timeformat", nk.GetTime());
				ini2.IniWriteValue(clock, "actionondoubleclick", nk.GetAction());
				ini2.IniWriteValue(clock, "url", nk.GetUrl());
				ini2.IniWriteValue(clock, "skin", nk.GetSkin());
				ini2.IniWriteValue(clock, "image", nk.GetImage());
				ini2.IniWriteValue(clock, "imagepath", nk.GetImagePath());
				ini2.IniWriteValue(clock, "location_x", nk.GetLocX().ToString());
				ini2.IniWriteValue(clock, "location_y", nk.GetLocY().ToString());
				ini2.IniWriteValue(clock, "hourhandcolor", nk.GetHR());
				ini2.IniWriteValue(clock, "minutehandcolor", nk.GetMIN());
				ini2.IniWriteValue(clock, "secondhandcolor", nk.GetSEC());
				// Opacity is a double from 0 to 1 written with the current culture's number
				// format.
				ini2.IniWriteValue(clock, "opacity", nk.GetOpacity().ToString());
				ini2.IniWriteValue(clock, "desk_size", nk.GetSizeX().ToString());
				ini2.IniWriteValue(clock, "desk_size1", nk.GetSizeY().ToString());
				ini2.IniWriteValue(clock, "fontsize", nk.GetFont());
				// These three checks are the clock's, its alarm folder's and its background
				// folder's. checkAlarms needs the first two set before an alarm can go off.
				ini2.IniWriteValue(clock, "enable", flagText(clk.Checked));
				ini2.IniWriteValue(clock, "alarm_enable", flagText(clk.Nodes[0].Checked));
				ini2.IniWriteValue(clock, "background_enable", flagText(clk.Nodes[1].Checked));

				// Alarm sections are numbered by position under the clock's section, e.g.
				// "PC1:clock2:alarm1".
				for (int k = 0; k < clk.Nodes[0].Nodes.Count; k++)
				{
					TreeNode alarmNode = clk.Nodes[0].Nodes[k];
					Alarm al = (Alarm)alarmNode.Tag;
					string alarm = clock + ":" + "alarm" + (k + 1);
					// The one-time date is the default, and any kind the switch does not list
					// keeps it. After storeEditor every kind holds the same date, so the switch
					// matters only for an alarm whose kinds hold different dates.
					string date = al.GetOneTimeDate();
					switch (al.m_alaramSetting)
					{
						case AlaramSetting.Daily:
							date = al.GetDailyDate();
							break;
						case AlaramSetting.Weekly:
							date = al.GetWeeklyDate();
							break;
						case AlaramSetting.Monthly:
							date = al.GetMonthlyDate();
							break;
						case AlaramSetting.Yearly:
							date = al.GetYearlyDate();
							break;
					}
					// The node's shown text is saved, not the text storeEditor passes to
					// SetTxtNodeName.
					ini2.IniWriteValue(alarm, "alarm_prefix", alarmNode.Text);
					ini2.IniWriteValue(alarm, "reminder_time", al.GetReminderTime());
					ini2.IniWriteValue(alarm, "alarm_action", al.GetAction());
					ini2.IniWriteValue(alarm, "alarm_text", al.GetTxtAction());
					ini2.IniWriteValue(alarm, "reminder", flagText(al.GetReminder()));
					// onetime, daily, weekly, monthly or yearly, as addSavedClocks reads them.
					ini2.IniWriteValue(alarm, "alarm_type", al.m_alaramSetting.ToString().ToLowerInvariant());
					// The time comes from the alarm's own kind only, e.g. "07:30 PM".
					ini2.IniWriteValue(alarm, "time", alarmTime(al));
					ini2.IniWriteValue(alarm, "date", date);
					ini2.IniWriteValue(alarm, "monday", flagText(al.GetMonday()));
					ini2.IniWriteValue(alarm, "tuesday", flagText(al.GetTuesday()));
					ini2.IniWriteValue(alarm, "wednesday", flagText(al.GetWednesday()));
					ini2.IniWriteValue(alarm, "thursday", flagText(al.GetThursday()));
					ini2.IniWriteValue(alarm, "friday", flagText(al.GetFriday()));
					ini2.IniWriteValue(alarm, "saturday", flagText(al.GetSaturday()));
					ini2.IniWriteValue(alarm, "sunday", flagText(al.GetSunday()));
					// These come from the picked date, e.g. "05" and the full month name in the
					// current culture, the same form alarmDue compares with.
					ini2.IniWriteValue(alarm, "day", al.GetYearlyDay());
					ini2.IniWriteValue(alarm, "month", al.GetYearlyMonth());
					ini2.IniWriteValue(alarm, "enable", flagText(alarmNode.Checked));
				}

				// Background sections use the plural word, e.g. "PC1:clock2:backgrounds1".
				for (int k = 0; k < clk.Nodes[1].Nodes.Count; k++)
				{
					TreeNode backgroundNode = clk.Nodes[1].Nodes[k];
					Background bg = (Background)backgroundNode.Tag;
					string background = clock + ":" + "backgrounds" + (k + 1);
					ini2.IniWriteValue(background, "background_prefix", backgroundNode.Text);
					// Built again from the parts rather than read from the start time storeEditor
					// stored.
					ini2.IniWriteValue(background, "starttime", bg.GetStartTimeHr() + ":" + bg.GetStartTimeMin() + " " + bg.GetStartTimeAP());
					ini2.IniWriteValue(background, "endtime", bg.GetEndTimeHr() + ":" + bg.GetEndTimeMin() + " " + bg.GetEndTimeAP());
					ini2.IniWriteValue(background, "sun", flagText(bg.GetChkSunday()));
					ini2.IniWriteValue(background, "mon", flagText(bg.GetChkMonday()));
					ini2.IniWriteValue(background, "tue", flagText(bg.GetChkTuesday()));
					ini2.IniWriteValue(background, "wed", flagText(bg.GetChkWednesday()));
					ini2.IniWriteValue(background, "thu", flagText(bg.GetChkThursday()));
					ini2.IniWriteValue(background, "fri", flagText(bg.GetChkFriday()));
					ini2.IniWriteValue(background, "sat", flagText(bg.GetChkSaturday()));
					ini2.IniWriteValue(background, "transparency", bg.GetTransparency().ToString());
					ini2.IniWriteValue(background, "color", bg.GetColor());
					ini2.IniWriteValue(background, "enable", flagText(backgroundNode.Checked));
				}
			}
		}

		/// <summary>
		/// The "hh:mm AP" time of the alarm's own schedule kind.
		/// </summary>
		private static string alarmTime(Alarm al)
		{
			// The kind picks which of the five hour, minute and AM/PM triples is used. One-time,
			// and any kind not listed, falls to the final return. alarmDue compares the result
			// with the current minute as "hh:mm tt", so 19:30 gives "07:30 PM" and matches lists
			// set to "07", "30" and "PM".
			switch (al.m_alaramSetting)
			{
				case AlaramSetting.Daily:
					return al.GetDailyTimeHr() + ":" + al.GetDailyTimeMin() + " " + al.GetDailyTimeAP();
				case AlaramSetting.Weekly:
					return al.GetWeeklyTimeHr() + ":" + al.GetWeeklyTimeMin() + " " + al.GetWeeklyTimeAP();
				case AlaramSetting.Monthly:
					return al.GetMonthlyTimeHr() + ":" + al.GetMonthlyTimeMin() + " " + al.GetMonthlyTimeAP();
				case AlaramSetting.Yearly:
					return al.GetYearlyTimeHr() + ":" + al.GetYearlyTimeMin() + " " + al.GetYearlyTimeAP();
			}
			return al.GetOneTimeTimeHr() + ":" + al.GetOneTimeTimeMin() + " " + al.GetOneTimeTimeAP();
		}

		/// <summary>
		/// Flags are stored as the lowercase text addSavedClocks compares with.
		/// </summary>
		private static string flagText(bool flag)
		{
			// bool.ToString would give "True" or "False".
			return flag ? "true" : "false";
		}

		/// <summary>
		/// Copies the editor's values into the object of the node it shows (a clock, an alarm or a
		/// background); the other nodes have no editor. Dates are taken from the pickers' values,
		/// in the "dd MMM yyyy" layout addSavedClocks parses.
		/// </summary>
		private void storeEditor(TreeNode node)
		{
			if (node == null)
				return;
			// The cast needs every node's Tag to be a ClockNode. Nodes of other types pass through
			// all three branches unchanged.
			ClockNode master = (ClockNode)node.Tag;
			if (master.nodeType == NodeType.Clocks)
			{
				NewClock nk = (NewClock)master;
				nk.SetLocationName(ctrlClock1.cbChangeLocation.Text);
				nk.SetStName(ctrlClock1.textBox1.Text);
				nk.SetChkDisplayOnClock(ctrlClock1.chkDisplayOnClock.Checked);
				nk.SetLabelName(ctrlClock1.txtLabel.Text);
				nk.SetDate(ctrlClock1.cbDate.Text);
				nk.SetTime(ctrlClock1.cbTime.Text);
				nk.SetAction(ctrlClock1.cbActionDoubleClick.Text);
				nk.SetUrl(ctrlClock1.txtURL.Text);
				nk.SetSkin(ctrlClock1.cbSkin.Text);
				// The trackbar's 0 to 100 becomes a 0 to 1 opacity, e.g. 75 gives 0.75, which
				// showClocks gives the window.
				nk.SetOpacity(ctrlClock1.tbarTransparency.Value / 100.0);
			}
			else if (master.nodeType == NodeType.Alarm)
			{
				Alarm al = (Alarm)master;
				// An alarm has one date, as addSavedClocks reads it: the picker of its own kind
				// gives it to every kind.
				DateTimePicker[] pickers = {ctrlOneTime.dtpOneTime, ctrlDaily.dtpDaily, ctrlWeekly.dtpWeekly, ctrlMonthly.dtpMonthlyDate, ctrlYearly.dtpYearlyDate};
				// This relies on the kind's numeric value being its position in the array, with
				// one-time first.
				DateTime day = pickers[(int)al.m_alaramSetting].Value;
				// The invariant culture keeps the English month abbreviation, which alarmDue's
				// ParseExact with the invariant culture needs.
				string date = day.ToString("dd MMM yyyy", CultureInfo.InvariantCulture);
				al.SetOneTimeDate(date);
				al.SetDailyDate(date);
				al.SetWeeklyDate(date);
				al.SetMonthlyDate(date);
				al.SetYearlyDate(date);
				// No culture is given, so the month name follows the current culture, as
				// alarmDue's own "MMMM" text does.
				al.SetYearlyDay(day.ToString("dd"));
				al.SetYearlyMonth(day.ToString("MMMM"));
				// Every kind's lists are stored, not just the selected kind's. ControlOneTime's
				// copies keep them equal.
				al.SetOneTimeTimeHr(ctrlOneTime.cbOnetimeTimeHr.Text);
				al.SetOneTimeTimeMin(ctrlOneTime.cbOnetimeTimeMin.Text);
				al.SetOneTimeTimeAP(ctrlOneTime.cbOnetimeTimeAP.Text);
				al.SetDailyTimeHr(ctrlDaily.cbDailyTimeHr.Text);
				al.SetDailyTimeMin(ctrlDaily.cbDailyTimeMin.Text);
				al.SetDailyTimeAP(ctrlDaily.cbDailyTimeAP.Text);
				al.SetWeeklyTimeHr(ctrlWeekly.cbWeeklyTimeHr.Text);
				al.SetWeeklyTimeMin(ctrlWeekly.cbWeeklyTimeMin.Text);
				al.SetWeeklyTimeAP(ctrlWeekly.cbWeeklyTimeAP.Text);
				al.SetMonday(ctrlWeekly.chkWeeklyMonday.Checked);
				al.SetTuesday(ctrlWeekly.chkWeeklyTuesday.Checked);
				al.SetWednesday(ctrlWeekly.chkWeeklyWednesday.Checked);
				al.SetThursday(ctrlWeekly.chkWeeklyThursday.Checked);
				al.SetFriday(ctrlWeekly.chkWeeklyFriday.Checked);
				al.SetSaturday(ctrlWeekly.chkWeeklySaturday.Checked);
				al.SetSunday(ctrlWeekly.chkWeeklySunday.Checked);
				al.SetMonthlyTimeHr(ctrlMonthly.cbMonthlyTimeHr.Text);
				al.SetMonthlyTimeMin(ctrlMonthly.cbMonthlyTimeMin.Text);
				al.SetMonthlyTimeAP(ctrlMonthly.cbMonthlyTimeAP.Text);
				al.SetYearlyTimeHr(ctrlYearly.cbYearlyTimeHr.Text);
				al.SetYearlyTimeMin(ctrlYearly.cbYearlyTimeMin.Text);
				al.SetYearlyTimeAP(ctrlYearly.cbYearlyTimeAP.Text);
				al.SetReminder(ctrlAlarmDesc.chkReminder.Checked);
				al.SetReminderTime(ctrlAlarmDesc.cbReminder.Text);
				al.SetAction(ctrlAlarmDesc.cbAction.Text);
				al.SetTxtAction(ctrlAlarmDesc.txtAction.Text);
				al.SetTxtNodeName(ctrlAlarmDesc.txtAlarm.Text);
			}
			else if (master.nodeType == NodeType.Background)
			{
				Background bg = (Background)master;
				bg.SetStartTimeHr(ctrlBackgroundTooltip.cbStartTimeHr.Text);
				bg.SetStartTimeMin(ctrlBackgroundTooltip.cbStartTimeMin.Text);
				bg.SetStartTimeAP(ctrlBackgroundTooltip.cbStartTimeAP.Text);
				bg.SetEndTimeHr(ctrlBackgroundTooltip.cbEndTimeHr.Text);
				bg.SetEndTimeMin(ctrlBackgroundTooltip.cbEndTimeMin.Text);
				bg.SetEndTimeAP(ctrlBackgroundTooltip.cbEndTimeAP.Text);
				// The combined text has the same "hh:mm AP" shape that saveValues writes.
				bg.SetStartTime(bg.GetStartTimeHr() + ":" + bg.GetStartTimeMin() + " " + bg.GetStartTimeAP());
				bg.SetEndTime(bg.GetEndTimeHr() + ":" + bg.GetEndTimeMin() + " " + bg.GetEndTimeAP());
				bg.SetChkSunday(ctrlBackgroundTooltip.chkOpenCloseSunday.Checked);
				bg.SetChkMonday(ctrlBackgroundTooltip.chkOpenCloseMonday.Checked);
				bg.SetChkTuesday(ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked);
				bg.SetChkWednesday(ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked);
				bg.SetChkThursday(ctrlBackgroundTooltip.chkOpenCloseThursday.Checked);
				bg.SetChkFriday(ctrlBackgroundTooltip.chkOpenCloseFriday.Checked);
				bg.SetChkSaturday(ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked);
				bg.SetTransparency(ctrlBackgroundTooltip.trackBar1.Value);
				bg.SetLabelName(ctrlBackgroundTooltip.txtTooltip.Text);
				// The tree label follows the tooltip text, so saveValues writes it as
				// background_prefix.
				node.Text = bg.GetLabelName();
			}
		}

		/// <summary>
		/// Keeps the edits of the node being left before AfterSelect shows the next one.
		/// </summary>
		private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
		{
			// In BeforeSelect, SelectedNode is still the node being left.
			storeEditor(treeView1.SelectedNode);
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			// Saving comes first so the new windows are built from the stored node values, with
			// uids matching positions.
			saveValues();
			showClocks();
			// Apply stays off until a handler such as ControlOneTime's enables it again.
			btnApply.Enabled = false;
		}

		private void btnShowCalender_Click(object sender, System.EventArgs e)
		{
			// A closed Calendar is disposed and cannot be shown again, so a new one is made.
			if (frmCalDefInst == null || frmCalDefInst.IsDisposed)
				frmCalDefInst = new Calendar();
			frmCalDefInst.Show();
			frmCalDefInst.Activate();
		}
	}
}
