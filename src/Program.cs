/*
 * Starts the Windows Forms utility. It first writes a log header and loads preferences from a
 * versioned folder under common application data. It then runs either the form viewer or a
 * server-selection dialog, followed by the call-room or team-draw main form. ServiceClient is
 * initialized with the chosen server before either main form runs. Preferences are saved in the
 * finally block, so they are written even after a cancelled dialog or an exception.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using log4net;

using FencingTime.Common;

namespace FTDTUtil
{
	internal static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		// ReSharper disable once UnusedMember.Local
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			try
			{
				// Runs before any form is created, so the log header and loaded preferences come
				// first.
				InitializeApp();

				// The form viewer, for checking the forms in each language, runs in place of the
				// server dialog.
				if (Array.IndexOf(args, "--form-viewer") >= 0)
				{
					Application.Run(new FormViewer());
					return;
				}

				var callRoomMode = false;
				string serverName;
				using (var fSelectServer = new SelectServerForm())
				{
					// Cancelling exits without connecting, but the finally block below still saves
					// preferences.
					if (fSelectServer.ShowDialog() == DialogResult.Cancel)
						return;
					serverName = fSelectServer.ServerName;
					callRoomMode = fSelectServer.CallRoomMode;
				}

				// Must run before the main forms, because every ServiceClient call goes through
				// the proxy created here.
				ServiceClient.Initialize(serverName);

				if (callRoomMode)
				{
					Application.Run(new MainFormCallRoom());
				}
				else
				{
					Application.Run(new MainFormTeamDraw());
				}
			}
			finally
			{
				try
				{
					// save application-level preferences
					Preferences.Save();
				}
				catch (Exception ex)
				{
					s_log.Error("Error saving preferences", ex);
				}
			}
		}

		private static void InitializeApp()
		{
			var callingAssembly = Assembly.GetExecutingAssembly();

			var callingVersion = callingAssembly.GetName().Version;
			var startupPath = Path.GetDirectoryName(callingAssembly.Location);
			// The folder name carries the major and minor version, so version 3.2 gives "Fencing
			// Time v3.2 DT Utilities".
			var appdata = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), string.Format("Fencing Time v{0}.{1} DT Utilities", callingVersion.Major, callingVersion.Minor));

			try
			{
				if (!Directory.Exists(appdata))
					Directory.CreateDirectory(appdata);
			}
			catch (Exception ex)
			{
				s_log.WarnFormat("Error accessing AppData folder: {0}\n{1}", appdata, ex.Message);
				// If the folder cannot be created, the executable's own directory holds the
				// configuration file instead.
				appdata = startupPath;
			}

			s_log.InfoFormat("-------------------------------------------------");
			s_log.InfoFormat("Fencing Time DT Utilities Runtime Log");
			s_log.InfoFormat("Created: {0} {1}", DateTime.Now.ToShortDateString(), DateTime.Now.ToShortTimeString());
			s_log.InfoFormat("Startup path: {0}", startupPath);
			s_log.InfoFormat("AppData path: {0}", appdata);
			s_log.InfoFormat("Version {0}.{1}", callingVersion.Major, callingVersion.Minor);
			// The revision is padded to four digits, so 7 is logged as "0007".
			s_log.InfoFormat("Build: {0:D4}", callingVersion.Revision);
			s_log.InfoFormat("OS ver: {0}", WinVer.GetWindowsVersion());

			// appdata is null only when the fallback startup path was null, and then no
			// preferences file is read.
			if (appdata != null)
			{
				var fnConfigFile = Path.Combine(appdata, "FTDTUtil.cfg");

				try
				{
					// load preferences
					Preferences.Load(fnConfigFile);
				}
				catch (Exception ex)
				{
					// A load failure is only logged, and startup continues.
					s_log.Error("Load preferences failed", ex);
				}
			}
		}

		private static ILog s_log = LogManager.GetLogger(typeof(Program));
	}
}
