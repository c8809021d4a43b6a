using Mouse_Trapper;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Resources;

namespace Mouse_Trapper.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Mouse_Trapper.Properties.Settings());

		public static Settings Default => defaultInstance;
	}
}
