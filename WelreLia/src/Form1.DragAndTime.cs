/*
 * Handles drag-and-drop reordering of nodes in treeView1 and, on each timer tick, shows the
 * current time and date for the time zone chosen in ctrlClock1. The drop handler refuses to move
 * the two category nodes, or to drop a node onto itself or its own subtree. It then either appends
 * the node under a category node or inserts it at the target's position. ShowTranslatedTime picks
 * a time pattern from cbTime and stores it in the shared timeFormat field, then calls
 * tooltipDateFormat, which puts the cbDate pattern in front of that time; dateFormat then fills
 * the date label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Globalization;
using Microsoft.Win32;
using AnalogClockControl;

namespace WelreLia
{
    public partial class Form1 : Form
    {
        #region Drag Event
        /// <summary>
        /// Two target cases are handled: a sibling of the dragged node, or the dragged node's
        /// parent. Parents are matched by Text, not by reference. In each case a target named
        /// "Backgrounds" or "Alarms" receives the node as its last child; any other target gives up
        /// its index among its parent's children.
        /// </summary>
        private void treeView1_DragDrop(object sender, DragEventArgs e)
        {
            // e.X and e.Y are screen coordinates, so they must be converted to client coordinates
            // before GetNodeAt can hit-test the right node.
            Point point = treeView1.PointToClient(new Point(e.X, e.Y));
            TreeNode nodeAt = treeView1.GetNodeAt(point);
            TreeNode data = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // The two category nodes themselves may not be dragged.
            if (data.Text == "Alarms" || data.Text == "Backgrounds")
                return;
            // A drop onto empty space, where GetNodeAt finds no node, does nothing.
            if (nodeAt == null)
                return;
            // ContainsNode stops a node from being dropped into its own subtree, and the Equals
            // test covers dropping it onto itself.
            if (!data.Equals(nodeAt) && !ContainsNode(data, nodeAt))
            {
                if (nodeAt.Parent != null && data.Parent.Text == nodeAt.Parent.Text)
                {
                    if (e.Effect == DragDropEffects.Move)
                        if (nodeAt.Text == "Backgrounds" || nodeAt.Text == "Alarms")
                        {
                            data.Remove();
                            nodeAt.Nodes.Add(data);
                        }
                        else
                        {
                            // The index is read before Remove because removing an earlier sibling
                            // shifts the target down. Example: data at 1, target at 3; 3 is
                            // captured, the target becomes 2 after removal, and data is inserted
                            // at 3, just after the target. If data comes after the target, it
                            // lands just before it.
                            int index = nodeAt.Index;
                            data.Remove();
                            nodeAt.Parent.Nodes.Insert(index, data);
                        }
                }
                else if (data.Parent.Text == nodeAt.Text)
                    if (e.Effect == DragDropEffects.Move)
                        if (nodeAt.Text == "Backgrounds" || nodeAt.Text == "Alarms")
                        {
                            data.Remove();
                            nodeAt.Nodes.Add(data);
                        }
                        else
                        {
                            // Here the target is the dragged node's parent, so inserting at the
                            // parent's index moves the node up one level, beside its former
                            // parent.
                            int index = nodeAt.Index;
                            data.Remove();
                            nodeAt.Parent.Nodes.Insert(index, data);
                        }
                // The target is expanded so the moved node stays visible. enableTreeButtons then
                // refreshes the state that depends on the tree.
                nodeAt.Expand();
                enableTreeButtons();
            }
        }
        private void treeView1_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts whatever effect the source allows; the drop handler only acts when that
            // effect is Move.
            e.Effect = e.AllowedEffect;
        }
        private void treeView1_DragOver(object sender, DragEventArgs e)
        {
            Point point = treeView1.PointToClient(new Point(e.X, e.Y));
            // Nodes.Contains looks only at the root-level collection, so the selection follows the
            // pointer only over top-level nodes.
            if (treeView1.Nodes.Contains(treeView1.GetNodeAt(point)))
                treeView1.SelectedNode = treeView1.GetNodeAt(point);
        }
        /// <summary>
        /// Walks up node2's Parent chain and returns true when node1 is found as an ancestor, false
        /// on reaching a root. A node does not count as containing itself.
        /// </summary>
        private bool ContainsNode(TreeNode node1, TreeNode node2)
        {
            if (node2.Parent == null)
                return false;
            else if (node2.Parent.Equals(node1))
                return true;
            else
                return this.ContainsNode(node1, node2.Parent);
        }
        #endregion
        /// <summary>
        /// Each known cbDate choice text is used directly as the custom format pattern. "None"
        /// clears the label, and any other text leaves the label unchanged.
        /// </summary>
        private void dateFormat()
        {
            // Get a DateTimeFormatInfo for en-US culture

            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
            System.Globalization.DateTimeFormatInfo fi = cul.DateTimeFormat;

            // Get the date and convert universal to local time
            DateTime dtTemp = System.DateTime.Now;
            // The time is converted to UTC first so that the selected zone can apply its own
            // offset through FromUniversalTime.
            DateTime dtUniversal = dtTemp.ToUniversalTime();
            // The as cast gives null when nothing is selected or the item has another type, and
            // then the method changes nothing.
            TimeZoneInformation TimeZone = ctrlClock1.cbChangeLocation.SelectedItem as TimeZoneInformation;
            if (TimeZone != null)
            {
                DateTime dtLocal = TimeZone.FromUniversalTime(dtUniversal);
                if (ctrlClock1.cbDate.Text == "None")
                    ctrlClock1.lblDate.Text =null;
                if (ctrlClock1.cbDate.Text == "d.MM.yy")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("d.MM.yy");
                if (ctrlClock1.cbDate.Text == "dd.MM.yyyy")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("dd.MM.yyyy");
                if (ctrlClock1.cbDate.Text == "yyyy/MM/dd")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("yyyy/MM/dd");
                if (ctrlClock1.cbDate.Text == "d MMM")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("d MMM");
                if (ctrlClock1.cbDate.Text == "MMM d")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("MMM d");
                // "ddd" is the abbreviated day name, formatted with the thread's current culture,
                // since no format provider is passed.
                if (ctrlClock1.cbDate.Text == "ddd")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("ddd");
                if (ctrlClock1.cbDate.Text == "ddd d")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("ddd d");
                if (ctrlClock1.cbDate.Text == "ddd d MMM")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("ddd d MMM");
                if (ctrlClock1.cbDate.Text == "ddd MMM d")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("ddd MMM d");
                if (ctrlClock1.cbDate.Text == "dddd")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("dddd");
                if (ctrlClock1.cbDate.Text == "dddd M/dd/yy")
                    ctrlClock1.lblDate.Text = dtLocal.ToString("dddd M/dd/yy");
            }
        }

        /// <summary>
        /// Builds the background tooltip as the date in the cbDate pattern, a space, then the time
        /// in timeFormat. For example, "d MMM" with "HH:mm" gives something like "5 Mar 14:07", and
        /// "None" gives the time alone.
        /// </summary>
        private void tooltipDateFormat()
        {
            // Get a DateTimeFormatInfo for en-US culture
            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
            System.Globalization.DateTimeFormatInfo fi = cul.DateTimeFormat;
            // Get the date and convert universal to local time
            DateTime dtTemp = System.DateTime.Now;
            DateTime dtUniversal = dtTemp.ToUniversalTime();
            TimeZoneInformation TimeZone = ctrlClock1.cbChangeLocation.SelectedItem as TimeZoneInformation;
            // There is no null test here. ShowTranslatedTime calls this only inside its own null
            // check on the same selection.
            DateTime dtLocal = TimeZone.FromUniversalTime(dtUniversal);
            if (ctrlClock1.cbDate.Text == "None")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "d.MM.yy")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("d.MM.yy") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "dd.MM.yyyy")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("dd.MM.yyyy") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "yyyy/MM/dd")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("yyyy/MM/dd") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "d MMM")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("d MMM") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "MMM d")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("MMM d") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "ddd")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("ddd") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "ddd d")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("ddd d") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "ddd d MMM")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("ddd d MMM") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "ddd MMM d")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("ddd MMM d") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "dddd")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("dddd") + " " + dtLocal.ToString(timeFormat);
            if (ctrlClock1.cbDate.Text == "dddd M/dd/yy")
                ctrlBackgroundTooltip.lblTime.Text = dtLocal.ToString("dddd M/dd/yy") + " " + dtLocal.ToString(timeFormat);
        }
        /// <summary>
        /// Each cbTime choice sets the time label and records the same pattern in timeFormat before
        /// the tooltip is rebuilt. "Default", "12 hours" and "h:mm tt" all use one pattern.
        /// </summary>
        public void ShowTranslatedTime()
        {
            // Get a DateTimeFormatInfo for en-US culture
            System.Globalization.CultureInfo cul = new System.Globalization.CultureInfo("en-US", false);
            System.Globalization.DateTimeFormatInfo fi = cul.DateTimeFormat;
            // Get the date and convert universal to local time
            DateTime dtTemp = System.DateTime.Now;
            DateTime dtUniversal = dtTemp.ToUniversalTime();
            TimeZoneInformation TimeZone = ctrlClock1.cbChangeLocation.SelectedItem as TimeZoneInformation;
            if (TimeZone != null)
            {
                DateTime dtLocal = TimeZone.FromUniversalTime(dtUniversal);
                if (ctrlClock1.cbTime.Text == "Default")
                {
                    // "%" marks h as a custom specifier, so the hour has no leading zero: 21:05
                    // shows as "9:05 PM", where "hh:mm tt" would give "09:05 PM" for 09:05.
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%h:mm tt");
                    // timeFormat must be set before tooltipDateFormat runs, because that appends
                    // the time using timeFormat. If these two lines were swapped, the tooltip would
                    // show the previous format.
                    timeFormat = "%h:mm tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "12 hours")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%h:mm tt");
                    timeFormat = "%h:mm tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "24 hours")
                {
                    // "%H:mm" is 24-hour without a leading zero: 09:05 shows as "9:05" and 21:05
                    // as "21:05".
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%H:mm");
                    timeFormat = "%H:mm";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "HH:mm:ss")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("HH:mm:ss");
                    timeFormat = "HH:mm:ss";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "hh:mm:ss tt")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("hh:mm:ss tt");
                    timeFormat = "hh:mm:ss tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "hh:mm tt")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("hh:mm tt");
                    timeFormat = "hh:mm tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "h:mm tt")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%h:mm tt");
                    timeFormat = "%h:mm tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "h:mm t")
                {
                    // "%t" keeps only the first character of the AM/PM designator, so 21:05 shows
                    // as "9:05 P" where the designator is "PM".
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%h:mm %t");
                    timeFormat = "%h:mm %t";
                    tooltipDateFormat();
                }

                if (ctrlClock1.cbTime.Text == "HH:mm")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("HH:mm");
                    timeFormat = "HH:mm";
                    tooltipDateFormat();
                }

                if (ctrlClock1.cbTime.Text == "H:mm")
                {
                    ctrlClock1.lblTime.Text = dtLocal.ToString("%H:mm");
                    timeFormat = "%H:mm";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "hh tt")
                {
                    // "hh tt" drops the minutes: 21:05 shows as "09 PM".
                    ctrlClock1.lblTime.Text = dtLocal.ToString("hh tt");
                    timeFormat = "hh tt";
                    tooltipDateFormat();
                }
                if (ctrlClock1.cbTime.Text == "HH")
                {
                    // "HH" shows only the two-digit 24-hour hour, such as "21".
                    ctrlClock1.lblTime.Text = dtLocal.ToString("HH");
                    timeFormat = "HH";
                    tooltipDateFormat();
                }
                // dateFormat runs after the time branches. If cbTime matched none of them, the
                // time label, timeFormat and tooltip keep their earlier values, but the date label
                // is still refreshed.
                dateFormat();
            }
        }

        /// <summary>
        /// Each tick first refreshes the displayed time.
        /// </summary>
        private void tmrTimeUpdate_Tick(object sender, EventArgs e)
        {
            ShowTranslatedTime();
            // Alarms are checked against the current UTC time, not the zone-adjusted time shown on
            // the clock.
            checkAlarms(DateTime.UtcNow);
        }
    }
}
