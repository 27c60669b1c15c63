using System.Windows.Forms;
using x_Drawer_VerSelect.Controls;

namespace x_Drawer_VerSelect
{
	public class x_Form : Form
	{
		// Sets the text of every x_Label and x_Button with a TranslationID to that ID's text in
		// the language Program.LangID.
		public void TranslateInterface(Control control)
		{
			foreach (Control child in control.Controls)
			{
				string id = (child as x_Label)?.TranslationID ?? (child as x_Button)?.TranslationID;
				if (!string.IsNullOrEmpty(id))
				{
					child.Text = Program.LanguageXML.DocumentElement.SelectSingleNode(id + "/" + Program.LangID).InnerText;
				}
				TranslateInterface(child);
			}
		}
	}
}
