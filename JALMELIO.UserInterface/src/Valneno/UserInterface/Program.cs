/*
 * Starts the application. It attaches exception logging, applies the culture named in the Language
 * setting to the startup thread, shows the welcome dialog modally and then hands over to
 * Valneno.UserInterface.MainForms.Program.Main. Only the startup thread's culture is set, so forms
 * created on that thread, including the welcome dialog, use it.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using JALMELIO.Business.Commons;
using Valneno.Log;

namespace Valneno.UserInterface
{
	public class SaveParam
	{
		public string customFilePath;
		public string fileName;
	}
	public class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();

			CustomExceptionHandler customEx = new CustomExceptionHandler();
			// Handles exceptions on Windows Forms UI threads: with a handler attached, the default
			// error dialog is not shown, and the message loop carries on after logging.
			Application.ThreadException += new ThreadExceptionEventHandler(customEx.OnThreadException);
			// Covers exceptions on other threads; these are only logged, and the runtime still
			// ends the process.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            
			//设置系统语言			
			string language = Valneno.Xml.VarConfig.GetValue("Language");
			// The setting is matched against the enum names; any other value, or a missing one,
			// leaves the system culture in place.
			if (language == ESoftLanguage.Chinese.ToString())
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("zh-cn");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-cn");
			}
			else if (language == ESoftLanguage.English.ToString())
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");
			}
            else if (language == ESoftLanguage.Poland.ToString())
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("pl-PL");
				Thread.CurrentThread.CurrentUICulture = new CultureInfo("pl-PL");
			}
            else if (language == ESoftLanguage.Italian.ToString()) {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("it-IT");
            }

			//welcome
			JALMELIO.UserInterface.WelcomeForm frm = new JALMELIO.UserInterface.WelcomeForm();
			// ShowDialog blocks, so the main program starts only after the welcome dialog closes.
			frm.ShowDialog();

			//enter main form
            Valneno.UserInterface.MainForms.Program.Main();
      
		}


		static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
		{
			Valneno.Log.LogUtil.SysLog("source:"+sender.ToString()+" error:"+ (e.ExceptionObject as Exception).Message+" StackTrace:" + (e.ExceptionObject as Exception).StackTrace);

            //just for debug
            Valneno.Log.LogUtil.SysLog((e.ExceptionObject as Exception).Message);
		}

		internal class CustomExceptionHandler
		{
            public CustomExceptionHandler()
			{

			}

			public void OnThreadException(object sender, ThreadExceptionEventArgs t)
			{
				Valneno.Log.LogUtil.SysLog("source:"+sender.ToString()+" error:"+t.Exception.Message+"\r\n"+t.Exception.StackTrace);
			}
		}
	}
}
