using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace WelreLia
{
	public partial class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// The minute in which each alarm (and each reminder) last went off, so it goes off once.
		/// </summary>
		private Hashtable alarmMinutes = new Hashtable();

		/// <summary>
		/// Runs each second. An alarm takes part while it, its clock's Alarms node and its clock
		/// are checked; its time is that of its clock's zone.
		/// </summary>
		public void checkAlarms(DateTime universalTime)
		{
			for (int c = 0; c < treeView1.Nodes.Count; c++)
			{
				TreeNode clk = treeView1.Nodes[c];
				if (!clk.Checked || !clk.Nodes[0].Checked)
					continue;
				DateTime now = zoneOf((NewClock)clk.Tag).FromUniversalTime(universalTime);
				string minute = now.ToString("yyyyMMddHHmm");
				foreach (TreeNode alarmNode in clk.Nodes[0].Nodes)
				{
					Alarm al = (Alarm)alarmNode.Tag;
					if (!alarmNode.Checked)
						continue;
					if (al.GetReminder())
					{
						DateTime alarmTime = now.Add(reminderOffset(al.GetReminderTime()));
						if (alarmDue(al, alarmTime) && (string)alarmMinutes[al.uniqid + ":reminder"] != minute)
						{
							alarmMinutes[al.uniqid + ":reminder"] = minute;
							showAlarmMessage(al.GetReminderTime(), alarmNode, alarmTime);
						}
					}
					if (alarmDue(al, now) && (string)alarmMinutes[al.uniqid] != minute)
					{
						alarmMinutes[al.uniqid] = minute;
						alarmGoesOff(al, alarmNode, now);
					}
				}
			}
		}

		/// <summary>
		/// Whether the alarm's own schedule kind has it go off in the minute of time.
		/// </summary>
		private bool alarmDue(Alarm al, DateTime time)
		{
			if (time.ToString("hh") + ":" + time.ToString("mm") + " " + time.ToString("tt") != alarmTime(al))
				return false;
			switch (al.m_alaramSetting)
			{
				case AlaramSetting.OneTime:
					return time.Date == DateTime.ParseExact(al.GetOneTimeDate(), "dd MMM yyyy", CultureInfo.InvariantCulture);
				case AlaramSetting.Weekly:
					bool[] days = {al.GetSunday(), al.GetMonday(), al.GetTuesday(), al.GetWednesday(), al.GetThursday(), al.GetFriday(), al.GetSaturday()};
					return days[(int)time.DayOfWeek];
				case AlaramSetting.Monthly:
					return time.Day == DateTime.ParseExact(al.GetMonthlyDate(), "dd MMM yyyy", CultureInfo.InvariantCulture).Day;
				case AlaramSetting.Yearly:
					return time.ToString("dd") == al.GetYearlyDay() && time.ToString("MMMM") == al.GetYearlyMonth();
			}
			return true;
		}

		/// <summary>
		/// "1 minute" ... "7 days" as a span.
		/// </summary>
		private static TimeSpan reminderOffset(string reminderTime)
		{
			string[] parts = reminderTime.Split(' ');
			int count = int.Parse(parts[0]);
			if (parts[1].StartsWith("day"))
				return TimeSpan.FromDays(count);
			if (parts[1].StartsWith("hour"))
				return TimeSpan.FromHours(count);
			return TimeSpan.FromMinutes(count);
		}

		/// <summary>
		/// Does the alarm's action, as ControlAlarmDesc's Test button does it.
		/// </summary>
		private void alarmGoesOff(Alarm al, TreeNode alarmNode, DateTime now)
		{
			string action = al.GetAction();
			string path = al.GetTxtAction();
			if (action == "Show message")
				showAlarmMessage("Now", alarmNode, now);
			if ((action == "Play sound" || action == "Show picture" || action == "Open document" || action == "Launch application or script") && File.Exists(path))
				System.Diagnostics.Process.Start(path);
			if (action == "Show web page" && (path.StartsWith("http://") || path.StartsWith("https://") || path.StartsWith("www.")))
				System.Diagnostics.Process.Start(path);
			if (action == "Lock Computer")
				LockWorkStation();
			// Windows' flags: EWX_LOGOFF 0, EWX_REBOOT 2, EWX_POWEROFF 8.
			if (action == "Log Off")
				ExitWindowsEx(0, 0);
			if (action == "Restart")
				ExitWindowsEx(2, 0);
			if (action == "Shutdown computer")
				ExitWindowsEx(8, 0);
			if (action == "Hibernate")
				SetSuspendState(true, false, false);
			if (action == "Stand By")
				SetSuspendState(false, false, false);
		}

		/// <summary>
		/// Lists the row {when, description and action text, time, clock} in the message window; a
		/// closed window is made anew.
		/// </summary>
		private void showAlarmMessage(string when, TreeNode alarmNode, DateTime time)
		{
			Alarm al = (Alarm)alarmNode.Tag;
			string[] row = {when, alarmNode.Text + " " + al.GetTxtAction(), time.ToString("yyyy/MM/dd hh:mm:ss tt"), alarmNode.Parent.Parent.Text};
			if (frm3.IsDisposed)
			{
				reminderCol.Clear();
				frm3 = new Form2();
			}
			reminderCol.Add(row);
			reminderCol.Sort(new ItemComparer());
			frm3.lstMessage.Items.Clear();
			FillReminderCollection(reminderCol);
			frm3.Show();
		}
	}
}
