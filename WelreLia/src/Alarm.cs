/*
 * Models the nodes of a clock's settings tree: a ClockNode base that carries only a NodeType tag,
 * an Alarms group node, and an Alarm record. An Alarm holds schedule values for one-time, daily,
 * weekly, monthly and yearly use, plus weekday flags, a reminder switch and time, and action text.
 * Each Alarm takes a sequential identifier from a counter shared by all Alarm instances. Times are
 * kept as strings in two forms, whole and as separate hour, minute and AP parts. The Get/Set pairs
 * store and return these values unchanged, so callers must keep the two forms consistent
 * themselves.
 */
using System.Windows.Forms;
namespace WelreLia
{
    /// <summary>
    /// Common base for the node classes shown here; each subclass constructor sets nodeType to its
    /// own kind, and that tag is the only state they share.
    /// </summary>
    public class ClockNode
    {
        /// <summary>
        /// Public and set only by subclass constructors; a plain ClockNode keeps the enum's default
        /// value.
        /// </summary>
        public NodeType nodeType;
    }
    public class Alarms : ClockNode
    {
		/// <summary>
		/// Alarms adds no data of its own; constructing one only tags the node as NodeType.Alarms.
		/// </summary>
		public Alarms()
		{
			nodeType = NodeType.Alarms;
		}
    }
    public class Alarm : ClockNode
    {
        /// <summary>
        /// Static, so one counter serves every Alarm and is never reset in this code; Background
        /// keeps a separate counter, so "Alarm1" and "Background1" can coexist.
        /// </summary>
        static int id = 0;
        public string uniqid;
        public Alarm()
        {
            // The counter is incremented before it is used, so numbering starts at 1: the first
            // Alarm built gets "Alarm1" and the third gets "Alarm3".
            id++;
            uniqid = "Alarm" + id;
			nodeType = NodeType.Alarm;
            // New alarms default to the one-time schedule, and every schedule string stays null
            // until a setter fills it.
            m_alaramSetting = AlaramSetting.OneTime;
        }
        /// <summary>
        /// Records which group of schedule fields is meant to apply; this class never reads it, so
        /// the fields of all the other schedules are kept as well.
        /// </summary>
        public AlaramSetting m_alaramSetting;
        private string m_onetimeDate;
        /// <summary>
        /// Whole time string for the one-time schedule; the Hr, Min and AP fields below hold the
        /// same time in parts, and nothing here links the two forms.
        /// </summary>
        private string m_onetimeTime;
		private string m_onetimeTimeHr;
		private string m_onetimeTimeMin;
		private string m_onetimeTimeAP;

		private string m_dailyTime;
		private string m_dailyTimeHr;
		private string m_dailyTimeMin;
		private string m_dailyTimeAP;
        private string m_dailyDate;

        private string m_weeklyTime;
		private string m_weeklyTimeHr;
		private string m_weeklyTimeMin;
		private string m_weeklyTimeAP;
        private string m_weeklyDate;
        /// <summary>
        /// Weekday flags, all false until set; any combination, including none, is accepted.
        /// </summary>
        private bool m_bSunday;
        private bool m_bMonday;
        private bool m_bTuesday;
        private bool m_bWednesday;
        private bool m_bThursday;
        private bool m_bFriday;
        private bool m_bSaturday;
        /// <summary>
        /// Reminder switch; m_reminderTime is stored separately and is kept even when this flag is
        /// false.
        /// </summary>
        private bool m_bReminder;
        private string m_monthlyTime;
		private string m_monthlyTimeHr;
		private string m_monthlyTimeMin;
		private string m_monthlyTimeAP;
        private string m_monthlyDate;
        private string m_monthlyDay;
        private string m_monthlyMonth;
        private string m_monthlyYear;
        private string m_yearlyTime;
		private string m_yearlyTimeHr;
		private string m_yearlyTimeMin;
		private string m_yearlyTimeAP;
        private string m_yearlyDate;
        private string m_yearlyMonth;
        private string m_yearlyDay;
        private string m_reminderTime;
        private string m_Action;
        private string m_txtAction;
        private string m_txtNodeName;
    /// <summary>
    /// Every accessor below stores or returns a field with no null, range or format check, so an
    /// hour such as "13" or an empty string is kept exactly as given.
    /// </summary>
    public string GetOneTimeDate(){return m_onetimeDate;}
    public void SetOneTimeDate(string name){m_onetimeDate=name;}
    public string GetOneTimeTime(){return m_onetimeTime;}
    public void SetOneTimeTime(string name){m_onetimeTime=name;}
	public string GetOneTimeTimeHr(){return m_onetimeTimeHr;}
	public void SetOneTimeTimeHr(string name){m_onetimeTimeHr=name;}
	public string GetOneTimeTimeMin(){return m_onetimeTimeMin;}
	public void SetOneTimeTimeMin(string name){m_onetimeTimeMin=name;}
	public string GetOneTimeTimeAP(){return m_onetimeTimeAP;}
	public void SetOneTimeTimeAP(string name){m_onetimeTimeAP=name;}
    public string GetDailyTime(){return m_dailyTime;}
    public void SetDailyTime(string name){m_dailyTime=name;}
  	public string GetDailyTimeHr(){return m_dailyTimeHr;}
	public void SetDailyTimeHr(string name){m_dailyTimeHr=name;}
  	public string GetDailyTimeMin(){return m_dailyTimeMin;}
	public void SetDailyTimeMin(string name){m_dailyTimeMin=name;}
  	public string GetDailyTimeAP(){return m_dailyTimeAP;}
	public void SetDailyTimeAP(string name){m_dailyTimeAP=name;}
    public string GetDailyDate(){return m_dailyDate;}
    public void SetDailyDate(string name){m_dailyDate=name;}
    public string GetWeeklyTime(){return m_weeklyTime;}
    public void SetWeeklyTime(string name){m_weeklyTime=name;}
  	public string GetWeeklyTimeAP(){return m_weeklyTimeAP;}
	public void SetWeeklyTimeAP(string name){m_weeklyTimeAP=name;}
  	public string GetWeeklyTimeHr(){return m_weeklyTimeHr;}
	public void SetWeeklyTimeHr(string name){m_weeklyTimeHr=name;}
  	public string GetWeeklyTimeMin(){return m_weeklyTimeMin;}
	public void SetWeeklyTimeMin(string name){m_weeklyTimeMin=name;}
    public string GetWeeklyDate(){return m_weeklyDate;}
    public void SetWeeklyDate(string name){m_weeklyDate=name;}
    public bool GetSunday(){return m_bSunday;}
    public void SetSunday(bool check){m_bSunday=check;}
    public bool GetMonday(){return m_bMonday;}
    public void SetMonday(bool check ){m_bMonday=check;}
    public bool GetTuesday(){return m_bTuesday;}
    public void SetTuesday(bool check){m_bTuesday=check;}
    public bool GetWednesday(){return m_bWednesday;}
    public void SetWednesday(bool check){m_bWednesday=check;}
    public bool GetThursday(){return m_bThursday;}
    public void SetThursday(bool check){m_bThursday=check;}
    public bool GetFriday(){return m_bFriday;}
    public void SetFriday(bool check ){m_bFriday=check;}
    public bool GetSaturday(){return m_bSaturday;}
    public void SetSaturday(bool check){m_bSaturday=check;}
    public string GetMonthlyTime(){return m_monthlyTime;}
    public void SetMonthlyTime(string name){m_monthlyTime=name;}
  	public string GetMonthlyTimeHr(){return m_monthlyTimeHr;}
	public void SetMonthlyTimeHr(string name){m_monthlyTimeHr=name;}
  	public string GetMonthlyTimeMin(){return m_monthlyTimeMin;}
	public void SetMonthlyTimeMin(string name){m_monthlyTimeMin=name;}
  	public string GetMonthlyTimeAP(){return m_monthlyTimeAP;}
	public void SetMonthlyTimeAP(string name){m_monthlyTimeAP=name;}
  
  	public string GetMonthlyDay(){return m_monthlyDay;}
    public void SetMonthlyDay(string name){m_monthlyDay=name;}
    public string GetMonthlyMonth(){return m_monthlyMonth;}
    public void SetMonthlyMonth(string name){m_monthlyMonth=name;}
    public string GetMonthlyDate(){return m_monthlyDate;}
    public void SetMonthlyDate(string name){m_monthlyDate=name;}
    public string GetMonthlyYear(){return m_monthlyYear;}
    public void SetMonthlyYear(string name){m_monthlyYear=name;}
    public string GetYearlyTime(){return m_yearlyTime;}
    public void SetYearlyTime(string name){m_yearlyTime=name;}
  	public string GetYearlyTimeHr(){return m_yearlyTimeHr;}
	public void SetYearlyTimeHr(string name){m_yearlyTimeHr=name;}
  	public string GetYearlyTimeMin(){return m_yearlyTimeMin;}
	public void SetYearlyTimeMin(string name){m_yearlyTimeMin=name;}
  	public string GetYearlyTimeAP(){return m_yearlyTimeAP;}
	public void SetYearlyTimeAP(string name){m_yearlyTimeAP=name;}
  	public string GetYearlyDate(){return m_yearlyDate;}
    public void SetYearlyDate(string name){m_yearlyDate=name;}
    public string GetYearlyMonth(){return m_yearlyMonth;}
    public void SetYearlyMonth(string name){m_yearlyMonth=name;}
    public string GetYearlyDay(){return m_yearlyDay;}
    public void SetYearlyDay(string name){m_yearlyDay=name;}
    /// <summary>
    /// Paired with GetReminderTime; a caller has to read both, because setting the time does not
    /// turn the flag on.
    /// </summary>
    public bool GetReminder(){return m_bReminder;}
    public void SetReminder(bool check){m_bReminder=check;}
    public string GetReminderTime(){return m_reminderTime;}
    public void SetReminderTime(string name){m_reminderTime=name;}
    /// <summary>
    /// m_Action and m_txtAction are independent strings; setting one leaves the other unchanged.
    /// </summary>
    public string GetAction(){return m_Action;}
    public void SetAction(string name){m_Action=name;}
    public string GetTxtAction(){return m_txtAction;}
    public void SetTxtAction(string name){m_txtAction=name;}
    public string GetTxtNodeName(){return m_txtNodeName;}
    public void SetTxtNodeName(string name){m_txtNodeName=name;}
    }
}
