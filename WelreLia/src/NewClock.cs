/*
 * Holds one clock's settings for the tree as private fields behind Get/Set method pairs, with no
 * logic of its own. The constructor tags the node as NodeType.Clocks so code that switches on
 * nodeType treats it as a clock. The public uid is the one field read directly, and the
 * constructor leaves it at 0. Until a setter runs, strings are null, numbers 0 and flags false.
 * Each getter returns exactly what its setter last stored.
 */
namespace WelreLia
{
    /// <summary>
    /// A clock of the tree. uid is its 1-based position: the number of its Default2.ini section
    /// "host:clock<uid>" and the Tag of its desktop window.
    /// </summary>
    public class NewClock : ClockNode
    {
        public int uid;
        /// <summary>
        /// Only the node kind is set here; uid and every setting keep their type defaults until
        /// assigned.
        /// </summary>
        public NewClock()
        {
            nodeType = NodeType.Clocks;
        }
        private string m_locationName;
        private string m_stName;
        private bool m_bDayLight;
        private bool m_bDisplayOnClock;
        private string m_labelName;
        private string m_date;
        private string m_time;
        private string m_action;
        private string m_url;
        private string m_skin;
        private string m_image;
        private string m_imagePath;
        private int m_locX;
        private int m_locY;
        private int m_sizeX;
        private int m_sizeY;
        private string m_hr;
        private string m_min;
        private string m_sec;
        /// <summary>
        /// A fraction from 0 to 1.
        /// </summary>
        private double m_opacity;
        private string m_font;
    /// <summary>
    /// Each pair copies one field in or out with no check or conversion, so null, empty or
    /// out-of-range values pass through unchanged.
    /// </summary>
    public string GetLocationName(){return m_locationName;}
    public void SetLocationName(string name){m_locationName=name;}
    public string GetStName(){return m_stName;}
    public void SetStName(string name){m_stName=name;}
    public bool GetChkDayLight(){return m_bDayLight;}
    public void SetChkDayLight(bool check){m_bDayLight=check;}
    public bool GetChkDisplayOnClock(){return m_bDisplayOnClock;}
    public void SetChkDisplayOnClock(bool check){m_bDisplayOnClock=check;}
    public string GetLabelName(){return m_labelName;}
    public void SetLabelName(string name){m_labelName=name;}
    public string GetDate(){return m_date;}
    public void SetDate(string name){m_date=name;}
    public string GetTime(){return m_time;}
    public void SetTime(string name){m_time=name;}
    public string GetAction(){return m_action;}
    public void SetAction(string name){m_action=name;}
    public string GetUrl(){return m_url;}
    public void SetUrl(string name){m_url=name;}
    public string GetSkin(){return m_skin;}
    public void SetSkin(string name){m_skin=name;}
    public string GetImage(){return m_image;}
    public void SetImage(string name){m_image=name;}
    public string GetImagePath(){return m_imagePath;}
    public void SetImagePath(string name){m_imagePath=name;}
    /// <summary>
    /// Position and size are plain ints; nothing in this class ties them to a window, so they
    /// change only through these setters.
    /// </summary>
    public int GetLocX(){return m_locX;}
    public void SetLocX(int val){m_locX=val;}
    public int GetLocY(){return m_locY;}
    public void SetLocY(int val){m_locY=val;}
    public int GetSizeX(){return m_sizeX;}
    public void SetSizeX(int val){m_sizeX=val;}
    public int GetSizeY(){return m_sizeY;}
    public void SetSizeY(int val){m_sizeY=val;}
    /// <summary>
    /// Hour, minute and second are kept as strings, not numbers, and are returned exactly as set,
    /// null if never set.
    /// </summary>
    public string GetHR(){return m_hr;}
    public void SetHR(string name){m_hr=name;}
    public string GetMIN(){return m_min;}
    public void SetMIN(string name){m_min=name;}
    public string GetSEC(){return m_sec;}
    public void SetSEC(string name){m_sec=name;}
    /// <summary>
    /// The 0-to-1 range is not enforced: SetOpacity(1.5) stores 1.5 and GetOpacity returns it.
    /// </summary>
    public double GetOpacity(){return m_opacity;}
    public void SetOpacity(double val){m_opacity=val;}
    public string GetFont(){return m_font;}
    public void SetFont(string name){m_font=name;}
    }
}
