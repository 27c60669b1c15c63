/*
 * Label with a TranslationID key that TranslateInterface uses to set its text.
 */
using System.Windows.Forms;

namespace x_Drawer_VerSelect.Controls
{
	public class x_Label : Label
	{
		public string TranslationID { get; set; }
	}
}
