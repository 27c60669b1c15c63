using System.CodeDom.Compiler;
using System.Configuration;
using System.Runtime.CompilerServices;

namespace x_Drawer_VerSelect.Properties
{
	[CompilerGenerated()]
	[GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.5.0.0")]
	internal sealed partial class Settings : ApplicationSettingsBase
	{

		private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}
	}
}
