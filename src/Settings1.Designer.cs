using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace Mouse_Trapper
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings1 : ApplicationSettingsBase
	{
		private static Settings1 defaultInstance = (Settings1)global::System.Configuration.ApplicationSettingsBase.Synchronized(new Mouse_Trapper.Settings1());

		public static Settings1 Default => defaultInstance;

		[UserScopedSetting]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("True")]
		public bool FirstTime
		{
			get
			{
				return (bool)this["FirstTime"];
			}
			set
			{
				this["FirstTime"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool StartWithWindows
		{
			get
			{
				return (bool)this["StartWithWindows"];
			}
			set
			{
				this["StartWithWindows"] = value;
			}
		}

		[UserScopedSetting]
		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("False")]
		public bool StartInTray
		{
			get
			{
				return (bool)this["StartInTray"];
			}
			set
			{
				this["StartInTray"] = value;
			}
		}

		[UserScopedSetting]
		[global::System.Configuration.DefaultSettingValue("False")]
		[global::System.Diagnostics.DebuggerNonUserCode]
		public bool TrackNumOfCrossings
		{
			get
			{
				return (bool)this["TrackNumOfCrossings"];
			}
			set
			{
				this["TrackNumOfCrossings"] = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("0")]
		[UserScopedSetting]
		public int PassportKeyChoice
		{
			get
			{
				return (int)this["PassportKeyChoice"];
			}
			set
			{
				this["PassportKeyChoice"] = value;
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCode]
		[global::System.Configuration.DefaultSettingValue("0")]
		[UserScopedSetting]
		public int TotalCrossings
		{
			get
			{
				return (int)this["TotalCrossings"];
			}
			set
			{
				this["TotalCrossings"] = value;
			}
		}
	}
}
