/*
 * Sets up Windows Forms rendering, loads user-center settings, upper-cases the selected column
 * name for Oracle and DB2, then runs the bill entry window. The static constructor calls
 * EmbeddedAssemblyLoader.EnsureInstalled, and the runtime runs it before Main.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Bootstrap;
using DotNet.Utilities;
using DRARELOR.WayBill;

namespace Startup2
{
	internal static class ApplicationStartup
	{
		[MethodImpl( MethodImplOptions.NoInlining)]
		[STAThread]
		private static void Main()
		{
			// Both rendering calls must come before any form is created, or
			// SetCompatibleTextRenderingDefault throws.
			EnableVisualStyles();
			SetCompatibleTextRendering(false);
			RunSystemSettingsInit();
			// The form is built only after settings load, and Application.Run returns when it
			// closes.
			RunMainForm(new FrmEnterBill());
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		public static void InitializeSystemSettings()
		{
			// Set before LoadUserConfig, so the source is already chosen when the config is read.
			BaseSystemInfo.ConfigurationFrom = ConfigurationCategory.UserCenter;
			LoadUserConfig();
			if (BaseSystemInfo.UserCenterDbType == CurrentDbType.Oracle
				|| BaseSystemInfo.UserCenterDbType == CurrentDbType.DB2)
			{
				// For example, "Id" becomes "ID". Other database types keep the name as it is.
				BaseBusinessLogic.SelectedColumn = (string)ToUpperText(BaseBusinessLogic.SelectedColumn);
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		static ApplicationStartup()
		{
			RunStaticInitialization();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void EnableVisualStyles()
		{
			Application.EnableVisualStyles();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void SetCompatibleTextRendering(bool a)
		{
			Application.SetCompatibleTextRenderingDefault(a);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void RunSystemSettingsInit()
		{
			InitializeSystemSettings();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void RunMainForm(object a)
		{
			Application.Run((Form)a);
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void LoadUserConfig()
		{
			UserConfigHelper.GetConfig();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static object ToUpperText(object a)
		{
			// Uses the current culture. A null or non-string argument throws.
			return ((string)a).ToUpper();
		}

		[MethodImpl( MethodImplOptions.NoInlining)]
		internal static void RunStaticInitialization()
		{
			EmbeddedAssemblyLoader.EnsureInstalled();
		}
	}
}
