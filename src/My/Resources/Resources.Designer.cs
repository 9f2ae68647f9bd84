namespace GARVOVAN.My.Resources
{
	[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute(), global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute(), global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	sealed internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (object.ReferenceEquals(global::GARVOVAN.My.Resources.Resources.resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARVOVAN.Resources", typeof(global::GARVOVAN.My.Resources.Resources).Assembly);
					global::GARVOVAN.My.Resources.Resources.resourceMan = temp;
				}
				return global::GARVOVAN.My.Resources.Resources.resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture
		{
			get
			{
				return global::GARVOVAN.My.Resources.Resources.resourceCulture;
			}
			set
			{
				global::GARVOVAN.My.Resources.Resources.resourceCulture = value;
			}
		}
		
		internal static global::System.Drawing.Bitmap Spinner
		{
			get
			{
				object obj = global::GARVOVAN.My.Resources.Resources.ResourceManager.GetObject("Spinner", global::GARVOVAN.My.Resources.Resources.resourceCulture);
				return ((global::System.Drawing.Bitmap)(obj));
			}
		}
	}
}
