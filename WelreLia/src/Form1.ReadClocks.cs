/*
 * Rebuilds the form's clock tree from saved settings read through ini2, and sets the tree buttons
 * to match the selected node. addSavedClocks reads a clock count. For each clock it builds a
 * NewClock with its alarm and background children, adds them as tagged tree nodes, and copies
 * their values into the ctrlClock1 and ctrlBackgroundTooltip editors, so those editors end up
 * showing the last clock and last background read. A second pass applies each clock's enable flag
 * and selects the first clock. enableTreeButtons reads treeView1.SelectedNode, so it needs a
 * selection to exist, such as the one addSavedClocks leaves.
 */
using System; 
using System.Data; 
using System.Drawing; 
using System.Windows.Forms; 
using System.Net; 
using System.Web.Services;
using System.Web;
using System.Security.Principal;

namespace WelreLia {
    public partial class Form1 : Form {

        /// <summary>
        /// Builds one top-level tree node per saved clock, then runs a second pass over the same
        /// clocks to set their check state. The code addresses clock nodes as treeView1.Nodes[i],
        /// so it expects the tree to be empty when called; otherwise Nodes[i] would not be the node
        /// just added. The counters i and j are not locals, so the form keeps their last values
        /// after this returns.
        /// </summary>
        public void addSavedClocks() {
            // int.Parse throws a FormatException when the stored count is not an integer. A count
            // of zero skips both loops but still reaches the final Nodes[0] lookup, which then
            // throws.
            int count = int.Parse(ini2.IniReadValue("NewClockCount", "count"));
            int number = 0;

            // Clocks are numbered from 1 in the settings, so j = i + 1 turns the zero-based loop
            // index into the section suffix.
            for (i = 0; i < count; i++) {
                // Section names are scoped to this machine's host name. For a host named DESK and
                // j = 1, the clock section becomes DESK:clock1, so settings saved on another host
                // are not found here.
                string clock = System.Net.Dns.GetHostName() + ":" + "clock";
                j = i + 1;
                string al = "alarmcount" + j;
                string sectionName = ini2.IniReadValue("sectionName", al);
                clock = clock + j.ToString();
                // Both counts are parsed before any node is built, so a bad value throws before
                // this clock appears in the tree.
                int alarm_count = int.Parse(ini2.IniReadValue(clock, "alarms"));
                int background_count = int.Parse(ini2.IniReadValue(clock, "backgrounds"));
                NewClock nk = new NewClock();
                // The key name tmiezone is read exactly as written; the lookup must match the key
                // used when the settings were stored.
                nk.SetLocationName(ini2.IniReadValue(clock, "tmiezone"));
                nk.SetStName(ini2.IniReadValue(clock, "zone"));
                
                // Flags count as set only when the stored text is exactly "true"; any other text,
                // including "True", gives false.
                if (ini2.IniReadValue(clock, "adjustdaylight") == "true")
                    nk.SetChkDayLight(true);
                else
                    nk.SetChkDayLight(false);
                if (ini2.IniReadValue(clock, "showlabelonclock") == "true")
                    nk.SetChkDisplayOnClock(true);
                else
                    nk.SetChkDisplayOnClock(false);

                nk.SetLabelName(ini2.IniReadValue(clock, "prefix"));
                nk.SetDate(ini2.IniReadValue(clock, "dateformat"));
                nk.SetTime(ini2.IniReadValue(clock, "timeformat"));
                nk.SetAction(ini2.IniReadValue(clock, "actionondoubleclick"));
                nk.SetUrl(ini2.IniReadValue(clock, "url"));
                nk.SetSkin(ini2.IniReadValue(clock, "skin"));
                nk.SetImage(ini2.IniReadValue(clock, "image"));
                nk.SetImagePath(ini2.IniReadValue(clock, "imagepath"));
                // Location, size and opacity go through int.Parse and double.Parse, so a missing
                // or non-numeric value throws and stops the whole load. double.Parse uses the
                // current culture, so the decimal separator in the stored opacity must match it.
                nk.SetLocX(int.Parse(ini2.IniReadValue(clock, "location_x")));
                nk.SetLocY(int.Parse(ini2.IniReadValue(clock, "location_y")));
                nk.SetHR(ini2.IniReadValue(clock, "hourhandcolor"));
                nk.SetMIN(ini2.IniReadValue(clock, "minutehandcolor"));
                nk.SetSEC(ini2.IniReadValue(clock, "secondhandcolor"));
                nk.SetOpacity(double.Parse(ini2.IniReadValue(clock, "opacity")));
                nk.SetSizeX(int.Parse(ini2.IniReadValue(clock, "desk_size")));
                nk.SetSizeY(int.Parse(ini2.IniReadValue(clock, "desk_size1")));
                nk.SetFont(ini2.IniReadValue(clock, "fontsize"));
                
                string text = nk.GetLabelName();
                // Child order is fixed: index 0 is Alarms and index 1 is Backgrounds. The alarm
                // and background loops below use Nodes[0] and Nodes[1] and rely on this order.
                TreeNode clk = new TreeNode(text, new TreeNode[]{new TreeNode("Alarms"), new TreeNode("Backgrounds")});
                Backgrounds bg = new Backgrounds();
                // Each node's Tag carries its model object: the clock node holds the NewClock, the
                // two group nodes hold fresh Alarms and Backgrounds objects, and each leaf added
                // below holds its Alarm or Background.
                clk.Nodes[1].Tag = bg;
                Alarms al1 = new Alarms();
                clk.Nodes[0].Tag = al1;
                index1 = treeView1.Nodes.Add(clk);                    
                treeView1.Nodes[index1].Tag = nk;
                // Every clock starts checked here. The second loop at the end of the method
                // replaces this with the stored enable flag.
                clk.Checked = true;
                if (ini2.IniReadValue(clock, "alarm_enable") == "true")
                    clk.Nodes[0].Checked = true;
                else
                    clk.Nodes[0].Checked = false;
                if (ini2.IniReadValue(clock, "background_enable") == "true")
                    clk.Nodes[1].Checked = true;
                else
                    clk.Nodes[1].Checked = false;
                // Expands the tree and moves the selection to the node just added, which is the
                // last root node because Add appends.
                treeView1.ExpandAll();
                clk.Nodes[0].Expand();
                treeView1.Select();
                treeView1.SelectedNode = treeView1.Nodes[treeView1.Nodes.Count - 1];
                // Copies the clock into the shared ctrlClock1 editor. Each iteration overwrites
                // these controls, so after the loop they show the last clock read.
                ctrlClock1.cbChangeLocation.Text = nk.GetLocationName();
                ctrlClock1.textBox1.Text = nk.GetStName();
                if (nk.GetChkDisplayOnClock())
                    ctrlClock1.chkDisplayOnClock.Checked = true;
                else
                    ctrlClock1.chkDisplayOnClock.Checked = false;
                ctrlClock1.txtLabel.Text = nk.GetLabelName();
                ctrlClock1.cbDate.Text = nk.GetDate();
                ctrlClock1.cbTime.Text = nk.GetTime();
                ctrlClock1.cbActionDoubleClick.Text = nk.GetAction();
                ctrlClock1.txtURL.Text = nk.GetUrl();
                ctrlClock1.cbSkin.Text = nk.GetSkin();
                // Stored opacity is a fraction, and the trackbar takes whole percent, rounded. For
                // example, 0.85 becomes 85.
                double opacity = nk.GetOpacity()*100;
                // TrackBar.Value throws ArgumentOutOfRangeException when the rounded percentage
                // falls outside the trackbar's Minimum and Maximum.
                ctrlClock1.tbarTransparency.Value = (int)Math.Round(opacity);
                cbClocks.Items.Add(nk.GetLabelName());
                // Resets the selection to the first entry after each add; the item added just
                // above ensures at least one entry exists.
                cbClocks.SelectedIndex = 0;
                
                //Alarm                       
                if (alarm_count > 0)
                {
                    // Alarms are numbered from 1 under the clock's section. For clock DESK:clock1
                    // and k = 1, the section is DESK:clock1:alarm2.
                    for (int k = 0; k < alarm_count; k++)
                    {
                        number = k+1;
                        string alarm = clock + ":" + "alarm";
                        alarm = alarm + number.ToString();
                        Alarm al2 = new Alarm();
                        al2.SetTxtNodeName(ini2.IniReadValue(alarm, "alarm_prefix"));
                        al2.SetReminderTime(ini2.IniReadValue(alarm, "reminder_time"));
                        al2.SetAction(ini2.IniReadValue(alarm, "alarm_action"));
                        al2.SetTxtAction(ini2.IniReadValue(alarm, "alarm_text"));
                        if (ini2.IniReadValue(alarm, "reminder") == "true")
                            al2.SetReminder(true);
                        else
                            al2.SetReminder(false);
                        
                        // Each alarm_type branch fills the time and date for every schedule kind
                        // (one-time, daily, weekly, monthly, yearly) from the same stored values.
                        // m_alaramSetting then marks which kind is active. If alarm_type matches
                        // none of the five strings, the alarm keeps only its prefix, reminder and
                        // action values and whatever setting the constructor left.
                        if (ini2.IniReadValue(alarm, "alarm_type") == "onetime")
                        {
                            al2.m_alaramSetting = AlaramSetting.OneTime;
                            // The stored time is read by fixed positions: characters 0–1 are the
                            // hour, 3–4 the minute and 6–7 the AM/PM marker. For "07:30 PM" this
                            // gives "07", "30" and "PM". A value shorter than eight characters
                            // makes Substring throw ArgumentOutOfRangeException.
                            string time_check = ini2.IniReadValue(alarm, "time");
                            al2.SetOneTimeTimeHr(time_check.Substring(0, 2));
                            al2.SetOneTimeTimeMin(time_check.Substring(3, 2));
                            al2.SetOneTimeTimeAP(time_check.Substring(6, 2));
                            al2.SetOneTimeDate(ini2.IniReadValue(alarm, "date"));

                            al2.SetDailyTimeHr(time_check.Substring(0, 2));
                            al2.SetDailyTimeMin(time_check.Substring(3, 2));
                            al2.SetDailyTimeAP(time_check.Substring(6, 2));
                            al2.SetDailyDate(ini2.IniReadValue(alarm, "date"));

                            string date_check = ini2.IniReadValue(alarm, "date");
                            // The stored date must be a two-digit day, an abbreviated English
                            // month and a four-digit year separated by spaces. The invariant
                            // culture is used for parsing, and ParseExact throws FormatException
                            // on any other shape.
                            DateTime dateResult = DateTime.ParseExact(date_check, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            // The invariant "ddd" gives one of Sun through Sat. The seven checks
                            // below therefore set exactly one weekday flag, the one the date falls
                            // on, and clear the other six.
                            string day = dateResult.ToString("ddd", System.Globalization.CultureInfo.InvariantCulture);
                            al2.SetWeeklyTimeHr(time_check.Substring(0, 2));
                            al2.SetWeeklyTimeMin(time_check.Substring(3, 2));
                            al2.SetWeeklyTimeAP(time_check.Substring(6, 2));
                            al2.SetWeeklyDate(ini2.IniReadValue(alarm, "date"));
                            if (day == "Sun")
                                al2.SetSunday(true);
                            else
                                al2.SetSunday(false);

                            if (day == "Mon")
                                al2.SetMonday(true);
                            else
                                al2.SetMonday(false);

                            if (day == "Tue")
                                al2.SetTuesday(true);
                            else
                                al2.SetTuesday(false);

                            if (day == "Wed")
                                al2.SetWednesday(true);
                            else
                                al2.SetWednesday(false);
    
                            if (day == "Thu")
                                al2.SetThursday(true);
                            else
                                al2.SetThursday(false);
                            
                            if (day == "Fri")
                                al2.SetFriday(true);
                            else
                                al2.SetFriday(false);
                            
                            if (day == "Sat")
                                al2.SetSaturday(true);
                            else
                                al2.SetSaturday(false);
                            
                            al2.SetMonthlyTimeHr(time_check.Substring(0, 2));
                            al2.SetMonthlyTimeMin(time_check.Substring(3, 2));
                            al2.SetMonthlyTimeAP(time_check.Substring(6, 2));
                            al2.SetMonthlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyTimeHr(time_check.Substring(0, 2));
                            al2.SetYearlyTimeMin(time_check.Substring(3, 2));
                            al2.SetYearlyTimeAP(time_check.Substring(6, 2));
                            // The yearly day and month are taken from the parsed date. Because
                            // "dd" and "MMMM" are formatted without a culture argument, the month
                            // name follows the current culture, unlike the invariant weekday
                            // above.
                            al2.SetYearlyDay(dateResult.ToString("dd"));
                            al2.SetYearlyMonth(dateResult.ToString("MMMM"));
                        }
                        
                        // The daily branch fills the same fields in the same way as the one-time
                        // branch, including a single weekday flag taken from the date; only the
                        // active setting differs.
                        if (ini2.IniReadValue(alarm, "alarm_type") == "daily")
                        {
                            al2.m_alaramSetting = AlaramSetting.Daily;
                            string time_check = ini2.IniReadValue(alarm, "time");
                            al2.SetOneTimeTimeHr(time_check.Substring(0, 2));
                            al2.SetOneTimeTimeMin(time_check.Substring(3, 2));
                            al2.SetOneTimeTimeAP(time_check.Substring(6, 2));
                            al2.SetOneTimeDate(ini2.IniReadValue(alarm, "date"));

                            al2.SetDailyTimeHr(time_check.Substring(0, 2));
                            al2.SetDailyTimeMin(time_check.Substring(3, 2));
                            al2.SetDailyTimeAP(time_check.Substring(6, 2));
                            al2.SetDailyDate(ini2.IniReadValue(alarm, "date"));

                            string date_check = ini2.IniReadValue(alarm, "date");
                            DateTime dateResult = DateTime.ParseExact(date_check, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            string day = dateResult.ToString("ddd", System.Globalization.CultureInfo.InvariantCulture);
                            al2.SetWeeklyTimeHr(time_check.Substring(0, 2));
                            al2.SetWeeklyTimeMin(time_check.Substring(3, 2));
                            al2.SetWeeklyTimeAP(time_check.Substring(6, 2));
                            al2.SetWeeklyDate(ini2.IniReadValue(alarm, "date"));
                            if (day == "Sun")
                                al2.SetSunday(true);
                            else
                                al2.SetSunday(false);

                            if (day == "Mon")
                                al2.SetMonday(true);
                            else
                                al2.SetMonday(false);

                            if (day == "Tue")
                                al2.SetTuesday(true);
                            else
                                al2.SetTuesday(false);

                            if (day == "Wed")
                                al2.SetWednesday(true);
                            else
                                al2.SetWednesday(false);

                            if (day == "Thu")
                                al2.SetThursday(true);
                            else
                                al2.SetThursday(false);

                            if (day == "Fri")
                                al2.SetFriday(true);
                            else
                                al2.SetFriday(false);

                            if (day == "Sat")
                                al2.SetSaturday(true);
                            else
                                al2.SetSaturday(false);

                            al2.SetMonthlyTimeHr(time_check.Substring(0, 2));
                            al2.SetMonthlyTimeMin(time_check.Substring(3, 2));
                            al2.SetMonthlyTimeAP(time_check.Substring(6, 2));
                            al2.SetMonthlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyTimeHr(time_check.Substring(0, 2));
                            al2.SetYearlyTimeMin(time_check.Substring(3, 2));
                            al2.SetYearlyTimeAP(time_check.Substring(6, 2));
                            al2.SetYearlyDay(dateResult.ToString("dd"));
                            al2.SetYearlyMonth(dateResult.ToString("MMMM"));
                        }

                        // For weekly alarms the seven weekday flags come from their own stored
                        // keys instead of the date, so any number of days can be set. The date is
                        // still parsed, so a malformed date throws here as well.
                        if (ini2.IniReadValue(alarm, "alarm_type") == "weekly")
                        {
                            al2.m_alaramSetting = AlaramSetting.Weekly;
                            string time_check = ini2.IniReadValue(alarm, "time");
                            al2.SetOneTimeTimeHr(time_check.Substring(0, 2));
                            al2.SetOneTimeTimeMin(time_check.Substring(3, 2));
                            al2.SetOneTimeTimeAP(time_check.Substring(6, 2));
                            al2.SetOneTimeDate(ini2.IniReadValue(alarm, "date"));

                            al2.SetDailyTimeHr(time_check.Substring(0, 2));
                            al2.SetDailyTimeMin(time_check.Substring(3, 2));
                            al2.SetDailyTimeAP(time_check.Substring(6, 2));
                            al2.SetDailyDate(ini2.IniReadValue(alarm, "date"));

                            string date_check = ini2.IniReadValue(alarm, "date");
                            // The parsed date is only used for the yearly day and month at the end
                            // of this branch.
                            DateTime dateResult = DateTime.ParseExact(date_check, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            al2.SetWeeklyTimeHr(time_check.Substring(0, 2));
                            al2.SetWeeklyTimeMin(time_check.Substring(3, 2));
                            al2.SetWeeklyTimeAP(time_check.Substring(6, 2));
                            al2.SetWeeklyDate(ini2.IniReadValue(alarm, "date"));

                            // The flags are read Monday first and Sunday last. This order does not
                            // matter, because each setter depends only on its own key.
                            if (ini2.IniReadValue(alarm, "monday") == "true")
                                al2.SetMonday(true);
                            else
                                al2.SetMonday(false);

                            if (ini2.IniReadValue(alarm, "tuesday") == "true")
                                al2.SetTuesday(true);
                            else
                                al2.SetTuesday(false);

                            if (ini2.IniReadValue(alarm, "wednesday") == "true")
                                al2.SetWednesday(true);
                            else
                                al2.SetWednesday(false);

                            if (ini2.IniReadValue(alarm, "thursday") == "true")
                                al2.SetThursday(true);
                            else
                                al2.SetThursday(false);

                            if (ini2.IniReadValue(alarm, "friday") == "true")
                                al2.SetFriday(true);
                            else
                                al2.SetFriday(false);

                            if (ini2.IniReadValue(alarm, "saturday") == "true")
                                al2.SetSaturday(true);
                            else
                                al2.SetSaturday(false);

                            if (ini2.IniReadValue(alarm, "sunday") == "true")
                                al2.SetSunday(true);
                            else
                                al2.SetSunday(false);

                            al2.SetMonthlyTimeHr(time_check.Substring(0, 2));
                            al2.SetMonthlyTimeMin(time_check.Substring(3, 2));
                            al2.SetMonthlyTimeAP(time_check.Substring(6, 2));
                            al2.SetMonthlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyTimeHr(time_check.Substring(0, 2));
                            al2.SetYearlyTimeMin(time_check.Substring(3, 2));
                            al2.SetYearlyTimeAP(time_check.Substring(6, 2));
                            al2.SetYearlyDay(dateResult.ToString("dd"));
                            al2.SetYearlyMonth(dateResult.ToString("MMMM"));
                        }

                        if (ini2.IniReadValue(alarm, "alarm_type") == "monthly")
                        {
                            al2.m_alaramSetting = AlaramSetting.Monthly;
                            // Monthly and yearly alarms re-format the parsed date with the current
                            // culture and give that copy to the one-time, daily and weekly fields.
                            // The monthly and yearly date fields below receive the raw stored
                            // string instead.
                            string date_check = ini2.IniReadValue(alarm, "date");
                            
                            DateTime dt = DateTime.ParseExact(date_check, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            string date = dt.ToString("dd MMM yyyy");

                            string time_check = ini2.IniReadValue(alarm, "time");
                            al2.SetOneTimeTimeHr(time_check.Substring(0, 2));
                            al2.SetOneTimeTimeMin(time_check.Substring(3, 2));
                            al2.SetOneTimeTimeAP(time_check.Substring(6, 2));
                            al2.SetOneTimeDate(date);

                            al2.SetDailyTimeHr(time_check.Substring(0, 2));
                            al2.SetDailyTimeMin(time_check.Substring(3, 2));
                            al2.SetDailyTimeAP(time_check.Substring(6, 2));
                            al2.SetDailyDate(date);

                            al2.SetWeeklyTimeHr(time_check.Substring(0, 2));
                            al2.SetWeeklyTimeMin(time_check.Substring(3, 2));
                            al2.SetWeeklyTimeAP(time_check.Substring(6, 2));
                            al2.SetWeeklyDate(date);
                            string day = dt.ToString("ddd", System.Globalization.CultureInfo.InvariantCulture);
                            if (day == "Sun")
                                al2.SetSunday(true);
                            else
                                al2.SetSunday(false);

                            if (day == "Mon")
                                al2.SetMonday(true);
                            else
                                al2.SetMonday(false);

                            if (day == "Tue")
                                al2.SetTuesday(true);
                            else
                                al2.SetTuesday(false);

                            if (day == "Wed")
                                al2.SetWednesday(true);
                            else
                                al2.SetWednesday(false);

                            if (day == "Thu")
                                al2.SetThursday(true);
                            else
                                al2.SetThursday(false);

                            if (day == "Fri")
                                al2.SetFriday(true);
                            else
                                al2.SetFriday(false);

                            if (day == "Sat")
                                al2.SetSaturday(true);
                            else
                                al2.SetSaturday(false);

                            al2.SetMonthlyTimeHr(time_check.Substring(0, 2));
                            al2.SetMonthlyTimeMin(time_check.Substring(3, 2));
                            al2.SetMonthlyTimeAP(time_check.Substring(6, 2));
                            al2.SetMonthlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyTimeHr(time_check.Substring(0, 2));
                            al2.SetYearlyTimeMin(time_check.Substring(3, 2));
                            al2.SetYearlyTimeAP(time_check.Substring(6, 2));
                            // Unlike the one-time, daily and weekly branches, the yearly day and
                            // month here come from separate stored day and month keys rather than
                            // from the parsed date.
                            al2.SetYearlyDay(ini2.IniReadValue(alarm, "day"));
                            al2.SetYearlyMonth(ini2.IniReadValue(alarm, "month"));
                        }

                        // The yearly branch fills the same fields as the monthly branch, reading
                        // the yearly day and month from their own keys; only the active setting
                        // differs.
                        if (ini2.IniReadValue(alarm, "alarm_type") == "yearly")
                        {
                            al2.m_alaramSetting = AlaramSetting.Yearly;
                            string date_check = ini2.IniReadValue(alarm, "date");
                            DateTime dt = DateTime.ParseExact(date_check, "dd MMM yyyy", System.Globalization.CultureInfo.InvariantCulture);
                            string date = dt.ToString("dd MMM yyyy");

                            string time_check = ini2.IniReadValue(alarm, "time");
                            al2.SetOneTimeTimeHr(time_check.Substring(0, 2));
                            al2.SetOneTimeTimeMin(time_check.Substring(3, 2));
                            al2.SetOneTimeTimeAP(time_check.Substring(6, 2));
                            al2.SetOneTimeDate(date);

                            al2.SetDailyTimeHr(time_check.Substring(0, 2));
                            al2.SetDailyTimeMin(time_check.Substring(3, 2));
                            al2.SetDailyTimeAP(time_check.Substring(6, 2));
                            al2.SetDailyDate(date);

                            al2.SetWeeklyTimeHr(time_check.Substring(0, 2));
                            al2.SetWeeklyTimeMin(time_check.Substring(3, 2));
                            al2.SetWeeklyTimeAP(time_check.Substring(6, 2));
                            al2.SetWeeklyDate(date);
                            string day = dt.ToString("ddd", System.Globalization.CultureInfo.InvariantCulture);
                            if (day == "Sun")
                                al2.SetSunday(true);
                            else
                                al2.SetSunday(false);

                            if (day == "Mon")
                                al2.SetMonday(true);
                            else
                                al2.SetMonday(false);

                            if (day == "Tue")
                                al2.SetTuesday(true);
                            else
                                al2.SetTuesday(false);

                            if (day == "Wed")
                                al2.SetWednesday(true);
                            else
                                al2.SetWednesday(false);

                            if (day == "Thu")
                                al2.SetThursday(true);
                            else
                                al2.SetThursday(false);

                            if (day == "Fri")
                                al2.SetFriday(true);
                            else
                                al2.SetFriday(false);

                            if (day == "Sat")
                                al2.SetSaturday(true);
                            else
                                al2.SetSaturday(false);
                           
                            al2.SetMonthlyTimeHr(time_check.Substring(0, 2));
                            al2.SetMonthlyTimeMin(time_check.Substring(3, 2));
                            al2.SetMonthlyTimeAP(time_check.Substring(6, 2));
                            al2.SetMonthlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyDate(ini2.IniReadValue(alarm, "date"));
                            al2.SetYearlyTimeHr(time_check.Substring(0, 2));
                            al2.SetYearlyTimeMin(time_check.Substring(3, 2));
                            al2.SetYearlyTimeAP(time_check.Substring(6, 2));
                            al2.SetYearlyDay(ini2.IniReadValue(alarm, "day"));
                            al2.SetYearlyMonth(ini2.IniReadValue(alarm, "month"));
                            
                        }
                        // The alarm leaf is added under the clock's Alarms group, which is
                        // Nodes[0], and receives its Alarm as Tag. Nodes[i] assumes the clock's
                        // root index equals the loop index.
                        TreeNode al3 = new TreeNode(al2.GetTxtNodeName());                    
                        index2 = treeView1.Nodes[i].Nodes[0].Nodes.Add(al3);                     
                        treeView1.Nodes[i].Nodes[0].Nodes[index2].Tag = al2;
                        // The alarm's check state comes from its own enable key and is set
                        // independently of the Alarms group's alarm_enable flag.
                        if (ini2.IniReadValue(alarm, "enable") == "true")
                            treeView1.Nodes[i].Nodes[0].Nodes[index2].Checked = true;
                        else
                            treeView1.Nodes[i].Nodes[0].Nodes[index2].Checked = false;
                    }
                }
                //Background                        
                if (background_count > 0)
                {
                    for (int k = 0; k < background_count; k++)
                    {
                        // Backgrounds use a plural section suffix. For clock DESK:clock1 and k =
                        // 0, the section is DESK:clock1:backgrounds1.
                        number = k+1;
                        string background = clock + ":" + "backgrounds";
                        background = background + number.ToString();
                        Background bg1 = new Background();
                        bg1.SetLabelName(ini2.IniReadValue(background, "background_prefix"));
                        // The full start and end strings are stored as read, and are also split by
                        // the same fixed positions as alarm times, so each needs at least eight
                        // characters.
                        string check_time = ini2.IniReadValue(background, "starttime");
                        bg1.SetStartTime(ini2.IniReadValue(background, "starttime"));
                        bg1.SetStartTimeHr(check_time.Substring(0, 2));
                        bg1.SetStartTimeMin(check_time.Substring(3, 2));
                        bg1.SetStartTimeAP(check_time.Substring(6, 2));
                        string check_time1 = ini2.IniReadValue(background, "endtime");
                        bg1.SetEndTime(ini2.IniReadValue(background, "endtime"));
                        bg1.SetEndTimeHr(check_time1.Substring(0, 2));
                        bg1.SetEndTimeMin(check_time1.Substring(3, 2));
                        bg1.SetEndTimeAP(check_time1.Substring(6, 2));

                        // Background weekday keys are short names such as sun and mon, unlike the
                        // full names the weekly alarms use.
                        if (ini2.IniReadValue(background, "sun") == "true")
                            bg1.SetChkSunday(true);
                        else
                            bg1.SetChkSunday(false);
                        if (ini2.IniReadValue(background, "mon") == "true")
                            bg1.SetChkMonday(true);
                        else
                            bg1.SetChkMonday(false);
                        if (ini2.IniReadValue(background, "tue") == "true")
                            bg1.SetChkTuesday(true);
                        else
                            bg1.SetChkTuesday(false);
                        if (ini2.IniReadValue(background, "wed") == "true")
                            bg1.SetChkWednesday(true);
                        else
                            bg1.SetChkWednesday(false);
                        if (ini2.IniReadValue(background, "thu") == "true")
                            bg1.SetChkThursday(true);
                        else
                            bg1.SetChkThursday(false);
                        if (ini2.IniReadValue(background, "fri") == "true")
                            bg1.SetChkFriday(true);
                        else
                            bg1.SetChkFriday(false);
                        if (ini2.IniReadValue(background, "sat") == "true")
                            bg1.SetChkSaturday(true);
                        else
                            bg1.SetChkSaturday(false);
                        
                        // Transparency must parse as an integer. It is later used as the alpha
                        // channel and the trackbar value, so it must also fit both ranges.
                        bg1.SetTransparency(int.Parse(ini2.IniReadValue(background, "transparency")));
                        bg1.SetColor(ini2.IniReadValue(background, "color"));
                        TreeNode bg2 = new TreeNode(bg1.GetLabelName());                        
                        // The background leaf goes under the clock's Backgrounds group, Nodes[1],
                        // with its Background as Tag.
                        index3 = treeView1.Nodes[i].Nodes[1].Nodes.Add(bg2);                       
                        treeView1.Nodes[i].Nodes[1].Nodes[index3].Tag = bg1;
                        if (ini2.IniReadValue(background, "enable") == "true")
                            treeView1.Nodes[i].Nodes[1].Nodes[index3].Checked = true;
                        else
                            treeView1.Nodes[i].Nodes[1].Nodes[index3].Checked = false;

                        //background tooltips user interface
                        ctrlBackgroundTooltip.txtTooltip.Text = bg1.GetLabelName();
                        // Copies the background into the shared tooltip editor. Each pass
                        // overwrites these controls, so after the loops they show the last
                        // background of the last clock that has any.
                        ctrlBackgroundTooltip.cbStartTimeHr.Text = bg1.GetStartTimeHr();
                        ctrlBackgroundTooltip.cbStartTimeMin.Text = bg1.GetStartTimeMin();
                        ctrlBackgroundTooltip.cbStartTimeAP.Text = bg1.GetStartTimeAP();
                        ctrlBackgroundTooltip.cbEndTimeHr.Text = bg1.GetEndTimeHr();
                        ctrlBackgroundTooltip.cbEndTimeMin.Text = bg1.GetEndTimeMin();
                        ctrlBackgroundTooltip.cbEndTimeAP.Text = bg1.GetEndTimeAP();

                        if (bg1.GetChkSunday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseSunday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseSunday.Checked = false;
                        
                        if (bg1.GetChkMonday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseMonday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseMonday.Checked = false;
                        
                        if (bg1.GetChkTuesday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseTuesday.Checked = false;
                        
                        if (bg1.GetChkWednesday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseWednesday.Checked = false;
                        
                        if (bg1.GetChkThursday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseThursday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseThursday.Checked = false;
                        
                        if (bg1.GetChkFriday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseFriday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseFriday.Checked = false;               
                        
                        if (bg1.GetChkSaturday() == true)
                            ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked = true;
                        else
                            ctrlBackgroundTooltip.chkOpenCloseSaturday.Checked = false;
                        
                        // As with the clock opacity, TrackBar.Value throws when the transparency
                        // lies outside the trackbar's range.
                        ctrlBackgroundTooltip.trackBar1.Value = bg1.GetTransparency();
                        string check_str = bg1.GetColor();
                        // The color is stored as three comma-separated components. For
                        // "255,128,0", pos is 3 and pos2 is 7, so red is "255", green is
                        // Substring(4, 3) = "128" and blue is "0". A value without two commas
                        // makes Substring or int.Parse throw.
                        int pos = check_str.IndexOf(",");
                        int pos2 = check_str.LastIndexOf(",");
                        string red = check_str.Substring(0, pos);
                        string green = check_str.Substring((pos + 1), ((pos2 - pos) - 1));
                        string blue = check_str.Substring(pos2 + 1);
                        // Color.FromArgb throws ArgumentException when the alpha or any component
                        // lies outside 0–255.
                        ctrlBackgroundTooltip.lblName.BackColor = Color.FromArgb(bg1.GetTransparency(),int.Parse(red),int.Parse(green),int.Parse(blue));
                        ctrlBackgroundTooltip.lblTime.BackColor = Color.FromArgb(bg1.GetTransparency(), int.Parse(red), int.Parse(green), int.Parse(blue));
                    }
                }
            }

            // The second pass runs after every clock and child has been built, and replaces the
            // checked state set in the first loop with each clock's stored enable flag. Nodes[i]
            // again assumes the roots sit at indexes 0 to count − 1.
            for (i = 0; i < count; i++)
            {
                string clock = System.Net.Dns.GetHostName() + ":" + "clock";
                j = i + 1;
                clock = clock + j;

                if (ini2.IniReadValue(clock, "enable") == "true")
                    treeView1.Nodes[i].Checked = true;
                else
                    treeView1.Nodes[i].Checked = false;
            }
            // Leaves the first clock selected. With a count of zero the tree has no nodes and this
            // indexer throws.
            treeView1.SelectedNode = treeView1.Nodes[0];
        }
        /// <summary>
        /// Sets the remove and move buttons from the selected node's position. SelectedNode must
        /// not be null, since every check reads one of its members.
        /// </summary>
        private void enableTreeButtons()
        {
            // Remove is disabled only when the selection is the sole root node. This method never
            // enables it again, so another path must do that.
            if (treeView1.SelectedNode.Parent == null && treeView1.Nodes.Count == 1)
                btnRemove.Enabled = false;
            // Move up and move down are enabled only when a sibling exists in that direction, so
            // the first and last children of any parent can move one way only.
            if (treeView1.SelectedNode.PrevNode == null)
                btnMoveUp.Enabled = false;
            else
                btnMoveUp.Enabled = true;

            if (treeView1.SelectedNode.NextNode == null)
                btnMoveDown.Enabled = false;
            else
                btnMoveDown.Enabled = true;

            // The group nodes are matched by their display text and kept in place, because the
            // loader addresses them by fixed indexes 0 and 1 under each clock.
            if (treeView1.SelectedNode.Text == "Alarms" || treeView1.SelectedNode.Text == "Backgrounds")
            {
                btnMoveDown.Enabled = false;
                btnMoveUp.Enabled = false;
            }
        }
    }
}
