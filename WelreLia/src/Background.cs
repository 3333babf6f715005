/*
 * Defines a Backgrounds group node and a Background record, both tagged through the ClockNode
 * base. A Background holds a start and an end time, each both whole and split into hour, minute
 * and AP strings, along with seven weekday flags, a colour string, an integer transparency and a
 * label name. Each instance takes a sequential "Background" identifier from its own shared
 * counter. The accessors store and return values with no validation or cross-checking.
 */
using System.Windows.Forms;


namespace WelreLia
{
    public class Backgrounds : ClockNode
    {
		/// <summary>
		/// Calling base() explicitly adds nothing; only the node tag is set.
		/// </summary>
		public Backgrounds() : base()
		{
			 nodeType = NodeType.Backgrounds;
		}
    }
    public class Background : ClockNode
    {
        /// <summary>
        /// Shared by every Background and independent of Alarm's counter; the first instance is
        /// "Background1".
        /// </summary>
        static int id = 0;
        public string uniqid;
        public Background()
        {
            id++;
            uniqid = "Background" + id;
            nodeType = NodeType.Background;
        }
        /// <summary>
        /// Setting null here explicitly matches the default for a string field, so the split fields
        /// left without an initialiser also start as null.
        /// </summary>
        private string m_strStartTime = null;
		private string m_strStartTimeHr;
		private string m_strStartTimeMin;
		private string m_strStartTimeAP;
        private string m_strEndTime = null;
		private string m_strEndTimeHr;
		private string m_strEndTimeMin;
		private string m_strEndTimeAP;
        private bool m_bSunday = false;
        private bool m_bMonday = false;
        private bool m_bTuesday = false;
        private bool m_bWednesday = false;
        private bool m_bThursday = false;
        private bool m_bFriday = false;
        private bool m_bSaturday = false;
        private string m_strColor = null;
        /// <summary>
        /// No range is enforced, so any int, including a negative one, is stored as given.
        /// </summary>
        private int m_intTransparency;
        private string m_strLabelName = null;
    public string GetStartTime(){return m_strStartTime;}
    public void SetStartTime(string time){m_strStartTime=time;}
  	public string GetStartTimeHr(){return m_strStartTimeHr;}
	public void SetStartTimeHr(string time){m_strStartTimeHr=time;}
  	public string GetStartTimeMin(){return m_strStartTimeMin;}
	public void SetStartTimeMin(string time){m_strStartTimeMin=time;}
  	public string GetStartTimeAP(){return m_strStartTimeAP;}
	public void SetStartTimeAP(string time){m_strStartTimeAP=time;}

    /// <summary>
    /// Nothing compares the end time with the start time, so an end earlier than the start is
    /// accepted.
    /// </summary>
    public string GetEndTime(){return m_strEndTime;}
    public void SetEndTime(string time){m_strEndTime=time;}
  	public string GetEndTimeHr(){return m_strEndTimeHr;}
	public void SetEndTimeHr(string time){m_strEndTimeHr=time;}
  	public string GetEndTimeMin(){return m_strEndTimeMin;}
	public void SetEndTimeMin(string time){m_strEndTimeMin=time;}
  	public string GetEndTimeAP(){return m_strEndTimeAP;}
	public void SetEndTimeAP(string time){m_strEndTimeAP=time;}

    public bool GetChkSunday(){return m_bSunday;}
    public void SetChkSunday(bool check){ m_bSunday=check;}
    public bool GetChkMonday(){return m_bMonday;}
    public void SetChkMonday(bool check){ m_bMonday=check;}
    public bool GetChkTuesday(){return m_bTuesday;}
    public void SetChkTuesday(bool check){ m_bTuesday=check;}
    public bool GetChkWednesday( ){return m_bWednesday;}
    public void SetChkWednesday(bool check){m_bWednesday=check;}
    public bool GetChkThursday(){return m_bThursday;}
    public void SetChkThursday( bool check){m_bThursday=check;}
    public bool GetChkFriday(){return m_bFriday;}
    public void SetChkFriday(bool check){m_bFriday=check;}
    public bool GetChkSaturday(){return m_bSaturday;}
    public void SetChkSaturday(bool check){m_bSaturday=check;}
    /// <summary>
    /// Returns 0 until SetTransparency is called.
    /// </summary>
    public int GetTransparency(){return m_intTransparency;}
    public void SetTransparency(int val){m_intTransparency=val;}
    public string GetColor(){return m_strColor;}
    public void SetColor(string color){m_strColor=color;}
    public string GetLabelName(){return m_strLabelName;}
    public void SetLabelName(string time){m_strLabelName=time;}
    }
}
