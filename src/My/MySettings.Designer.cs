namespace GARVOVAN.My
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.5.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
	sealed internal class MySettings : global::System.Configuration.ApplicationSettingsBase
	{
		
		private static bool addedHandler;
		
		private static global::GARVOVAN.My.MySettings defaultInstance = ((global::GARVOVAN.My.MySettings)(global::System.Configuration.SettingsBase.Synchronized(new global::GARVOVAN.My.MySettings())));
		
		private static object addedHandlerLockObject = new object();
		
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		private static void AutoSaveSettings(object sender, global::System.EventArgs e)
		{
			if (global::GARVOVAN.My.MyProject.Application.SaveMySettingsOnExit) {
				global::GARVOVAN.My.MySettingsProperty.Settings.Save();
			}
		}
		
		public static MySettings Default
		{
			get
			{
				if ((addedHandler == false)) {
					object temp = global::GARVOVAN.My.MySettings.addedHandlerLockObject;
					global::Microsoft.VisualBasic.CompilerServices.ObjectFlowControl.CheckForSyncLockOnValueType(temp);
					bool gotit2 = false;
					try
					{
						global::System.Threading.Monitor.Enter(temp, ref gotit2);
						if ((global::GARVOVAN.My.MySettings.addedHandler == false)) {
							global::GARVOVAN.My.MyProject.Application.Shutdown += new global::Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(AutoSaveSettings);
							global::GARVOVAN.My.MySettings.addedHandler = true;
						}
					}
					finally
					{
						if (gotit2) {
							global::System.Threading.Monitor.Exit(temp);
						}
					}
				}
				return global::GARVOVAN.My.MySettings.defaultInstance;
			}
		}
		
		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string km
		{
			get
			{
				return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["km"]);
			}
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("E")]
		public string RevCaption
		{
			get
			{
				return Microsoft.VisualBasic.CompilerServices.Conversions.ToString(this["RevCaption"]);
			}
			set
			{
				this["RevCaption"] = value;
			}
		}
		
	}

	[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	internal static class MySettingsProperty
	{
		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
		internal static global::GARVOVAN.My.MySettings Settings
		{
			get
			{
				return global::GARVOVAN.My.MySettings.Default;
			}
		}
	}
}
