/*
 * Tests the AnalogClock desktop window on its own. Open gives a window a Tag and the machine's
 * zone, then shows it. Protected handlers are invoked by name through Ui.Call, and menu items
 * through PerformClick. Settings are read back from Default2.ini in the section named by the host
 * and the clock's tag. Ui.Pump lets queued window messages run before the assertions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AnalogClockControl;
using Xunit;

public class AnalogClockTests
{
    /// <summary>
    /// The tag is the clock's number and picks its Default2.ini section; for example, Tag 3 writes
    /// to host:clock3.
    /// </summary>
    static AnalogClock Open(int tag)
    {
        AnalogClock clock = new AnalogClock();
        clock.Tag = tag;
        clock.Zone = TimeZoneInformation.CurrentTimeZone;
        clock.Show();
        Ui.Pump();
        return clock;
    }

    /// <summary>
    /// A left-button single click at (x, y) with no wheel movement.
    /// </summary>
    static MouseEventArgs Left(int x, int y)
    {
        return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
    }

    [Fact]
    public void ShowsTheHandsOfItsZoneEverySecondAndStaysSquare()
    {
        Ui.Run(() =>
        {
            // DisplayName ends with the zone id, so the suffix finds Tokyo.
            TimeZoneInformation tokyo = TimeZoneInformation.EnumZones().First(z => z.DisplayName.EndsWith("Asia/Tokyo"));
            AnalogClock clock = new AnalogClock();
            clock.Tag = 1;
            clock.Zone = tokyo;
            clock.HourHandColor = Color.Blue;
            clock.MinuteHandColor = Color.Lime;
            clock.SecondHandColor = Color.Red;
            clock.Show();
            Ui.Pump();
            // The private dateTime field must sit between 0 and 2 seconds behind Tokyo's current
            // time. After a 1.1-second sleep and a pump, it must have moved forward.
            DateTime shown = (DateTime)Ui.Field(clock, "dateTime");
            Assert.InRange((tokyo.FromUniversalTime(DateTime.UtcNow) - shown).TotalSeconds, 0, 2);
            System.Threading.Thread.Sleep(1100);
            Ui.Pump();
            Assert.True((DateTime)Ui.Field(clock, "dateTime") > shown);

            // The face is rendered to a bitmap and every pixel index p is scanned at x = p % width
            // and y = p / width; on a face 200 wide, p = 401 is (1, 2). Each hand colour must
            // appear somewhere.
            using (Bitmap face = new Bitmap(clock.Width, clock.Height))
            {
                clock.DrawToBitmap(face, new Rectangle(0, 0, clock.Width, clock.Height));
                foreach (Color hand in new[] { Color.Blue, Color.Lime, Color.Red })
                    Assert.Contains(Enumerable.Range(0, face.Width * face.Height), p => face.GetPixel(p % face.Width, p / face.Width).ToArgb() == hand.ToArgb());
            }

            // Changing only the height must make the width follow, keeping the window square.
            clock.Height = 220;
            Ui.Pump();
            Assert.Equal(clock.Height, clock.Width);
            clock.Dispose();
        });
    }

    [Fact]
    public void LeftDragMovesTheWindowAndTheLabelMovesAndGoesToItsCorners()
    {
        Ui.Run(() =>
        {
            AnalogClock clock = Open(1);
            // The press lands at (10, 20) inside the picture, and with the cursor at (300, 300)
            // the window moves to (290, 280): cursor minus press offset.
            Ui.Call(clock.pictureBox1, "OnMouseDown", Left(10, 20));
            Cursor.Position = new Point(300, 300);
            Ui.Call(clock.pictureBox1, "OnMouseMove", Left(50, 50));
            Assert.Equal(new Point(290, 280), clock.Location);

            // A label drag from (5, 5) to (15, 8) shifts the label by (10, 3). After mouse-up,
            // further moves leave it still.
            Point start = clock.lblName.Location;
            Ui.Call(clock.lblName, "OnMouseDown", Left(5, 5));
            Ui.Call(clock.lblName, "OnMouseMove", Left(15, 8));
            Assert.Equal(new Point(start.X + 10, start.Y + 3), clock.lblName.Location);
            Ui.Call(clock.lblName, "OnMouseUp", Left(15, 8));
            Ui.Call(clock.lblName, "OnMouseMove", Left(40, 40));
            Assert.Equal(new Point(start.X + 10, start.Y + 3), clock.lblName.Location);

            // Corner items put the label flush against the window's edges, using the label's own
            // width and height.
            clock.cmTopLeft.PerformClick();
            Assert.Equal(new Point(0, 0), clock.lblName.Location);
            clock.cmTopRight.PerformClick();
            Assert.Equal(new Point(clock.Width - clock.lblName.Width, 0), clock.lblName.Location);
            clock.cmBottomLeft.PerformClick();
            Assert.Equal(new Point(0, clock.Height - clock.lblName.Height), clock.lblName.Location);
            clock.cmBottomRight.PerformClick();
            Assert.Equal(new Point(clock.Width - clock.lblName.Width, clock.Height - clock.lblName.Height), clock.lblName.Location);
            clock.Dispose();
        });
    }

    [Fact]
    public void ShowLabelHidesAndShowsTheLabelAndStoresIt()
    {
        Ui.Run(() =>
        {
            AnalogClock clock = Open(3);
            IniFile ini = new IniFile(Path.Combine(Ui.Dir, "Default2.ini"));
            string section = Ui.Host + ":clock3";
            // Hiding the label also disables the label-location item. The ini stores the lowercase
            // text "false", and then "true" after the second click.
            clock.cmHideShow.PerformClick();
            Assert.False(clock.lblName.Visible);
            Assert.False(clock.cmLabelLocation.Enabled);
            Assert.Equal("false", ini.IniReadValue(section, "showlabelonclock"));
            clock.cmHideShow.PerformClick();
            Assert.True(clock.lblName.Visible);
            Assert.Equal("true", ini.IniReadValue(section, "showlabelonclock"));
            clock.Dispose();
        });
    }

    [Fact]
    public void AdjustReachesTheShellCloseClosesAndExitEndsTheProgram()
    {
        Ui.Run(() =>
        {
            AnalogClock clock = Open(1);
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured around the Adjust click and restored before the check
            // that a SetTime call was reported.
            Console.SetOut(output);
            clock.cmAdjust.PerformClick();
            Console.SetOut(console);
            Assert.Contains("SetTime", output.ToString());

            // Close disposes only its own window.
            clock.cmClose.PerformClick();
            Assert.True(clock.IsDisposed);

            // Exit from a second window disposes it and an unrelated open form as well.
            AnalogClock other = Open(2);
            Form window = new Form();
            window.Show();
            other.cmExit.PerformClick();
            Ui.Pump();
            Assert.True(other.IsDisposed);
            Assert.True(window.IsDisposed);
        });
    }

    [Fact]
    public void TheSlideshowCyclesThroughTheImagesAndWraps()
    {
        Ui.Run(() =>
        {
            AnalogClock clock = Open(1);
            // A fresh temp folder holds three PNGs of widths 1, 2 and 3, so the shown image's
            // width tells which file is displayed.
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            for (int width = 1; width <= 3; width++)
            {
                string file = Path.Combine(folder, width + ".png");
                using (Bitmap image = new Bitmap(width, 1))
                    image.Save(file);
                clock.arrayOfImages.Add(file);
            }
            clock.timer2.Enabled = true;
            int[] widths = new int[4];
            for (int tick = 0; tick < 4; tick++)
            {
                Ui.Call(clock.timer2, "OnTick", EventArgs.Empty);
                widths[tick] = clock.pictureBox1.Image.Width;
            }
            // Four ticks show 1, 2, 3 and then 1 again: after the last image the slideshow wraps
            // to the first.
            Assert.Equal(new[] { 1, 2, 3, 1 }, widths);
            clock.Dispose();
        });
    }

    [Fact]
    public void EachHandlerThatRecordsTheTagLeavesTheWindowsTag()
    {
        Ui.Run(() =>
        {
            // GetTagIndex is blanked before each trigger. After every key, mouse and menu handler
            // listed, the static GetTag must hold this window's tag as the string "5".
            AnalogClock clock = Open(5);
            Action[] triggers =
            {
                () => Ui.Call(clock, "OnKeyUp", new KeyEventArgs(Keys.A)),
                () => Ui.Call(clock, "OnMouseWheel", Left(1, 1)),
                () => Ui.Call(clock, "OnMouseDown", Left(1, 1)),
                () => Ui.Call(clock.pictureBox1, "OnMouseDown", Left(1, 1)),
                () => Ui.Call(clock.pictureBox1, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 0)),
                () => Ui.Call(clock.pictureBox1, "OnMouseHover", EventArgs.Empty),
                () => Ui.Call(clock.pictureBox1, "OnDoubleClick", EventArgs.Empty),
                clock.cmSetAlarm.PerformClick, clock.cmBackground.PerformClick, clock.cmImages.PerformClick,
                clock.cmHourHand.PerformClick, clock.cmMinuteHand.PerformClick, clock.cmSecondHand.PerformClick,
                clock.cmHideShow.PerformClick,
            };
            foreach (Action trigger in triggers)
            {
                AnalogClock.GetTagIndex = "";
                trigger();
                Assert.Equal("5", AnalogClock.GetTag);
            }
            clock.Dispose();
        });
    }
}
