/*
 * Provides two sort comparers and the key and mouse handlers for the desktop clocks. One comparer
 * orders time-zone entries by offset and then by name. The other orders string rows by a timestamp
 * parsed from their third entry, newest first. Each handler finds the clock whose uid equals
 * AnalogClock.GetTag by walking treeView1.Nodes, whose Tag holds a NewClock, and then uses the
 * same index into currentClockCol, so the tree and that list must stay in the same order. A
 * clock's settings live in an ini section named after the host name, a colon, "clock" and the
 * clock's one-based position.
 */
using System; 
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Net;
using System.ComponentModel;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Security.Cryptography;
using System.Windows.Forms.VisualStyles;
using System.Security.Permissions;
using System.Drawing.Drawing2D;
using AnalogClockControl;

namespace WelreLia
{
    public partial class Form1 : System.Windows.Forms.Form
    {

        #region Timezone Selection dropdown

        /// <summary>
        /// Orders TimeZoneInformation objects by Bias ascending, then by DisplayName.
        /// </summary>
        public class TimeZoneComparer : IComparer
        {
            public int Compare(object x, object y)
            {
                TimeZoneInformation tzi1 = x as TimeZoneInformation;
                TimeZoneInformation tzi2 = y as TimeZoneInformation;
                // parameter null or wrong type
                if (tzi1 == null || tzi2 == null)
                    throw new ArgumentException("Parameter null or wrong type");
                // sort by bias (offset) first
                int result = tzi1.Bias - tzi2.Bias;
                // The raw difference serves as the sign: biases 300 and -60 give 360, so the first
                // entry sorts after the second. Equal biases fall back to a culture-sensitive
                // comparison of the display names.
                if (result == 0)
                    // same offset: compare by name
                    return tzi1.DisplayName.CompareTo(tzi2.DisplayName);
                else
                    return result;
            }
        }

        #endregion //Timezone Selection dropdown

        #region Dates Table Sort

        /// <summary>
        /// Sorts string arrays by the time in their third entry, descending, because y is compared
        /// against x; each item must be a String[] with at least three entries.
        /// </summary>
        internal class ItemComparer : IComparer
        {
            public int Compare(Object x, Object y)
            {
                // hh is the 12-hour clock and tt the AM/PM designator, read with the current
                // culture because the provider is null. A value in any other shape throws
                // FormatException, which ends the sort.
                return DateTime.ParseExact(((String[])y)[2], "yyyy/MM/dd hh:mm:ss tt", null).CompareTo(DateTime.ParseExact(((String[])x)[2], "yyyy/MM/dd hh:mm:ss tt", null));
            }
        }

        #endregion //Dates Table Sort

        public enum RestartOptions1
        {

            Suspend = -1,
            Hibernate = -2
        }

        /// <summary>
        /// Live clock controls, kept in step with treeView1.Nodes: entry i is the control for the
        /// NewClock in node i. The handlers below cast each entry to AnalogClock.
        /// </summary>
        public static ArrayList currentClockCol = new ArrayList();

        public static bool flag1 = false;

        /// <summary>
        /// Resizes the name label of the clock whose uid equals AnalogClock.GetTag. Page Up
        /// enlarges the font by 3 points and Page Down shrinks it by 3. The new label size and font
        /// size are then written back to that clock's ini section.
        /// </summary>
        private void MyClockForm_KeyUp(object sender, KeyEventArgs e)
        {
            // GetTag is parsed as an integer, so a non-numeric tag throws FormatException before
            // any clock is touched.
            int j = int.Parse(AnalogClock.GetTag);
            for (int i = 0; i <= this.treeView1.Nodes.Count - 1; i++)
            {
              String n;
                int j1 = i + 1;
                // Section name for node i. The number is the one-based position in the tree, so
                // reordering or removing nodes makes a clock read a different section.
                n = System.Net.Dns.GetHostName() + ":" + "clock" + j1;
                {
                    NewClock n2 = (NewClock)treeView1.Nodes[i].Tag;

                    if (n2.uid == j)
                    {
                        // Only the matching clock's fontsize is read: a clock added since the
                        // last Apply has no section yet.
                        float def_size = float.Parse(ini2.IniReadValue(n, "fontsize"));
                        // The height limit is tested before the font changes, so a label just
                        // under 62 still grows once more and may end above it. With a stored size
                        // of 12, one press sets 15.
                        if (e.KeyCode.ToString() == "Prior" && ((AnalogClock)currentClockCol[i]).lblName.Height < 62)
                        {
                            def_size = def_size + 3.0f;
                            // Each skin has its own font family and style. A skin matching none of
                            // these names leaves the font untouched, so the fontsize written below
                            // stays at the label's current size rather than the stepped one.
                            if (n2.GetSkin() == "Standard System Clock")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Tahoma", def_size, FontStyle.Regular);
                            if (n2.GetSkin() == "Bamboo")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Sylfaen", def_size, FontStyle.Italic);
                            if (n2.GetSkin() == "Honey")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Microsoft Sans Serif", def_size, FontStyle.Italic);
                            if (n2.GetSkin() == "Digital")
                            {
                                ((AnalogClock)currentClockCol[i]).lblName.BorderStyle = BorderStyle.FixedSingle;
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Digital Readout ExpUpright", def_size, FontStyle.Bold);
                            }

                            if (n2.GetSkin() == "Plain")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Arial", def_size, FontStyle.Regular);

                            // Height goes into SizeX and Width into SizeY, and these are the
                            // values stored as desk_size and desk_size1.
                            n2.SetSizeX(((AnalogClock)currentClockCol[i]).lblName.Height);
                            n2.SetSizeY(((AnalogClock)currentClockCol[i]).lblName.Width);
                            // The saved fontsize comes from the label's actual font, so the next
                            // key press starts from the size the label really shows.
                            n2.SetFont(((AnalogClock)currentClockCol[i]).lblName.Font.Size.ToString());
                            ini2.IniWriteValue(n, "desk_size", n2.GetSizeX().ToString());
                            ini2.IniWriteValue(n, "desk_size1", n2.GetSizeY().ToString());
                            ini2.IniWriteValue(n, "fontsize", n2.GetFont());

                        }
                        // Mirrors the Page Up branch with a floor of 20 pixels, again checked on
                        // the height before the change. A stored 15 becomes 12.
                        if (e.KeyCode.ToString() == "Next" && ((AnalogClock)currentClockCol[i]).lblName.Height > 20)
                        {
                            def_size = def_size - 3.0f;
                            if (n2.GetSkin() == "Standard System Clock")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Tahoma", def_size, FontStyle.Regular);
                            if (n2.GetSkin() == "Bamboo")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Sylfaen", def_size, FontStyle.Italic);
                            if (n2.GetSkin() == "Honey")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Microsoft Sans Serif", def_size, FontStyle.Italic);
                            if (n2.GetSkin() == "Digital")
                            {
                                ((AnalogClock)currentClockCol[i]).lblName.BorderStyle = BorderStyle.FixedSingle;
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Digital Readout ExpUpright", def_size, FontStyle.Bold);
                            }

                            if (n2.GetSkin() == "Plain")
                                ((AnalogClock)currentClockCol[i]).lblName.Font = new Font("Arial", def_size, FontStyle.Regular);

                            n2.SetSizeX(((AnalogClock)currentClockCol[i]).lblName.Height);
                            n2.SetSizeY(((AnalogClock)currentClockCol[i]).lblName.Width);
                            n2.SetFont(((AnalogClock)currentClockCol[i]).lblName.Font.Size.ToString());
                            ini2.IniWriteValue(n, "desk_size", n2.GetSizeX().ToString());
                            ini2.IniWriteValue(n, "desk_size1", n2.GetSizeY().ToString());
                            ini2.IniWriteValue(n, "fontsize", n2.GetFont());

                        }
                    }

                }
            }
        }
        /// <summary>
        /// Sets a tooltip on the hovered clock's name label: the ini prefix followed by the zone in
        /// parentheses, so prefix Home and zone X give Home(X).
        /// </summary>
        private void label1_MouseHover(object sender, EventArgs e)
        {
            int uidx = 0;
            int j = int.Parse(AnalogClock.GetTag);
            // Runs only when there is one control per tree node, so currentClockCol[i] stays
            // inside the list. Otherwise no tooltip is set.
            if (currentClockCol.Count == frmDefInstance.treeView1.Nodes.Count)
            {
                for (int i = 0; i <= this.treeView1.Nodes.Count - 1; i++)
                {
                  NewClock n2 = (NewClock)treeView1.Nodes[i].Tag;
                    if (n2.uid == j)
                    {
                        String n = System.Net.Dns.GetHostName() + ":" + "clock";
                        uidx = i + 1;
                        n = n + uidx.ToString();
                        ((AnalogClock)currentClockCol[i]).toolTip1.SetToolTip(((AnalogClock)currentClockCol[i]).lblName, frmDefInstance.ini2.IniReadValue(n, "prefix") + "(" + frmDefInstance.ini2.IniReadValue(n, "zone") + ")");
                    }
                }
            }
        }

        /// <summary>
        /// After saveValues runs, stores the clock's current position in its NewClock and in
        /// location_x and location_y of its ini section.
        /// </summary>
        private void label1_MouseUp(object sender, MouseEventArgs e)
        {
            int uidx = 0;
            saveValues();
            int j = int.Parse(AnalogClock.GetTag);

            // This handler makes no count check, so currentClockCol must already hold an entry at
            // the matching node's index.
            for (int i = 0; i <= this.treeView1.Nodes.Count - 1; i++)
            {
                NewClock n2 = (NewClock)treeView1.Nodes[i].Tag;
                if (n2.uid == j)
                {
                    String n = System.Net.Dns.GetHostName() + ":" + "clock";
                    uidx = i + 1;
                    n = n + uidx.ToString();
                    n2.SetLocX(((AnalogClock)currentClockCol[i]).Location.X);
                    n2.SetLocY(((AnalogClock)currentClockCol[i]).Location.Y);
                    ini2.IniWriteValue(n, "location_x", n2.GetLocX().ToString());
                    ini2.IniWriteValue(n, "location_y", n2.GetLocY().ToString());
                }
            }
        }
    }
}
