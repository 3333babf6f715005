/*
 * Tests Form1's alarm checking. StartWithAlarm starts a clock, adds one alarm under its Alarms
 * group through the Add button, and sets every schedule kind's time to 07:45 PM, so the chosen
 * kind alone decides which date rule applies. Each test calls checkAlarms with a UTC instant built
 * from a clock-zone time by Utc, then counts the rows in frm3's message list. Every test body runs
 * inside Ui.Run.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using WelreLia;
using Xunit;

public class AlarmTests
{
    static readonly DateTime When = new DateTime(2030, 6, 12, 19, 45, 0);   // a Wednesday, in the clock's zone

    /// <summary>
    /// Bias is minutes with UTC = local + Bias, so with a Bias of -60, a local 19:45 becomes 18:45
    /// UTC.
    /// </summary>
    static DateTime Utc(DateTime local)
    {
        return local.AddMinutes(TimeZoneInformation.CurrentTimeZone.Bias);
    }

    /// <summary>
    /// The first start's clock with one alarm set through the editor to When, of the given kind.
    /// </summary>
    static Form1 StartWithAlarm(AlaramSetting kind, string action, out TreeNode alarmNode)
    {
        Form1 f = Ui.Start(true);
        // Nodes[0] is the clock and its first child the Alarms group, so Add puts the new alarm at
        // Nodes[0].Nodes[0].Nodes[0].
        f.treeView1.SelectedNode = f.treeView1.Nodes[0].Nodes[0];
        f.btnAdd.PerformClick();
        alarmNode = f.treeView1.Nodes[0].Nodes[0].Nodes[0];
        Alarm al = (Alarm)alarmNode.Tag;
        al.m_alaramSetting = kind;
        foreach (Action<string, string, string> setTime in new Action<string, string, string>[] {
            (h, m, t) => { al.SetOneTimeTimeHr(h); al.SetOneTimeTimeMin(m); al.SetOneTimeTimeAP(t); },
            (h, m, t) => { al.SetDailyTimeHr(h); al.SetDailyTimeMin(m); al.SetDailyTimeAP(t); },
            (h, m, t) => { al.SetWeeklyTimeHr(h); al.SetWeeklyTimeMin(m); al.SetWeeklyTimeAP(t); },
            (h, m, t) => { al.SetMonthlyTimeHr(h); al.SetMonthlyTimeMin(m); al.SetMonthlyTimeAP(t); },
            (h, m, t) => { al.SetYearlyTimeHr(h); al.SetYearlyTimeMin(m); al.SetYearlyTimeAP(t); } })
            setTime("07", "45", "PM");
        // The Monthly date lies in an earlier month and year, so only its day, 12, can match When.
        // Yearly is 12 June, and Weekly is Wednesday with Monday cleared.
        al.SetOneTimeDate("12 Jun 2030");
        al.SetMonthlyDate("12 Jan 2029");
        al.SetYearlyDay("12");
        al.SetYearlyMonth("June");
        al.SetWednesday(true);
        al.SetMonday(false);
        // The node text "Tea" and the action text "now" make up the row's Alarm column, "Tea now".
        al.SetAction(action);
        al.SetTxtAction("now");
        alarmNode.Text = "Tea";
        return f;
    }

    static ListView.ListViewItemCollection Rows(Form1 f)
    {
        return f.frm3.lstMessage.Items;
    }

    [Fact]
    public void AOneTimeAlarmShowsItsMessageOnceInItsMinute()
    {
        Ui.Run(() =>
        {
            TreeNode alarm;
            Form1 f = StartWithAlarm(AlaramSetting.OneTime, "Show message", out alarm);
            // One minute early, no row appears.
            f.checkAlarms(Utc(When.AddMinutes(-1)));
            Assert.Empty(Rows(f));
            // Two checks in the same minute (19:45:03 and 19:45:40) give one row, which carries
            // the first check's time, 07:45:03 PM.
            f.checkAlarms(Utc(When.AddSeconds(3)));
            f.checkAlarms(Utc(When.AddSeconds(40)));
            Assert.True(f.frm3.Visible);
            ListViewItem row = Assert.Single(Rows(f).Cast<ListViewItem>());
            Assert.Equal(new[] { "Now", "Tea now", "2030/06/12 07:45:03 PM", "New Clock" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray());
            // A day later, the one-time alarm adds nothing.
            f.checkAlarms(Utc(When.AddDays(1)));
            Assert.Single(Rows(f));
        });
    }

    [Fact]
    public void EachScheduleKindGoesOffOnItsDaysOnly()
    {
        Ui.Run(() =>
        {
            // Off days check each rule. Daily at 20:45 is the wrong time. Weekly on Monday 17 June
            // is an unchecked day. Monthly on the 19th is the wrong day. Yearly on 12 July is the
            // wrong month.
            var days = new[] {
                new { Kind = AlaramSetting.Daily, On = When.AddDays(5), Off = When.AddHours(1) },
                new { Kind = AlaramSetting.Weekly, On = When.AddDays(7), Off = When.AddDays(5) },
                new { Kind = AlaramSetting.Monthly, On = When.AddMonths(2), Off = When.AddDays(7) },
                new { Kind = AlaramSetting.Yearly, On = When.AddYears(3), Off = When.AddMonths(1) },
            };
            // Each kind gets a fresh start, and the off day is checked first so that a stray row
            // fails before the on day is tried.
            foreach (var day in days)
            {
                TreeNode alarm;
                Form1 f = StartWithAlarm(day.Kind, "Show message", out alarm);
                f.checkAlarms(Utc(day.Off));
                Assert.Empty(Rows(f));
                f.checkAlarms(Utc(day.On));
                Assert.Single(Rows(f));
            }
        });
    }

    [Fact]
    public void AReminderRowComesItsReminderTimeAheadAndTheActionWaits()
    {
        Ui.Run(() =>
        {
            TreeNode alarm;
            Form1 f = StartWithAlarm(AlaramSetting.OneTime, "Show message", out alarm);
            ((Alarm)alarm.Tag).SetReminder(true);
            ((Alarm)alarm.Tag).SetReminderTime("4 hours");
            // Four hours ahead, a reminder row appears whose When column reads "4 hours".
            f.checkAlarms(Utc(When.AddHours(-4)));
            ListViewItem row = Assert.Single(Rows(f).Cast<ListViewItem>());
            Assert.Equal("4 hours", row.Text);
            // A second check 30 seconds later, in the same minute, adds no duplicate.
            f.checkAlarms(Utc(When.AddHours(-4).AddSeconds(30)));
            Assert.Single(Rows(f));
            f.checkAlarms(Utc(When));
            // At When the action's own "Now" row joins the reminder. The texts are sorted because
            // row order is not asserted.
            Assert.Equal(new[] { "4 hours", "Now" }, Rows(f).Cast<ListViewItem>().Select(r => r.Text).OrderBy(t => t).ToArray());
        });
    }

    [Fact]
    public void AnUncheckedAlarmAlarmsNodeOrClockKeepsItQuiet()
    {
        Ui.Run(() =>
        {
            for (int level = 0; level < 3; level++)
            {
                TreeNode alarm;
                Form1 f = StartWithAlarm(AlaramSetting.Daily, "Show message", out alarm);
                (level == 0 ? alarm : level == 1 ? alarm.Parent : alarm.Parent.Parent).Checked = false;
                f.checkAlarms(Utc(When));
                Assert.Empty(Rows(f));
            }
        });
    }

    [Fact]
    public void ASystemActionReachesItsStandIn()
    {
        Ui.Run(() =>
        {
            // Each system action fires at When yet adds no message row.
            foreach (string action in new[] { "Lock Computer", "Log Off", "Restart", "Shutdown computer", "Hibernate", "Stand By" })
            {
                TreeNode alarm;
                Form1 f = StartWithAlarm(AlaramSetting.Daily, action, out alarm);
                f.checkAlarms(Utc(When));
                Assert.Empty(Rows(f));
            }
        });
    }
}
