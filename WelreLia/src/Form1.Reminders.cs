using System.Security.Principal;
using System.Collections;
using Microsoft.Win32;
using System.Data.OleDb;
using System.Media;
using System.Windows.Forms;
using System.Net.Mail;
using System.Web.Mail;
using System.Management;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security;

namespace WelreLia
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Appends every entry in order to frm3.lstMessage without clearing it first, so calling
		/// this twice lists each reminder twice.
		/// </summary>
		private void FillReminderCollection(ArrayList tempCollection)
		{

			for (int intTempRec = 0; intTempRec < tempCollection.Count; intTempRec++)
			{
				// Each element must be a string array; any other type throws InvalidCastException.
				string[] TempStr = (string[])tempCollection[intTempRec];
				// The first field becomes the item text, the rest become subitems.
				ListViewItem lstTempItem = new ListViewItem(TempStr);
				this.frm3.lstMessage.Items.Add(lstTempItem);
			}
		}
    }

}
