/*
 * Subclasses CultureInfo so that converting an instance to text gives its human-readable display
 * name.
 */
using System.Globalization;

namespace WelreLia
{
	public class cultureinfo : System.Globalization.CultureInfo
	{
		public cultureinfo(string name) : base(name)
		{}
		public cultureinfo(string name, bool useoverride) : base(name, useoverride)
		{}
		public override string ToString()
		{
			// The base ToString would return the short culture name, such as en-US, instead.
			return base.DisplayName;
		}
	}
}
