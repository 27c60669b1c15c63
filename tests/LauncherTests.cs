/*
 * Drive MainForm and Program.Main against registry keys written under LocalMachine and an
 * applications folder of copies of x_Drawer.exe named as builds, then check the list, the form's
 * state and started.txt, to which each started build appends its file name. Dispose clears both
 * after every test, so no install or build leaks into the next test.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace x_Drawer_VerSelect.Tests
{
	public class LauncherTests : IDisposable
	{
		const string Tekla = @"SOFTWARE\Tekla\Structures";
		const string Trimble = @"SOFTWARE\Trimble\Tekla Structures";
		static readonly string Applications = Path.Combine(Application.StartupPath, "applications");
		/// <summary>
		/// Read from Applications, so the tests expect a started build's working folder to be that
		/// folder.
		/// </summary>
		static readonly string StartedFile = Path.Combine(Applications, "started.txt");

		static LauncherTests()
		{
			// Mono keeps its LocalMachine hive there; set before the first registry use.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
		}

		public void Dispose()
		{
			// Every test calls LayOut, so the folder exists; deleting it also removes started.txt.
			Directory.Delete(Applications, true);
			Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
		}

		// Writes <root>\<version>\setup with the given name and value pairs.
		static void Install(string root, string version, params string[] values)
		{
			using (RegistryKey setup = Registry.LocalMachine.CreateSubKey(root + "\\" + version + "\\setup"))
			{
				// values alternate name and value, so pairs go in as ("ProductVersion", "21.1.0").
				for (int i = 0; i < values.Length; i += 2)
				{
					setup.SetValue(values[i], values[i + 1]);
				}
			}
		}

		// Lays out applications with a stand-in build x_Drawer_<version>.exe for each version.
		static void LayOut(params string[] versions)
		{
			Directory.CreateDirectory(Applications);
			foreach (string version in versions)
			{
				// File.Copy fails if the target exists, which the cleanup in Dispose prevents
				// between tests.
				File.Copy(Path.Combine(Application.StartupPath, "x_Drawer.exe"), Path.Combine(Applications, "x_Drawer_" + version + ".exe"));
			}
		}

		static MainForm ShowForm()
		{
			Install(Tekla, "21.1", "ProductVersion", "21.1.0", "TSVersionDir", "21.1");
			Install(Trimble, "2019.0", "ProductVersion", "2019.0.0", "TSVersionDir", "2019.0");
			LayOut("211", "2019");
			MainForm form = new MainForm();
			form.Show();
			return form;
		}

		static string WaitForStarted()
		{
			// Polls up to 100 times at 200 ms, about 20 s; the extra 500 ms lets a write in
			// progress finish, and a missing file then throws from ReadAllText.
			for (int i = 0; i < 100 && !File.Exists(StartedFile); i++)
			{
				Thread.Sleep(200);
			}
			Thread.Sleep(500);
			return File.ReadAllText(StartedFile);
		}

		[Fact]
		public void ListsInstalledBuildsInLogicalOrder()
		{
			// The test expects 21.1 and 2019.0 listed, while 2021.0 without ProductVersion and the
			// build 2020 without a key are left out, Tekla before Trimble.
			Install(Tekla, "21.1", "ProductVersion", "21.1.0", "TSVersionDir", "21.1", "Version", "99.9");
			Install(Trimble, "2019.0", "ProductVersion", "2019.0.0", "Version", "2019.0");
			Install(Trimble, "2021.0", "TSVersionDir", "2021.0");
			LayOut("2019", "2020", "2021", "211");

			using (MainForm form = new MainForm())
			{
				ComboBox builds = (ComboBox)form.Controls["comboBox1"];
				Assert.Equal(new[] { "TeklaStructures 21.1", "TeklaStructures 2019" }, builds.Items.Cast<string>());
				Assert.Equal(0, builds.SelectedIndex);
			}
		}

		[Fact]
		public void RunStartsSelectedBuildAndCloses()
		{
			MainForm form = ShowForm();
			((ComboBox)form.Controls["comboBox1"]).SelectedItem = "TeklaStructures 2019";
			((Button)form.Controls["x_Button1"]).PerformClick();

			Assert.True(form.IsDisposed);
			Assert.Equal("x_Drawer_2019.exe\n", WaitForStarted());
		}

		[Fact]
		public void CloseStartsNothing()
		{
			MainForm form = ShowForm();
			((Button)form.Controls["x_Button2"]).PerformClick();

			Assert.True(form.IsDisposed);
			// Gives a wrongly started build time to write started.txt before checking that it is
			// absent.
			Thread.Sleep(3000);
			Assert.False(File.Exists(StartedFile));
		}

		[Fact(Timeout = 20000)]
		public async Task StartsDefaultBuildWhenNoInstalledVersionHasOne()
		{
			// Only 21.1 is installed and no x_Drawer_211.exe exists, so the test expects the
			// default build 201 to start.
			Install(Tekla, "21.1", "ProductVersion", "21.1.0", "TSVersionDir", "21.1");
			LayOut("201", "2019");

			await Task.Run(Program.Main, TestContext.Current.CancellationToken);
			Assert.Equal("x_Drawer_201.exe\n", WaitForStarted());
		}

		[Fact]
		public void ChoosingLanguageTranslatesLabelAndButtons()
		{
			using (MainForm form = ShowForm())
			{
				ComboBox languages = (ComboBox)form.Controls["comboBox2"];
				string[] translated = { "x_label1", "x_Button1", "x_Button2" };
				Assert.Equal(new[] { "English", "Russian" }, languages.Items.Cast<string>());

				languages.SelectedItem = "Russian";
				// Choosing a language sets LangID, the child element name TranslateInterface
				// reads.
				Assert.Equal("ru", Program.LangID);
				Assert.Equal(new[] { "Выберите рабочую\nверсию Tekla", "Выполнить", "Закрыть" }, translated.Select(name => form.Controls[name].Text));

				languages.SelectedItem = "English";
				Assert.Equal(new[] { "Select the working\nTekla version", "Run", "Close" }, translated.Select(name => form.Controls[name].Text));
			}
		}
	}
}
