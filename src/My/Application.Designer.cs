namespace GARVOVAN.My
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
		[global::System.STAThreadAttribute()]
		[global::System.Diagnostics.DebuggerHiddenAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static void Main(global::System.String[] Args)
		{
			try
			{
				global::System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(global::Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
			}
			finally { }
			global::GARVOVAN.My.MyProject.Application.Run(Args);
		}

		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		public MyApplication() : 
				base(global::Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
		{
			this.IsSingleInstance = true;
			this.EnableVisualStyles = true;
			this.SaveMySettingsOnExit = true;
			this.ShutdownStyle = global::Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
		}
		
		[global::System.Diagnostics.DebuggerStepThroughAttribute()]
		protected override void OnCreateMainForm()
		{
			this.MainForm = global::GARVOVAN.My.MyProject.Forms.Frmmain;
		}
	}
}

namespace GARVOVAN.My
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer
	{
		
		[global::System.Diagnostics.DebuggerHiddenAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public MyComputer()
		{
		}
	}
}

namespace GARVOVAN.My
{
	[global::Microsoft.VisualBasic.CompilerServices.StandardModuleAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "11.0.0.0")]
	[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	sealed internal class MyProject
	{

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Computer")]
		static internal global::GARVOVAN.My.MyComputer Computer
		{
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			get
			{
				return global::GARVOVAN.My.MyProject.m_ComputerObjectProvider.GetInstance;
			}
		}

		private readonly static global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyComputer> m_ComputerObjectProvider = new global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyComputer>();

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Application")]
		static internal global::GARVOVAN.My.MyApplication Application
		{
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			get
			{
				return global::GARVOVAN.My.MyProject.m_AppObjectProvider.GetInstance;
			}
		}

		private readonly static global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyApplication> m_AppObjectProvider = new global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyApplication>();

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.User")]
		static internal global::Microsoft.VisualBasic.ApplicationServices.User User
		{
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			get
			{
				return global::GARVOVAN.My.MyProject.m_UserObjectProvider.GetInstance;
			}
		}

		private readonly static global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User> m_UserObjectProvider = new global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.ApplicationServices.User>();

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.Forms")]
		static internal global::GARVOVAN.My.MyProject.MyForms Forms
		{
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			get
			{
				return global::GARVOVAN.My.MyProject.m_MyFormsObjectProvider.GetInstance;
			}
		}

		private static global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyProject.MyForms> m_MyFormsObjectProvider = new global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyProject.MyForms>();

		[global::System.ComponentModel.Design.HelpKeywordAttribute("My.WebServices")]
		static internal global::GARVOVAN.My.MyProject.MyWebServices WebServices
		{
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			get
			{
				return global::GARVOVAN.My.MyProject.m_MyWebServicesObjectProvider.GetInstance;
			}
		}

		private readonly static global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyProject.MyWebServices> m_MyWebServicesObjectProvider = new global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<global::GARVOVAN.My.MyProject.MyWebServices>();

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Windows.Forms.Form", "Create__Instance__", "Dispose__Instance__", "My.MyProject.Forms")]
		sealed internal partial class MyForms
		{
			[global::System.ThreadStaticAttribute()]
			private static global::System.Collections.Hashtable m_FormBeingCreated;

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ACT27110_Chg m_ACT27110_Chg;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public CustomBorderColorForm m_CustomBorderColorForm;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public Frmabout m_Frmabout;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmBitDescription m_FrmBitDescription;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public frmCipsVinSetting m_frmCipsVinSetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmCodingMatrix m_FrmCodingMatrix;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmCodingReport m_FrmCodingReport;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmDatasetting m_FrmDatasetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmDfSetting m_FrmDfSetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public Frmdongle m_Frmdongle;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmFTPCMISetting m_FrmFTPCMISetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmI2CSetting m_FrmI2CSetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmLogin m_FrmLogin;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public Frmmain m_Frmmain;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public frmMenuOptionEntry m_frmMenuOptionEntry;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmModify m_FrmModify;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmProcessEdit m_FrmProcessEdit;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmProductStore m_FrmProductStore;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmSetting m_FrmSetting;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public FrmUpdate m_FrmUpdate;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public PowerUpSettings m_PowerUpSettings;
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public PrintPreviewDialogSelectPrinter m_PrintPreviewDialogSelectPrinter;
			
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			private static T Create__Instance__<T>(T Instance) where T : global::System.Windows.Forms.Form, new()
			{
				if (Instance != null && !Instance.IsDisposed) {
					return Instance;
				}
				if (m_FormBeingCreated != null) {
					if (m_FormBeingCreated.ContainsKey(typeof(T))) {
						throw new global::System.InvalidOperationException("The form refers to itself during construction from a default instance, which led to infinite recursion.");
					}
				} else {
					m_FormBeingCreated = new global::System.Collections.Hashtable();
				}
				m_FormBeingCreated.Add(typeof(T), null);
				try {
					return new T();
				} catch (global::System.Reflection.TargetInvocationException ex) when (ex.InnerException != null) {
					throw ex.InnerException;
				} finally {
					m_FormBeingCreated.Remove(typeof(T));
				}
			}

			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			private void Dispose__Instance__<T>(ref T instance) where T : global::System.Windows.Forms.Form
			{
				instance.Dispose();
				instance = null;
			}
			
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MyForms()
			{
			}
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override bool Equals(object o)
			{
				return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
			}
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			internal new global::System.Type GetType()
			{
				return typeof(global::GARVOVAN.My.MyProject.MyForms);
			}
			
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public override string ToString()
			{
				return base.ToString();
			}

			public ACT27110_Chg ACT27110_Chg
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_ACT27110_Chg = Create__Instance__<ACT27110_Chg>(this.m_ACT27110_Chg);
					return this.m_ACT27110_Chg;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_ACT27110_Chg)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<ACT27110_Chg>(ref this.m_ACT27110_Chg);
				}
			}

			public CustomBorderColorForm CustomBorderColorForm
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_CustomBorderColorForm = Create__Instance__<CustomBorderColorForm>(this.m_CustomBorderColorForm);
					return this.m_CustomBorderColorForm;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_CustomBorderColorForm)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<CustomBorderColorForm>(ref this.m_CustomBorderColorForm);
				}
			}

			public Frmabout Frmabout
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_Frmabout = Create__Instance__<Frmabout>(this.m_Frmabout);
					return this.m_Frmabout;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_Frmabout)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<Frmabout>(ref this.m_Frmabout);
				}
			}

			public FrmBitDescription FrmBitDescription
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmBitDescription = Create__Instance__<FrmBitDescription>(this.m_FrmBitDescription);
					return this.m_FrmBitDescription;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmBitDescription)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmBitDescription>(ref this.m_FrmBitDescription);
				}
			}

			public frmCipsVinSetting frmCipsVinSetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_frmCipsVinSetting = Create__Instance__<frmCipsVinSetting>(this.m_frmCipsVinSetting);
					return this.m_frmCipsVinSetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_frmCipsVinSetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<frmCipsVinSetting>(ref this.m_frmCipsVinSetting);
				}
			}

			public FrmCodingMatrix FrmCodingMatrix
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmCodingMatrix = Create__Instance__<FrmCodingMatrix>(this.m_FrmCodingMatrix);
					return this.m_FrmCodingMatrix;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmCodingMatrix)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmCodingMatrix>(ref this.m_FrmCodingMatrix);
				}
			}
			
			public FrmCodingReport FrmCodingReport
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmCodingReport = Create__Instance__<FrmCodingReport>(this.m_FrmCodingReport);
					return this.m_FrmCodingReport;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmCodingReport)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmCodingReport>(ref this.m_FrmCodingReport);
				}
			}
			
			public FrmDatasetting FrmDatasetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmDatasetting = Create__Instance__<FrmDatasetting>(this.m_FrmDatasetting);
					return this.m_FrmDatasetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmDatasetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmDatasetting>(ref this.m_FrmDatasetting);
				}
			}
			
			public FrmDfSetting FrmDfSetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmDfSetting = Create__Instance__<FrmDfSetting>(this.m_FrmDfSetting);
					return this.m_FrmDfSetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmDfSetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmDfSetting>(ref this.m_FrmDfSetting);
				}
			}
			
			public Frmdongle Frmdongle
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_Frmdongle = Create__Instance__<Frmdongle>(this.m_Frmdongle);
					return this.m_Frmdongle;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_Frmdongle)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<Frmdongle>(ref this.m_Frmdongle);
				}
			}
			
			public FrmFTPCMISetting FrmFTPCMISetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmFTPCMISetting = Create__Instance__<FrmFTPCMISetting>(this.m_FrmFTPCMISetting);
					return this.m_FrmFTPCMISetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmFTPCMISetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmFTPCMISetting>(ref this.m_FrmFTPCMISetting);
				}
			}
			
			public FrmI2CSetting FrmI2CSetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmI2CSetting = Create__Instance__<FrmI2CSetting>(this.m_FrmI2CSetting);
					return this.m_FrmI2CSetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmI2CSetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmI2CSetting>(ref this.m_FrmI2CSetting);
				}
			}
			
			public FrmLogin FrmLogin
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmLogin = Create__Instance__<FrmLogin>(this.m_FrmLogin);
					return this.m_FrmLogin;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmLogin)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmLogin>(ref this.m_FrmLogin);
				}
			}
			
			public Frmmain Frmmain
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_Frmmain = Create__Instance__<Frmmain>(this.m_Frmmain);
					return this.m_Frmmain;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_Frmmain)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<Frmmain>(ref this.m_Frmmain);
				}
			}
			
			public frmMenuOptionEntry frmMenuOptionEntry
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_frmMenuOptionEntry = Create__Instance__<frmMenuOptionEntry>(this.m_frmMenuOptionEntry);
					return this.m_frmMenuOptionEntry;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_frmMenuOptionEntry)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<frmMenuOptionEntry>(ref this.m_frmMenuOptionEntry);
				}
			}
			
			public FrmModify FrmModify
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmModify = Create__Instance__<FrmModify>(this.m_FrmModify);
					return this.m_FrmModify;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmModify)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmModify>(ref this.m_FrmModify);
				}
			}
			
			public FrmProcessEdit FrmProcessEdit
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmProcessEdit = Create__Instance__<FrmProcessEdit>(this.m_FrmProcessEdit);
					return this.m_FrmProcessEdit;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmProcessEdit)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmProcessEdit>(ref this.m_FrmProcessEdit);
				}
			}
			
			public FrmProductStore FrmProductStore
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmProductStore = Create__Instance__<FrmProductStore>(this.m_FrmProductStore);
					return this.m_FrmProductStore;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmProductStore)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmProductStore>(ref this.m_FrmProductStore);
				}
			}
			
			public FrmSetting FrmSetting
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmSetting = Create__Instance__<FrmSetting>(this.m_FrmSetting);
					return this.m_FrmSetting;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmSetting)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmSetting>(ref this.m_FrmSetting);
				}
			}
			
			public FrmUpdate FrmUpdate
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_FrmUpdate = Create__Instance__<FrmUpdate>(this.m_FrmUpdate);
					return this.m_FrmUpdate;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_FrmUpdate)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<FrmUpdate>(ref this.m_FrmUpdate);
				}
			}
			
			public PowerUpSettings PowerUpSettings
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_PowerUpSettings = Create__Instance__<PowerUpSettings>(this.m_PowerUpSettings);
					return this.m_PowerUpSettings;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_PowerUpSettings)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<PowerUpSettings>(ref this.m_PowerUpSettings);
				}
			}
			
			public PrintPreviewDialogSelectPrinter PrintPreviewDialogSelectPrinter
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					this.m_PrintPreviewDialogSelectPrinter = Create__Instance__<PrintPreviewDialogSelectPrinter>(this.m_PrintPreviewDialogSelectPrinter);
					return this.m_PrintPreviewDialogSelectPrinter;
				}
				
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				set
				{
					if (object.Equals(value, this.m_PrintPreviewDialogSelectPrinter)) {
						return ;
					}
					if (value != null) {
						throw new global::System.ArgumentException("Property can only be set to Nothing");
					}
					this.Dispose__Instance__<PrintPreviewDialogSelectPrinter>(ref this.m_PrintPreviewDialogSelectPrinter);
				}
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::Microsoft.VisualBasic.MyGroupCollectionAttribute("System.Web.Services.Protocols.SoapHttpClientProtocol", "Create__Instance__", "Dispose__Instance__", "")]
		sealed internal class MyWebServices
		{
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			public override bool Equals(object o)
			{
				return base.Equals(global::System.Runtime.CompilerServices.RuntimeHelpers.GetObjectValue(o));
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			public override int GetHashCode()
			{
				return base.GetHashCode();
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			internal new global::System.Type GetType()
			{
				return typeof(global::GARVOVAN.My.MyProject.MyWebServices);
			}

			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			public override string ToString()
			{
				return base.ToString();
			}

			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			private static T Create__Instance__<T>(T instance) where T : new()
			{
				return ((object)(instance)) == null ? new T() : instance;
			}
			
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			private void Dispose__Instance__<T>(ref T instance)
			{
				instance = default(T);
			}
			
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public MyWebServices()
			{
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Runtime.InteropServices.ComVisibleAttribute(false)]
		sealed internal class ThreadSafeObjectProvider<T> where T : new()
		{

			internal T GetInstance
			{
				[global::System.Diagnostics.DebuggerHiddenAttribute()]
				get
				{
					if (((object)(global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue)) == null) {
						global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue = new T();
					}
					return global::GARVOVAN.My.MyProject.ThreadSafeObjectProvider<T>.m_ThreadStaticValue;
				}
			}
			
			[global::System.Diagnostics.DebuggerHiddenAttribute()]
			[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
			public ThreadSafeObjectProvider()
			{
			}

			[global::System.ThreadStaticAttribute()]
			private static T m_ThreadStaticValue;
		}
	}
}
