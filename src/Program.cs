/*
 * Starts the launcher window and holds the language state x_Form reads: LanguageXML, loaded from
 * Language.xml in the startup folder, and LangID, the child element chosen under each
 * TranslationID.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace x_Drawer_VerSelect
{
	public static class Program
	{
		public static string LangName = "";
		public static string LangID = "";
		/// <summary>
		/// Loaded when Program is first touched, so a missing Language.xml fails before any form
		/// appears.
		/// </summary>
		public static XmlDocument LanguageXML = LoadLanguage();

		private static XmlDocument LoadLanguage()
		{
			XmlDocument document = new XmlDocument();
			document.Load(Path.Combine(Application.StartupPath, "Language.xml"));
			return document;
		}

		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			// The constructor closes the form when it started the default build instead.
			MainForm form = new MainForm();
			if (!form.IsDisposed)
			{
				Application.Run(form);
			}
		}
	}
}
