/*
 * Starts the desktop application: Main registers global exception handlers, creates the
 * Application instance, records activation through UserInfoManage, shows the splash form when
 * GlobalParameters.ShowSplash is set, initializes the application and then runs it until exit. A
 * LicenseException closes any splash and shows the invalid-license dialog. Any other exception
 * goes to the application's Output when one exists and is written to a timestamped crash log in
 * the base directory. SplashScriptFromXml reads the startup configuration to set the splash flag
 * and passes its script and image nodes to Application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Xml;
using System.ComponentModel;
using System.IO;
using static SuperMap.Desktop.CommonToolkit;

namespace SuperMap.Desktop
{
	class _Startup
	{
		[STAThread]
		static void Main( string[] args )
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault( false );

			// Both handlers are attached before the Application is created, which is why each
			// checks for a null ActiveApplication.
			AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler( CurrentDomain_UnhandledException );
			System.Windows.Forms.Application.ThreadException += new ThreadExceptionEventHandler( Application_ThreadException );

			try
			{
				Application.ActiveApplication = new Application();
				Application.ActiveApplication.Args = args;

				Application.ActiveApplication.UserInfoManage.FunctionCrash();
				Application.ActiveApplication.UserInfoManage.FunctionRun( FunctionID.applicationActivate );
				Application.ActiveApplication.UserInfoManage.FunctionStart( FunctionID.applicationActivate );


				ShowSplashForm();

				Application.ActiveApplication.LoadURLInfo();

				Application.ActiveApplication.Initialize();

				// The splash is closed only after Initialize returns, so it stays up for the whole
				// load. On a LicenseException the catch block closes it instead.
				Application.ActiveApplication.SplashForm.Close();

				Application.ActiveApplication.LoginBackground();

				// Activation is marked successful, and the usage data saved and sent, only when
				// every startup step above finished without throwing.
				Application.ActiveApplication.UserInfoManage.FunctionSuccess( FunctionID.applicationActivate );
				Application.ActiveApplication.UserInfoManage.SaveToXml();
				Application.ActiveApplication.UserInfoManage.SendUserInfoByXml();

				Application.ActiveApplication.Run();

				Application.ActiveApplication.Exit();
			}
			catch ( LicenseException )
			{
				if ( Application.ActiveApplication.SplashForm != null )
				{
					Application.ActiveApplication.SplashForm.Close();
				}
				_FormInvalidLicense formLicense = new _FormInvalidLicense();
				formLicense.ShowDialog();
			}
			catch ( Exception ex )
			{
				// ActiveApplication or Output may still be null if the failure came during
				// construction, so output is attempted only when both exist. The crash log is
				// written either way.
				if ( Application.ActiveApplication != null && Application.ActiveApplication.Output != null )
				{
					Application.ActiveApplication.Output.Output( ex, InfoType.Exception, FunctionID.applicationActivate );
				}

				DumpCrash( ex );
			}
		}

		static void DumpCrash( Exception ex )
		{
			// Any failure while writing the log is swallowed, so the dump never throws out of the
			// outer catch.
			try
			{
				DateTime dt = DateTime.Now;
				// Time parts are not zero-padded. At 9:05:03.042 the name ends in -9-5-3-42.log,
				// so file names vary in length.
				string path = string.Format( "{0}CrashDump-{1}-{2}-{3}-{4}-{5}-{6}-{7}.log",
					AppDomain.CurrentDomain.BaseDirectory,
					dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second, dt.Millisecond );

				StreamWriter writer = File.CreateText( path );
				writer.WriteLine( "Message:" );
				writer.WriteLine( ex.Message );

				writer.WriteLine( "Source:" );
				writer.WriteLine( ex.Source );

				writer.WriteLine( "StackTrace:" );
				writer.WriteLine( ex.StackTrace );
				writer.Close();
			}
			catch
			{

			}
		}

		private static void Application_ThreadException( object sender, ThreadExceptionEventArgs e )
		{
			if ( Application.ActiveApplication != null )
			{
				object output = Application.ActiveApplication.Output;
			}
		}

		private static void CurrentDomain_UnhandledException( object sender, UnhandledExceptionEventArgs e )
		{
			if ( Application.ActiveApplication != null &&
				Application.ActiveApplication.Output != null )
			{
				// ExceptionObject is cast to Exception, and only its stack trace is sent to
				// Output.
				Application.ActiveApplication.Output.Output( ( ( Exception )e.ExceptionObject ).StackTrace, InfoType.Exception );
			}
		}

		/// <summary>
		/// 显示启动背景画面
		/// </summary>
		static void ShowSplashForm()
		{
			if ( GlobalParameters.ShowSplash )
			{
				Application.ActiveApplication.SplashForm.Show();
			}
		}

		static void SplashScriptFromXml()
		{
			string xmlPath = PathWrap.GetFullPathName( "../Configuration/SuperMap.Desktop.Startup.xml" );
			XmlNode root = XmlWrap.GetRootNode( xmlPath );
			string showValue = string.Empty;

			foreach ( XmlNode node in root.ChildNodes )
			{
				// Names are compared without regard to case. Because of the break, only the first
				// splash element is read. Its enabled attribute turns the splash on only when it
				// equals true in any case; any other value turns it off.
				if ( node.Name.ToLower().Equals( "splash".ToLower() ) )
				{
					showValue = node.Attributes[ "enabled" ].Value;
					GlobalParameters.ShowSplash = showValue.ToLower().Equals( "true".ToLower() );
					foreach ( XmlNode chidNode in node.ChildNodes )
					{
						if ( chidNode.Name.ToLower().Equals( "script".ToLower() ) )
						{
							SuperMap.Desktop.Application.SplashScriptFromXml( chidNode );
						}
						else if ( chidNode.Name.ToLower().Equals( "splashItems".ToLower() ) )
						{
							SuperMap.Desktop.Application.SplashImageFromXml( chidNode );
						}
					}

					break;
				}
			}
		}
	}
}
