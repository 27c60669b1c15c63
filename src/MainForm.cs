/*
 * Lets the user pick which installed Tekla Structures build to launch x_Drawer for, and in which
 * interface language. The constructor reads installed versions from the registry, picks a default
 * language from the OS UI culture when none is set, and then fills both lists. The version list
 * holds only x_Drawer executables in the applications folder whose version digits match an
 * installed Tekla. Running turns the shown item back into a file name and starts that executable
 * with its own folder as the working directory.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Xml;

namespace x_Drawer_VerSelect
{
	public partial class MainForm : x_Form
	{
		/// <summary>
		/// Compares runs of digits as numbers, so the builds sort in numeric order rather than
		/// character by character.
		/// </summary>
		[DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
		private static extern int StrCmpLogicalW(string psz1, string psz2);

		/// <summary>
		/// Holds version digit strings such as "2021" or "201". The constructor fills it before
		/// PopulateDrawerVersion reads it.
		/// </summary>
		private List<string> installedTekla = new List<string>();

		public MainForm()
		{
			InitializeComponent();

			installedTekla = InstalledTekla();
			if (Program.LangName == "" || Program.LangID == "")
			{
				CultureInfo culture = CultureInfo.InstalledUICulture;
				// Keeps the text before the first space, so "Russian (Russia)" gives "Russian".
				string cultureName = culture.EnglishName.Substring(0, culture.EnglishName.IndexOf(" "));
				if (cultureName == "Russian" || cultureName == "Ukrainian")
				{
					Program.LangName = "Russian";
					Program.LangID = "ru";
				}
				else
				{
					Program.LangName = "English";
					Program.LangID = "en";
				}
			}
			PopulateLanguage();
			PopulateDrawerVersion();
			// When no executable matches an installed version, this starts x_Drawer_201.exe and
			// closes the form.
			if (comboBox1.Items.Count == 0)
			{
				RunVer("20.1");
				Close();
			}
		}

		private void PopulateLanguage()
		{
			comboBox2.Items.Clear();

			foreach (XmlNode node in Program.LanguageXML.DocumentElement.SelectSingleNode("//language_list").ChildNodes)
			{
				comboBox2.Items.Add(node.Name);
			}
			// Setting SelectedItem raises SelectedIndexChanged, which sets LangID and translates
			// the form. LangName must match one of the XML element names for an item to be
			// selected.
			comboBox2.SelectedItem = Program.LangName;
		}

		private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
		{
			Program.LangName = comboBox2.SelectedItem.ToString();
			string path = "//language_list/" + Program.LangName;
			// Each child of language_list is named after its language and holds that language's ID
			// as its text.
			Program.LangID = Program.LanguageXML.DocumentElement.SelectSingleNode(path).InnerText;
			TranslateInterface(this);
		}

		private void PopulateDrawerVersion()
		{
			comboBox1.Items.Clear();

			string[] files = Directory.GetFiles(Application.StartupPath + "\\applications", "x_Drawer*.exe");
			List<string> builds = new List<string>();
			foreach (string file in files)
			{
				string version = Path.GetFileNameWithoutExtension(file);
				// "x_Drawer_2021" becomes "_2021" here and then "2021" once the underscore is
				// removed, so it can be compared with the registry-derived strings.
				version = version.Replace("x_Drawer", "");
				version = version.Replace(".exe", "");
				version = version.Replace("_", "");
				if (installedTekla.Contains(version))
				{
					// A three-digit version such as "201" is shown as "20.1", while "2021" is
					// shown unchanged.
					if (version.Length == 3)
					{
						version = version.Insert(2, ".");
					}
					builds.Add("TeklaStructures " + version);
				}
			}

			builds.Sort((string a, string b) =>
			{
				return StrCmpLogicalW(a, b);
			});
			comboBox1.Items.AddRange(builds.ToArray());
			if (comboBox1.Items.Count > 0)
			{
				comboBox1.SelectedIndex = 0;
			}
		}

		private void x_Button2_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void x_Button1_Click(object sender, EventArgs e)
		{
			RunVer(comboBox1.SelectedItem.ToString());
			Close();
		}

		//Выполнить
		private void RunVer(string ver)
		{
			// Reverses the display format: "TeklaStructures 20.1" becomes "201", which gives
			// x_Drawer_201.exe.
			ver = ver.Replace("TeklaStructures ", "");
			ver = ver.Replace(".", "");

			string fileName = Application.StartupPath + "\\applications\\x_Drawer_" + ver + ".exe";

			Process process = new Process();
			process.StartInfo.FileName = fileName;
			process.StartInfo.WorkingDirectory = Path.GetDirectoryName(fileName);
			process.Start();
		}

		#region ************ Определение установленных Tekla ************
		//Установленные версии тесклы
		private List<string> InstalledTekla()
		{
			var teklaList = new List<string>();

			// An exception at any registry step ends the search, and the versions found so far are
			// returned. A version present in both registry views is added twice, which does no
			// harm because the list is only read with Contains.
			try
			{
				//x86
				RegistryKey teklaRegRoot = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
				RegistryKey teklaKeyRoot = teklaRegRoot.OpenSubKey(@"SOFTWARE\Tekla\Structures");
				if (teklaKeyRoot != null)
				{
					GetTeklaVersions(teklaRegRoot, teklaKeyRoot, teklaList);
					teklaKeyRoot.Close();
				}
				//x64
				RegistryKey teklaRegRoot64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
				RegistryKey teklaKeyRoot64 = teklaRegRoot64.OpenSubKey(@"SOFTWARE\Tekla\Structures");
				if (teklaKeyRoot64 != null)
				{
					GetTeklaVersions(teklaRegRoot64, teklaKeyRoot64, teklaList);
					teklaKeyRoot64.Close();
				}

				//x86
				RegistryKey trimbleRegRoot = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
				RegistryKey trimbleKeyRoot = trimbleRegRoot.OpenSubKey(@"SOFTWARE\Trimble\Tekla Structures");
				if (trimbleKeyRoot != null)
				{
					GetTeklaVersions(trimbleRegRoot, trimbleKeyRoot, teklaList);
					trimbleKeyRoot.Close();
				}
				//x64
				RegistryKey trimbleRegRoot64 = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
				RegistryKey trimbleKeyRoot64 = trimbleRegRoot64.OpenSubKey(@"SOFTWARE\Trimble\Tekla Structures");
				if (trimbleKeyRoot64 != null)
				{
					GetTeklaVersions(trimbleRegRoot64, trimbleKeyRoot64, teklaList);
					trimbleKeyRoot64.Close();
				}
			}
			catch { }

			return teklaList;
		}

		//Получение версий tekla
		private void GetTeklaVersions(RegistryKey baseKey, RegistryKey key, List<string> teklaList)
		{
			string[] keyNames;

			if (key == null)
			{
				return;
			}
			keyNames = key.GetSubKeyNames();

			for (int i = 0; i < keyNames.Length; i++)
			{
				var subKey = key.OpenSubKey(keyNames[i]);
				string setupKey = subKey.Name + "\\setup";
				// subKey.Name starts with the hive name, as in HKEY_LOCAL_MACHINE\SOFTWARE\...;
				// cutting through the first backslash leaves a path relative to baseKey.
				setupKey = setupKey.Substring(setupKey.IndexOf(@"\") + 1);

				var setupSubKey = baseKey.OpenSubKey(setupKey);
				if (setupSubKey != null && setupSubKey.GetValue("ProductVersion") != null
					&& (setupSubKey.GetValue("TSVersionDir") ?? setupSubKey.GetValue("Version")) != null)
				{
					// TSVersionDir takes precedence over Version. The condition above guarantees
					// that at least one of the two is present.
					var dirObj = setupSubKey.GetValue("TSVersionDir");
					var verObj = setupSubKey.GetValue("Version");
					string teklaVersion = "";
					if (dirObj != null)
					{
						teklaVersion = dirObj.ToString();
					}
					else
					{
						teklaVersion = verObj.ToString();
					}
					// "2021.0" has six characters and becomes "2021". The shorter "20.1" skips
					// this step and becomes "201" on the next line.
					if (teklaVersion.Length > 5)
					{
						teklaVersion = teklaVersion.Replace(".0", "");
					}
					teklaVersion = teklaVersion.Replace(".", "");
					teklaList.Add(teklaVersion);
				}
				subKey.Close();
				setupSubKey?.Close();
			}
		}
		#endregion
	}
}
