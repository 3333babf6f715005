/*
 * Tests Form1 together with the desktop windows it keeps in the static Form1.currentClockCol. That
 * list is indexed from 0, while a window's Tag and its Default2.ini section number count from 1.
 * StartWithTwoClocks adds a second clock to a fresh tree and applies it. Ui.Start(false) starts
 * again while keeping the ini file, so persistence can be checked.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnalogClockControl;
using WelreLia;
using Xunit;

public class DesktopClockTests
{
    /// <summary>
    /// Window(1) is the second clock, with Tag 2 and section host:clock2.
    /// </summary>
    static AnalogClock Window(int c) { return (AnalogClock)Form1.currentClockCol[c]; }
    static IniFile Settings() { return new IniFile(Path.Combine(Ui.Dir, "Default2.ini")); }
    static string Section(int uid) { return Ui.Host + ":clock" + uid; }

    /// <summary>
    /// With the root clock selected, Add creates a sibling clock at Nodes[1], and Apply builds its
    /// window.
    /// </summary>
    static Form1 StartWithTwoClocks()
    {
        Form1 f = Ui.Start(true);
        f.treeView1.SelectedNode = f.treeView1.Nodes[0];
        f.btnAdd.PerformClick();
        f.btnApply.PerformClick();
        Ui.Pump();
        return f;
    }

    [Fact]
    public void EachCheckedClockStandsOnTheDesktopAsItsSettingsSayAndFollowsTheTreeAfterApply()
    {
        Ui.Run(() =>
        {
            // A first start gives exactly one visible window with these defaults: Tag 1, the
            // machine's zone, location (100, 100), label "New Clock", opacity 0.75 compared to two
            // decimals, and hands coloured DarkMagenta, Green and Red.
            Form1 f = Ui.Start(true);
            Assert.Single(Form1.currentClockCol);
            AnalogClock clock = Window(0);
            Assert.True(clock.Visible);
            Assert.Equal(1, clock.Tag);
            Assert.Equal(TimeZoneInformation.CurrentTimeZone.DisplayName, clock.Zone.DisplayName);
            Assert.Equal(new Point(100, 100), clock.Location);
            Assert.Equal("New Clock", clock.lblName.Text);
            Assert.True(clock.lblName.Visible);
            Assert.Equal(0.75, clock.Opacity, 2);
            Assert.Equal(new[] { Color.DarkMagenta, Color.Green, Color.Red }, new[] { clock.HourHandColor, clock.MinuteHandColor, clock.SecondHandColor });

            f.treeView1.SelectedNode = f.treeView1.Nodes[0];
            f.btnAdd.PerformClick();
            f.ctrlClock1.txtLabel.Text = "Second";
            f.ctrlClock1.cbChangeLocation.Text = TimeZoneInformation.EnumZones().First(z => z.DisplayName.EndsWith("Asia/Tokyo")).DisplayName;
            // The second clock is labelled "Second" and moved to Tokyo, and the first is unchecked
            // before Apply.
            f.treeView1.Nodes[0].Checked = false;
            f.btnApply.PerformClick();
            Ui.Pump();
            Assert.Equal(2, Form1.currentClockCol.Count);
            // Apply replaces the windows. The old one is disposed, and the unchecked clock keeps a
            // hidden window in the list.
            Assert.True(clock.IsDisposed);
            Assert.False(Window(0).Visible);
            Assert.True(Window(1).Visible);
            Assert.Equal(2, Window(1).Tag);
            Assert.Equal("Second", Window(1).lblName.Text);
            Assert.EndsWith("Asia/Tokyo", Window(1).Zone.DisplayName);

            f.treeView1.SelectedNode = f.treeView1.Nodes[0];
            Ui.Answer(DialogResult.Yes);
            // The removal is confirmed through the queued Yes answer. After Apply the remaining
            // clock is renumbered to Tag 1, keeping the 1-based positions.
            f.btnRemove.PerformClick();
            f.btnApply.PerformClick();
            Assert.Single(Form1.currentClockCol);
            Assert.Equal("Second", Window(0).lblName.Text);
            Assert.Equal(1, Window(0).Tag);
        });
    }

    [Fact]
    public void ADraggedClocksPlaceComesBackAfterARestart()
    {
        Ui.Run(() =>
        {
            StartWithTwoClocks();
            AnalogClock second = Window(1);
            // The location is set in code, and the mouse-up that ends a press is what writes
            // location_x to the ini.
            second.Location = new Point(222, 111);
            Ui.Call(second.pictureBox1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Call(second.pictureBox1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Assert.Equal("222", Settings().IniReadValue(Section(2), "location_x"));
            Ui.Start(false);
            // After the restart, the second clock returns to (222, 111) and the first stays at
            // (100, 100).
            Assert.Equal(new Point(222, 111), Window(1).Location);
            Assert.Equal(new Point(100, 100), Window(0).Location);
        });
    }

    [Fact]
    public void PageUpAndPageDownChangeTheStoredFontSizeWithinTheLimits()
    {
        Ui.Run(() =>
        {
            Form1 f = StartWithTwoClocks();
            f.treeView1.SelectedNode = f.treeView1.Nodes[0];
            // A third clock is added to the tree without Apply, so Window(1) is still the second
            // clock's window.
            f.btnAdd.PerformClick();
            AnalogClock second = Window(1);
            KeyEventArgs pageUp = new KeyEventArgs(Keys.PageUp), pageDown = new KeyEventArgs(Keys.PageDown);
            // One PageUp takes the font from 8.25 to 11.25, a step of 3. It stores fontsize, the
            // label height as desk_size and the label width as desk_size1, and leaves clock 1 at
            // 8.25.
            Ui.Call(second, "OnKeyUp", pageUp);
            Assert.Equal("11.25", Settings().IniReadValue(Section(2), "fontsize"));
            Assert.Equal(11.25f, second.lblName.Font.Size);
            Assert.Equal(second.lblName.Height.ToString(), Settings().IniReadValue(Section(2), "desk_size"));
            Assert.Equal(second.lblName.Width.ToString(), Settings().IniReadValue(Section(2), "desk_size1"));
            Assert.Equal("8.25", Settings().IniReadValue(Section(1), "fontsize"));
            Ui.Start(false);
            second = Window(1);
            Assert.Equal(11.25f, second.lblName.Font.Size);

            // Forty more PageUps stop growing at a limit: the label is at least 62 tall, yet the
            // font is below the 131.25 that forty steps of 3 would reach.
            for (int i = 0; i < 40; i++)
                Ui.Call(second, "OnKeyUp", pageUp);
            float largest = float.Parse(Settings().IniReadValue(Section(2), "fontsize"));
            Assert.True(second.lblName.Height >= 62);
            Assert.True(largest < 11.25f + 40 * 3);

            // Forty PageDowns shrink the label to at most 20 tall, and the stored size stays above
            // 0.
            for (int i = 0; i < 40; i++)
                Ui.Call(second, "OnKeyUp", pageDown);
            Assert.True(second.lblName.Height <= 20);
            Assert.True(float.Parse(Settings().IniReadValue(Section(2), "fontsize")) > 0);
        });
    }

    [Fact]
    public void HoveringAClockGivesItsLabelTheNameAndZoneAsTooltip()
    {
        Ui.Run(() =>
        {
            StartWithTwoClocks();
            AnalogClock second = Window(1);
            // Hovering sets the label's tooltip to label plus the zone's standard name in
            // parentheses; the other window's tooltip stays empty.
            Ui.Call(second.pictureBox1, "OnMouseHover", EventArgs.Empty);
            Assert.Equal("New Clock(" + TimeZoneInformation.CurrentTimeZone.Name + ")", second.toolTip1.GetToolTip(second.lblName));
            Assert.Equal("", Window(0).toolTip1.GetToolTip(Window(0).lblName));
        });
    }

    [Fact]
    public void TheClocksMenuItemsDoTheirJobsForThatClock()
    {
        Ui.Run(() =>
        {
            Form1 f = StartWithTwoClocks();
            AnalogClock second = Window(1);
            f.Hide();
            // Preferences brings back the hidden main form, and Set Alarm selects this clock's
            // Alarms group.
            second.cmPreferences.PerformClick();
            Assert.True(f.Visible);

            second.cmSetAlarm.PerformClick();
            Assert.Same(f.treeView1.Nodes[1].Nodes[0], f.treeView1.SelectedNode);

            // GetTagIndex is preset to the first clock's "1". The right-click on the second
            // window's label must replace it, since On Top then flips only the second window.
            AnalogClock.GetTagIndex = "1";
            Ui.Call(second.lblName, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
            bool onTop = second.TopMost;
            second.cmOnTop.PerformClick();
            Assert.Equal(!onTop, second.TopMost);
            Assert.Equal(onTop, Window(0).TopMost);

            // With the colour dialog answered OK on Blue, only this window's minute hand changes
            // and the ini stores the name "Blue". Colours are compared by ARGB because Color
            // equality also compares how a colour was named.
            second.clrDlg.Color = Color.Blue;
            Ui.Answer(DialogResult.OK);
            second.cmMinuteHand.PerformClick();
            Assert.Equal(Color.Blue.ToArgb(), second.MinuteHandColor.ToArgb());
            Assert.Equal(Color.Green, Window(0).MinuteHandColor);
            Assert.Equal("Blue", Settings().IniReadValue(Section(2), "minutehandcolor"));
            f.btnApply.PerformClick();
            Assert.Equal(Color.Blue.ToArgb(), Window(1).MinuteHandColor.ToArgb());
        });
    }

    [Fact]
    public void ShowLabelFromTheMenuStaysAfterADragApplyAndARestart()
    {
        Ui.Run(() =>
        {
            Form1 f = StartWithTwoClocks();
            f.treeView1.SelectedNode = f.treeView1.Nodes[1];
            AnalogClock second = Window(1);
            // Hiding the label from the menu also clears the editor checkbox of the selected
            // second clock. The drag, Apply and restart that follow all keep it hidden, while the
            // first clock's label stays visible.
            second.cmHideShow.PerformClick();
            Assert.False(f.ctrlClock1.chkDisplayOnClock.Checked);
            Ui.Call(second.pictureBox1, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            Ui.Call(second.pictureBox1, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
            f.btnApply.PerformClick();
            Assert.False(Window(1).lblName.Visible);
            Assert.True(Window(0).lblName.Visible);
            f = Ui.Start(false);
            Assert.False(Window(1).lblName.Visible);
            f.treeView1.SelectedNode = f.treeView1.Nodes[1];
            Assert.False(f.ctrlClock1.chkDisplayOnClock.Checked);
        });
    }
}
