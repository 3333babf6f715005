/*
 * Drives the preferences window end to end. Each test starts a fresh Form1 through Ui on the
 * shared STA thread, selects tree nodes, clicks buttons and edits controls. It then checks the
 * tree, the editor shown in panelMainClock and the objects kept in node Tags. Each clock is a root
 * node whose child 0 holds its alarms and child 1 its backgrounds, and every helper below depends
 * on that layout. Tests that restart with Start(false) read back what Apply wrote to Default2.ini,
 * while Start(true) deletes that file and the first-run mark so the default clock is rebuilt.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnalogClockControl;
using Microsoft.Win32;
using WelreLia;
using Xunit;

public class PreferencesTests
{
    static TreeNode Clock(Form1 f, int c) { return f.treeView1.Nodes[c]; }
    /// <summary>
    /// Child 0 of a clock is the alarms group and child 1 the backgrounds group, as the first-start
    /// test asserts; if that order changes, every helper reads the wrong group.
    /// </summary>
    static TreeNode AlarmsOf(Form1 f, int c) { return f.treeView1.Nodes[c].Nodes[0]; }
    static TreeNode BackgroundsOf(Form1 f, int c) { return f.treeView1.Nodes[c].Nodes[1]; }
    /// <summary>
    /// Ui.Field reads the form's private field by reflection, so Assert.Same can compare the editor
    /// the form holds with the one the panel shows.
    /// </summary>
    static ControlAlarmDesc AlarmEditor(Form1 f) { return (ControlAlarmDesc)Ui.Field(f, "ctrlAlarmDesc"); }
    static ControlBackgroundTooltip BackgroundEditor(Form1 f) { return (ControlBackgroundTooltip)Ui.Field(f, "ctrlBackgroundTooltip"); }
    /// <summary>
    /// Taking the panel's first control as the current editor assumes the form keeps exactly one
    /// control in panelMainClock at a time.
    /// </summary>
    static Control Editor(Form1 f) { return f.panelMainClock.Controls[0]; }

    static void Select(Form1 f, TreeNode node)
    {
        // Assigning SelectedNode raises the selection events, and the pump that follows lets
        // queued messages run before the next assertion reads the editor.
        f.treeView1.SelectedNode = node;
        Ui.Pump();
    }

    /// <summary>
    /// Add needs the alarms group or one of its alarms to be selected. The new alarm is taken as
    /// LastNode, so this relies on Add appending. Selecting it loads it into the alarm editor, and
    /// later edits in the test land on this alarm.
    /// </summary>
    static TreeNode AddAlarm(Form1 f, int c)
    {
        Select(f, AlarmsOf(f, c));
        f.btnAdd.PerformClick();
        TreeNode alarm = AlarmsOf(f, c).LastNode;
        Select(f, alarm);
        return alarm;
    }

    [Fact]
    public void FirstStartShowsTheDefaultClockWithAlarmsAndBackgroundsChecked()
    {
        Ui.Run(() =>
        {
            // Start(true) has removed Default2.ini and the first-run mark, so Form1 builds one
            // default clock with two preset backgrounds, all checked, and shows the clock editor.
            Form1 f = Ui.Start(true);
            Assert.Single(f.treeView1.Nodes);
            Assert.Equal("New Clock", Clock(f, 0).Text);
            Assert.Equal(new[] { "Alarms", "Backgrounds" }, Clock(f, 0).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Open for business", "Office closed" }, BackgroundsOf(f, 0).Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.True(Clock(f, 0).Checked && AlarmsOf(f, 0).Checked && BackgroundsOf(f, 0).Checked);
            Assert.All(BackgroundsOf(f, 0).Nodes.Cast<TreeNode>(), n => Assert.True(n.Checked));
            Assert.Same(f.ctrlClock1, Editor(f));
        });
    }

    [Fact]
    public void SelectingANodeShowsItsEditorFilledFromIt()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            TreeNode alarm = AddAlarm(f, 0);
            Assert.Same(AlarmEditor(f), Editor(f));
            // A freshly added alarm is a one-time alarm named Alarm, so the one-time sub-panel
            // fills the alarm editor's panel.
            Assert.True(AlarmEditor(f).rbtnOneTime.Checked);
            Assert.Same(f.ctrlOneTime, AlarmEditor(f).panelAlarmSub.Controls[0]);
            Assert.Equal("Alarm", AlarmEditor(f).txtAlarm.Text);

            Select(f, BackgroundsOf(f, 0).Nodes[1]);
            ControlBackgroundTooltip background = BackgroundEditor(f);
            Assert.Same(background, Editor(f));
            Assert.Equal("Office closed", background.txtTooltip.Text);
            // The second preset background carries its times as separate hour, minute and AM/PM
            // combo texts, each compared as the string the editor shows.
            Assert.Equal(new[] { "05", "00", "PM", "09", "00", "AM" }, new[] { background.cbStartTimeHr.Text, background.cbStartTimeMin.Text, background.cbStartTimeAP.Text, background.cbEndTimeHr.Text, background.cbEndTimeMin.Text, background.cbEndTimeAP.Text });
            Assert.True(background.chkOpenCloseSaturday.Checked);
            Assert.False(background.chkOpenCloseSunday.Checked);
            // Only the alpha channel of the name label's colour is checked here, not the colour
            // itself.
            Assert.Equal(160, background.lblName.BackColor.A);

            // Group nodes get their own editors, distinct from the editors used for a single alarm
            // or background.
            Select(f, AlarmsOf(f, 0));
            Assert.IsType<ControlAlarms>(Editor(f));
            Select(f, BackgroundsOf(f, 0));
            Assert.IsType<ControlBackground>(Editor(f));

            Select(f, Clock(f, 0));
            // The zone is found by the end of its display name and then matched in the combo by
            // that same display name, so the combo items must render as DisplayName.
            TimeZoneInformation tokyo = TimeZoneInformation.EnumZones().First(z => z.DisplayName.EndsWith("Asia/Tokyo"));
            f.ctrlClock1.cbChangeLocation.SelectedItem = f.ctrlClock1.cbChangeLocation.Items.Cast<object>().First(z => z.ToString() == tokyo.DisplayName);
            f.ctrlClock1.cbTime.Text = "HH:mm";
            f.ctrlClock1.cbDate.Text = "yyyy/MM/dd";
            // The timer handler is invoked directly by reflection rather than waiting for the
            // timer, so the labels are refreshed with the new zone and formats at once.
            Ui.Call(f, "tmrTimeUpdate_Tick", f, EventArgs.Empty);
            DateTime there = tokyo.FromUniversalTime(DateTime.UtcNow);
            Assert.Equal(there.ToString("HH:mm"), f.ctrlClock1.lblTime.Text);
            Assert.Equal(there.ToString("yyyy/MM/dd"), f.ctrlClock1.lblDate.Text);
            // textBox1 shows the zone's Name, not the DisplayName used in the combo.
            Assert.Equal(tokyo.Name, f.ctrlClock1.textBox1.Text);
        });
    }

    [Fact]
    public void AddAddsAClockAnAlarmOrABackgroundByTheSelectedNode()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            Select(f, AlarmsOf(f, 0));
            f.btnAdd.PerformClick();
            // With an existing alarm selected, Add still adds a sibling to the same group, giving
            // two alarms.
            Select(f, AlarmsOf(f, 0).Nodes[0]);
            f.btnAdd.PerformClick();
            Assert.Equal(2, AlarmsOf(f, 0).Nodes.Count);
            Assert.IsType<Alarm>(AlarmsOf(f, 0).Nodes[1].Tag);

            Select(f, BackgroundsOf(f, 0));
            f.btnAdd.PerformClick();
            Select(f, BackgroundsOf(f, 0).Nodes[1]);
            f.btnAdd.PerformClick();
            // Two preset backgrounds plus two added ones make four.
            Assert.Equal(4, BackgroundsOf(f, 0).Nodes.Count);
            Assert.IsType<Background>(BackgroundsOf(f, 0).Nodes[3].Tag);
            // Moving the selection away before reading the Tag lets any write-back from the editor
            // happen first; the second preset must still hold its start hour 05.
            Select(f, BackgroundsOf(f, 0).Nodes[0]);
            Assert.Equal("05", ((Background)BackgroundsOf(f, 0).Nodes[1].Tag).GetStartTimeHr());

            Select(f, Clock(f, 0));
            // With the clock root selected, Add creates a second clock that gets its own two
            // preset backgrounds, and Apply becomes enabled because there are unsaved changes.
            f.btnAdd.PerformClick();
            Assert.Equal(2, f.treeView1.Nodes.Count);
            Assert.IsType<NewClock>(Clock(f, 1).Tag);
            Assert.Equal(2, BackgroundsOf(f, 1).Nodes.Count);
            Assert.True(f.btnApply.Enabled);
        });
    }

    [Fact]
    public void RemoveAsksFirstAndMovesAndDragReorder()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            TreeNode first = AddAlarm(f, 0), second = AddAlarm(f, 0), third = AddAlarm(f, 0);
            // The dialog is modal and PerformClick blocks until it closes, so Answer must arm its
            // timer before the click. The returned function gives the dialog's title and string
            // fields once it has been seen.
            Func<string> asked = Ui.Answer(DialogResult.No);
            f.btnRemove.PerformClick();
            Assert.Contains("Delete conformation", asked());
            // Answering No keeps all three alarms.
            Assert.Equal(3, AlarmsOf(f, 0).Nodes.Count);
            asked = Ui.Answer(DialogResult.Yes);
            // The selection is still on the third alarm, the last one AddAlarm selected, so
            // answering Yes removes that one.
            f.btnRemove.PerformClick();
            Assert.Equal(new[] { first, second }, AlarmsOf(f, 0).Nodes.Cast<TreeNode>());

            Select(f, second);
            // Move Up swaps the selected node with its previous sibling and keeps it selected, so
            // Move Down on the same node restores the order.
            f.btnMoveUp.PerformClick();
            Assert.Equal(new[] { second, first }, AlarmsOf(f, 0).Nodes.Cast<TreeNode>());
            f.btnMoveDown.PerformClick();
            Assert.Equal(new[] { first, second }, AlarmsOf(f, 0).Nodes.Cast<TreeNode>());

            TreeNode target = BackgroundsOf(f, 0).Nodes[0], dragged = BackgroundsOf(f, 0).Nodes[1];
            // DragEventArgs carries screen coordinates, so a point two pixels inside the target's
            // bounds is converted to screen space. Dropping the second background on the first
            // puts it ahead of the target.
            System.Drawing.Point at = f.treeView1.PointToScreen(new System.Drawing.Point(target.Bounds.X + 2, target.Bounds.Y + 2));
            DragEventArgs drop = new DragEventArgs(new DataObject(dragged), 0, at.X, at.Y, DragDropEffects.Move, DragDropEffects.Move);
            Ui.Call(f, "treeView1_DragDrop", f.treeView1, drop);
            Assert.Equal(new[] { dragged, target }, BackgroundsOf(f, 0).Nodes.Cast<TreeNode>());
        });
    }

    [Fact]
    public void RemovingTheLastNodeSelectsTheNodeBeforeIt()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            Select(f, Clock(f, 0));
            f.btnAdd.PerformClick();
            Select(f, Clock(f, 1));
            // The answer is armed without keeping its function because only the removal matters
            // here.
            Ui.Answer(DialogResult.Yes);
            f.btnRemove.PerformClick();
            Assert.Single(f.treeView1.Nodes);
            // Removing the last clock selects the clock before it, and the clock editor is shown
            // again.
            Assert.Same(Clock(f, 0), f.treeView1.SelectedNode);
            Assert.Same(f.ctrlClock1, Editor(f));

            Select(f, BackgroundsOf(f, 0).Nodes[1]);
            Ui.Answer(DialogResult.Yes);
            f.btnRemove.PerformClick();
            // Removing the last of the two backgrounds likewise selects the remaining one and
            // keeps the background editor showing.
            Assert.Same(BackgroundsOf(f, 0).Nodes[0], f.treeView1.SelectedNode);
            Assert.Same(BackgroundEditor(f), Editor(f));
        });
    }

    [Fact]
    public void AnAlarmsKindSwitchesItsPanelItsTimesStayInStepAndTestDoesItsAction()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            // The location is set before the alarm is added, so the later checks can show that
            // Test leaves the location combo untouched.
            string tokyo = TimeZoneInformation.EnumZones().First(z => z.DisplayName.EndsWith("Asia/Tokyo")).DisplayName;
            f.ctrlClock1.cbChangeLocation.Text = tokyo;
            TreeNode node = AddAlarm(f, 0);
            ControlAlarmDesc editor = AlarmEditor(f);
            // Each kind's radio button swaps in that kind's shared sub-panel owned by Form1 and
            // writes the kind into the selected alarm's m_alaramSetting.
            editor.rbtnWeekly.Checked = true;
            Assert.Same(f.ctrlWeekly, editor.panelAlarmSub.Controls[0]);
            Assert.Equal(AlaramSetting.Weekly, ((Alarm)node.Tag).m_alaramSetting);
            editor.rbtnMonthly.Checked = true;
            Assert.Same(f.ctrlMonthly, editor.panelAlarmSub.Controls[0]);
            Assert.Equal(AlaramSetting.Monthly, ((Alarm)node.Tag).m_alaramSetting);

            // The hour is set on the daily panel, the minute on the monthly panel and AM/PM on the
            // one-time panel. All five panels must then read 07, 45 and PM, so the time combos
            // stay in step across kinds.
            f.ctrlDaily.cbDailyTimeHr.Text = "07";
            f.ctrlMonthly.cbMonthlyTimeMin.Text = "45";
            f.ctrlOneTime.cbOnetimeTimeAP.Text = "PM";
            foreach (string time in new[] {
                f.ctrlOneTime.cbOnetimeTimeHr.Text + f.ctrlOneTime.cbOnetimeTimeMin.Text + f.ctrlOneTime.cbOnetimeTimeAP.Text,
                f.ctrlDaily.cbDailyTimeHr.Text + f.ctrlDaily.cbDailyTimeMin.Text + f.ctrlDaily.cbDailyTimeAP.Text,
                f.ctrlWeekly.cbWeeklyTimeHr.Text + f.ctrlWeekly.cbWeeklyTimeMin.Text + f.ctrlWeekly.cbWeeklyTimeAP.Text,
                f.ctrlMonthly.cbMonthlyTimeHr.Text + f.ctrlMonthly.cbMonthlyTimeMin.Text + f.ctrlMonthly.cbMonthlyTimeAP.Text,
                f.ctrlYearly.cbYearlyTimeHr.Text + f.ctrlYearly.cbYearlyTimeMin.Text + f.ctrlYearly.cbYearlyTimeAP.Text })
                Assert.Equal("0745PM", time);

            editor.txtAlarm.Text = "Tea";
            // Renaming in the editor is mirrored at once to the tree node's text.
            Assert.Equal("Tea", node.Text);
            editor.cbAction.Text = "Show message";
            editor.txtAction.Text = "is ready";
            // Test runs the action now. For Show message it opens Form2 with a row whose columns
            // 0, 1 and 3 hold Now, the name joined to the action text, and the clock's label.
            editor.btnTest.PerformClick();
            Form2 messages = (Form2)Ui.Field(editor, "frm2");
            Assert.True(messages.Visible);
            ListViewItem row = messages.lstMessage.Items[0];
            Assert.Equal(new[] { "Now", "Tea is ready", "New Clock" }, new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[3].Text });
            // A second Test reuses the same Form2 window and adds a row instead of opening another
            // one.
            editor.btnTest.PerformClick();
            Assert.Equal(2, messages.lstMessage.Items.Count);
            // Test neither refills the location combo nor changes its selection.
            Assert.Equal(TimeZoneInformation.EnumZones().Length, f.ctrlClock1.cbChangeLocation.Items.Count);
            Assert.Equal(tokyo, f.ctrlClock1.cbChangeLocation.Text);

            editor.cbAction.Text = "Show picture";
            // Switching to Show picture clears the action text and enables the browse button.
            Assert.Equal("", editor.txtAction.Text);
            Assert.True(editor.btnAction.Enabled);
            Func<string> said = Ui.Answer(DialogResult.OK);
            // The picture path is empty here, so Test reports File not found in a message box,
            // which Answer closes with OK.
            editor.btnTest.PerformClick();
            Assert.Contains("File not found", said());

            editor.cbAction.Text = "Restart";
            // Restart takes no argument, so the action text box is disabled.
            Assert.False(editor.txtAction.Enabled);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // The action is observed through what it writes to the console. Console.Out is
            // restored before the assertion so later tests write to the real console.
            Console.SetOut(output);
            editor.btnTest.PerformClick();
            Console.SetOut(console);
            Assert.Contains("ExitWindows(Reboot", output.ToString());
        });
    }

    [Fact]
    public void AfterApplyAndARestartTheClocksAlarmsAndBackgroundsComeBack()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            string tokyo = TimeZoneInformation.EnumZones().First(z => z.DisplayName.EndsWith("Asia/Tokyo")).DisplayName;
            f.ctrlClock1.cbChangeLocation.Text = tokyo;
            f.ctrlClock1.txtLabel.Text = "Home";
            f.ctrlClock1.chkDisplayOnClock.Checked = false;
            f.ctrlClock1.cbDate.Text = "dddd";
            f.ctrlClock1.cbTime.Text = "24 hours";
            f.ctrlClock1.cbSkin.Text = "Plain";
            f.ctrlClock1.tbarTransparency.Value = 60;

            AlaramSetting[] kinds = { AlaramSetting.OneTime, AlaramSetting.Daily, AlaramSetting.Weekly, AlaramSetting.Monthly, AlaramSetting.Yearly };
            RadioButton[] buttons = { AlarmEditor(f).rbtnOneTime, AlarmEditor(f).rbtnDaily, AlarmEditor(f).rbtnWeekly, AlarmEditor(f).rbtnMonthly, AlarmEditor(f).rbtnYearly };
            // One alarm of each kind is added. Because the time combos are shared, setting the
            // yearly panel's time sets every kind's time, and the minute 4 plus k makes each alarm
            // distinct: for k = 2 the alarm reads 07:42 PM.
            for (int k = 0; k < kinds.Length; k++)
            {
                AddAlarm(f, 0);
                buttons[k].Checked = true;
                f.ctrlYearly.cbYearlyTimeHr.Text = "07";
                f.ctrlYearly.cbYearlyTimeMin.Text = "4" + k;
                f.ctrlYearly.cbYearlyTimeAP.Text = "PM";
                // The dates of all the date panels are set on every pass, but only the date of the
                // alarm's own kind is expected back later.
                f.ctrlYearly.dtpYearlyDate.Value = new DateTime(2031, 12, 24);
                f.ctrlOneTime.dtpOneTime.Value = new DateTime(2031, 3, 5);
                f.ctrlMonthly.dtpMonthlyDate.Value = new DateTime(2031, 4, 17);
                f.ctrlWeekly.chkWeeklyMonday.Checked = true;
                f.ctrlWeekly.chkWeeklyFriday.Checked = true;
                AlarmEditor(f).chkReminder.Checked = true;
                AlarmEditor(f).cbReminder.Text = "1 hour";
                AlarmEditor(f).cbAction.Text = "Open document";
                AlarmEditor(f).txtAction.Text = "/tmp/notes" + k + ".txt";
                AlarmEditor(f).txtAlarm.Text = "Alarm " + k;
            }
            // A sixth alarm is added and removed again, so the restart must show five alarms and
            // no trace of the removed one.
            AddAlarm(f, 0);
            Ui.Answer(DialogResult.Yes);
            f.btnRemove.PerformClick();
            // Unchecking the daily alarm at index 1 is why only k = 1 comes back unchecked after
            // the restart.
            AlarmsOf(f, 0).Nodes[1].Checked = false;

            Select(f, BackgroundsOf(f, 0).Nodes[1]);
            BackgroundEditor(f).cbStartTimeHr.Text = "06";
            BackgroundEditor(f).chkOpenCloseSunday.Checked = true;
            BackgroundEditor(f).trackBar1.Value = 100;
            BackgroundEditor(f).txtTooltip.Text = "Night";
            // Unchecking the backgrounds group must survive the restart independently of its
            // children's state.
            BackgroundsOf(f, 0).Checked = false;

            Select(f, Clock(f, 0));
            f.btnAdd.PerformClick();
            Clock(f, 1).Checked = false;
            // Apply writes Default2.ini and disables itself until the next change.
            f.btnApply.PerformClick();
            Assert.False(f.btnApply.Enabled);

            // Start(false) keeps Default2.ini, so Form1 rebuilds both clocks from it.
            f = Ui.Start(false);
            Assert.Equal(2, f.treeView1.Nodes.Count);
            NewClock home = (NewClock)Clock(f, 0).Tag;
            Assert.Equal("Home", Clock(f, 0).Text);
            // The transparency bar value 60 comes back as the opacity 0.6.
            Assert.Equal(new object[] { tokyo, false, "dddd", "24 hours", "Plain", 0.6 },
                new object[] { home.GetLocationName(), home.GetChkDisplayOnClock(), home.GetDate(), home.GetTime(), home.GetSkin(), home.GetOpacity() });
            Assert.True(Clock(f, 0).Checked);
            Assert.False(Clock(f, 1).Checked);

            Assert.Equal(5, AlarmsOf(f, 0).Nodes.Count);
            for (int k = 0; k < kinds.Length; k++)
            {
                TreeNode node = AlarmsOf(f, 0).Nodes[k];
                Alarm al = (Alarm)node.Tag;
                Assert.Equal("Alarm " + k, node.Text);
                Assert.Equal(k != 1, node.Checked);
                Assert.Equal(kinds[k], al.m_alaramSetting);
                // The yearly getters read the time every kind shares, formatted here as hh:mm
                // AM/PM.
                Assert.Equal("07:4" + k + " PM", al.GetYearlyTimeHr() + ":" + al.GetYearlyTimeMin() + " " + al.GetYearlyTimeAP());
                Assert.Equal(new object[] { true, "1 hour", "Open document", "/tmp/notes" + k + ".txt" },
                    new object[] { al.GetReminder(), al.GetReminderTime(), al.GetAction(), al.GetTxtAction() });
            }
            Alarm oneTime = (Alarm)AlarmsOf(f, 0).Nodes[0].Tag;
            // Dates come back as two-digit day, short month name and four-digit year.
            Assert.Equal("05 Mar 2031", oneTime.GetOneTimeDate());
            Alarm weekly = (Alarm)AlarmsOf(f, 0).Nodes[2].Tag;
            // The day flags are listed Sunday through Saturday; only Monday and Friday were
            // checked.
            Assert.Equal(new[] { false, true, false, false, false, true, false },
                new[] { weekly.GetSunday(), weekly.GetMonday(), weekly.GetTuesday(), weekly.GetWednesday(), weekly.GetThursday(), weekly.GetFriday(), weekly.GetSaturday() });
            Assert.Equal("17 Apr 2031", ((Alarm)AlarmsOf(f, 0).Nodes[3].Tag).GetMonthlyDate());
            Alarm yearly = (Alarm)AlarmsOf(f, 0).Nodes[4].Tag;
            Assert.Equal(new[] { "24", "December" }, new[] { yearly.GetYearlyDay(), yearly.GetYearlyMonth() });

            Assert.False(BackgroundsOf(f, 0).Checked);
            Assert.Equal("Night", BackgroundsOf(f, 0).Nodes[1].Text);
            Background night = (Background)BackgroundsOf(f, 0).Nodes[1].Tag;
            // Only the hour was edited, so the start time keeps the preset's minute and PM. The
            // colour is compared as the string the background returns.
            Assert.Equal(new object[] { "06:00 PM", true, 100, "64,64,96" },
                new object[] { night.GetStartTime(), night.GetChkSunday(), night.GetTransparency(), night.GetColor() });

            // An opacity written straight into the INI file with more digits still lands on the
            // integer bar value 60.
            new IniFile(Path.Combine(Ui.Dir, "Default2.ini")).IniWriteValue(Ui.Host + ":clock1", "opacity", "0.6025");
            f = Ui.Start(false);
            // Selecting the other clock and then the first one makes the clock editor load the
            // first clock's opacity again.
            Select(f, Clock(f, 1));
            Select(f, Clock(f, 0));
            Assert.Equal(60, f.ctrlClock1.tbarTransparency.Value);
        });
    }

    [Fact]
    public void AnAlarmKeepsTheDateOfItsOwnKindAcrossSelectionsAndARestart()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            // The one-time and monthly dates differ by one day, so a mix-up between the two kinds
            // would show.
            DateTime once = new DateTime(DateTime.Today.Year + 1, 6, 9), monthly = once.AddDays(1);
            AddAlarm(f, 0);
            f.ctrlOneTime.dtpOneTime.Value = once;
            AddAlarm(f, 0);
            AlarmEditor(f).rbtnMonthly.Checked = true;
            f.ctrlMonthly.dtpMonthlyDate.Value = monthly;
            // Apply stores each alarm under the section host:clock1:alarmN, and its date key holds
            // the date of that alarm's own kind.
            f.btnApply.PerformClick();
            IniFile ini = new IniFile(Path.Combine(Ui.Dir, "Default2.ini"));
            Assert.Equal(once.ToString("dd MMM yyyy"), ini.IniReadValue(Ui.Host + ":clock1:alarm1", "date"));
            Assert.Equal(monthly.ToString("dd MMM yyyy"), ini.IniReadValue(Ui.Host + ":clock1:alarm2", "date"));

            f = Ui.Start(false);
            Select(f, AlarmsOf(f, 0).Nodes[0]);
            Assert.Equal(once, f.ctrlOneTime.dtpOneTime.Value.Date);
            // This edit is made on the reloaded one-time alarm. Selecting the monthly alarm and
            // then returning must show the edited date, so leaving an alarm saves its panel into
            // it, and selecting an alarm reloads its panel.
            f.ctrlOneTime.dtpOneTime.Value = once.AddDays(7);
            Select(f, AlarmsOf(f, 0).Nodes[1]);
            Assert.Equal(monthly, f.ctrlMonthly.dtpMonthlyDate.Value.Date);
            Select(f, AlarmsOf(f, 0).Nodes[0]);
            Assert.Equal(once.AddDays(7), f.ctrlOneTime.dtpOneTime.Value.Date);
        });
    }

    [Fact]
    public void CalendarOpensOneWindow()
    {
        Ui.Run(() =>
        {
            Form1 f = Ui.Start(true);
            // The handler is called twice, yet only one visible Calendar window may be open
            // afterwards.
            Ui.Call(f, "btnShowCalender_Click", f, EventArgs.Empty);
            Ui.Call(f, "btnShowCalender_Click", f, EventArgs.Empty);
            Assert.Single(Application.OpenForms.Cast<Form>(), w => w is Calendar && w.Visible);
        });
    }

    [Fact]
    public void Add1ReadsEachAlarmKindAndTheEnableFlags()
    {
        Ui.Run(() =>
        {
            // Start(true) writes a Default2.ini with one clock, which this test then overwrites by
            // hand before restarting.
            Ui.Start(true);
            string clock = Ui.Host + ":clock1";
            IniFile ini = new IniFile(Path.Combine(Ui.Dir, "Default2.ini"));
            ini.IniWriteValue(clock, "alarms", "3");
            ini.IniWriteValue(clock, "enable", "false");
            ini.IniWriteValue(clock, "alarm_enable", "True");
            string[] types = { "onetime", "weekly", "yearly" };
            for (int k = 1; k <= 3; k++)
            {
                string alarm = clock + ":alarm" + k;
                ini.IniWriteValue(alarm, "alarm_prefix", "A" + k);
                ini.IniWriteValue(alarm, "alarm_type", types[k - 1]);
                ini.IniWriteValue(alarm, "time", "08:15 AM");
                ini.IniWriteValue(alarm, "date", "05 Mar 2024");
                ini.IniWriteValue(alarm, "sunday", "true");
                ini.IniWriteValue(alarm, "day", "09");
                ini.IniWriteValue(alarm, "month", "July");
                // Only the second alarm gets the lowercase word true; the others get 1.
                ini.IniWriteValue(alarm, "enable", k == 2 ? "true" : "1");
            }
            Form1 f = Ui.Start(false);
            // With enable false the clock comes back unchecked. The group flag written as True and
            // the alarms flagged 1 also come back unchecked, leaving only the second alarm
            // checked.
            Assert.False(Clock(f, 0).Checked);
            Assert.False(AlarmsOf(f, 0).Checked);
            Assert.Equal(new[] { false, true, false }, AlarmsOf(f, 0).Nodes.Cast<TreeNode>().Select(n => n.Checked));
            Alarm[] alarms = AlarmsOf(f, 0).Nodes.Cast<TreeNode>().Select(n => (Alarm)n.Tag).ToArray();
            Assert.Equal(new[] { AlaramSetting.OneTime, AlaramSetting.Weekly, AlaramSetting.Yearly }, alarms.Select(a => a.m_alaramSetting).ToArray());
            // The one-time alarm's day flags follow from its date rather than the sunday key,
            // while the weekly alarm takes the sunday key as written.
            Assert.True(alarms[0].GetTuesday() && !alarms[0].GetSunday());
            Assert.True(alarms[1].GetSunday() && !alarms[1].GetTuesday());
            // The one-time alarm takes its yearly day and month from its date, while the yearly
            // alarm takes them from the day and month keys.
            Assert.Equal(new[] { "05", "March", "09", "July" }, new[] { alarms[0].GetYearlyDay(), alarms[0].GetYearlyMonth(), alarms[2].GetYearlyDay(), alarms[2].GetYearlyMonth() });
            // The single time value is split into hour, minute and AM/PM for every kind, read here
            // through the monthly getters.
            Assert.All(alarms, a => Assert.Equal("08:15 AM", a.GetMonthlyTimeHr() + ":" + a.GetMonthlyTimeMin() + " " + a.GetMonthlyTimeAP()));
        });
    }

    [Fact]
    public void TheFirstStartMarksItselfAndLaterStartsReadDefault2()
    {
        Ui.Run(() =>
        {
            Ui.Start(true);
            RegistryKey settings = Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Windows\CurrentVersion\Uninstall\st6unst#1\Settings");
            // The first start writes the first-run mark into the registry and a clock count of one
            // into Default2.ini.
            Assert.Equal("Enable", settings.GetValue("TKRef"));
            IniFile ini = new IniFile(Path.Combine(Ui.Dir, "Default2.ini"));
            Assert.Equal("1", ini.IniReadValue("NewClockCount", "count"));
            ini.IniWriteValue(Ui.Host + ":clock1", "prefix", "Office");
            // A later start takes the clock's label from the prefix key, while Start(true) deletes
            // the file and the mark again, so the default name returns.
            Assert.Equal("Office", Clock(Ui.Start(false), 0).Text);
            Assert.Equal("New Clock", Clock(Ui.Start(true), 0).Text);
        });
    }
}
