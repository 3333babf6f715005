namespace WelreLia
{
	/// <summary>
	/// Kind of a node in the clock tree: a clock, its Alarms and Backgrounds groups, and their
	/// entries.
	/// </summary>
	public enum NodeType
	{
		Clocks,
		Alarms,
		Alarm,
		Backgrounds,
		Background
	}

	/// <summary>
	/// Schedule kind of an alarm.
	/// </summary>
	public enum AlaramSetting
	{
		OneTime,
		Daily,
		Weekly,
		Monthly,
		Yearly
	}
}
