/*
 * Starts the program with Form1's shared default instance as the main window.
 */
using System;
using System.Windows.Forms;
namespace WelreLia
{
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			Application.Run(Form1.frmDefInstance);
		}
	}
}
