using System;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Brarorio.Misc;


namespace Desktopflash
{
	static class Program
	{
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern ushort GlobalAddAtom(string lpString);
		
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern ushort GlobalFindAtom(string lpString);
		
		[DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
		static extern ushort GlobalDeleteAtom(ushort atom);

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			string appname = Application.ProductName + Application.ProductVersion;

			// A global atom named after product and version marks a running copy, so a different
			// version does not count as one.
			ushort instanceAtom = GlobalFindAtom(appname);
			// if there is already an instance of the screensaver
			// don't start another instance
			if(instanceAtom > 0)
			{
				GlobalDeleteAtom(instanceAtom);
				return;
			}
			try
			{
				instanceAtom = GlobalAddAtom(appname);
			
				Globals gl = Globals.Instance;
				
				if(args.Length > 0)
				{
					// Show configuration
					if(args[0].ToLower().Trim().Substring(0,2) == "/c")
					{
						Application.EnableVisualStyles();
						Application.Run(new SettingsForm());
					}			
					else
					{
						SettingsFile customSettings;
						SettingsKey oKey1;
						SettingsKey oKey2;
					
						// Show screensaver
						if(args[0].ToLower() == "/s")
						{
							customSettings = new SettingsFile(
								@"..\" + "Screensaver." + Application.ProductName);
							
							customSettings.update();
							
							oKey1 = customSettings.Settings
								[Application.CompanyName + @"/" + Application.ProductName];

							// must create it first to have the Screensaver subkey after it
							oKey2 = oKey1.CreateSubKey("File");

							oKey2 = oKey1.CreateSubKey("Screensaver");
							bool mainScreenOnly = oKey2.Get("MainScreenOnly" ,false);
							// ScreenNo is stored one-based; the form takes a zero-based screen
							// index.
							int screenNo = oKey2.Get("ScreenNo" ,1);
							if(mainScreenOnly)
							{
								ScreensaverForm[] f = new ScreensaverForm[1];
								f[0] = new ScreensaverForm(screenNo-1,
									customSettings, new IntPtr(), f);
								Application.Run(f[0]);
							}
							else
							{
								// One slot per screen; the loop shifts each index by the lower
								// bound to fill the array from zero.
								ScreensaverForm[] f = 
									new ScreensaverForm[Screen.AllScreens.GetUpperBound(0) - 
									Screen.AllScreens.GetLowerBound(0) + 1];

								int low = Screen.AllScreens.GetLowerBound(0);
								int upper = Screen.AllScreens.GetUpperBound(0);

								for(int i=low; i <= upper; ++i)
									f[i-low] = new ScreensaverForm(i, 
										customSettings, new IntPtr(), f);

								// Every form is created first and shares the array f, then each is
								// shown. Application.Run returns when the first one closes; End
								// closes them all.
								foreach(ScreensaverForm sf in f)
									sf.Show();
								Application.Run(f[0]);
							}
						}
						// Show Screensaver in sample window
						else if(args[0].ToLower() == "/p")
						{
							customSettings = new SettingsFile(
								@"..\" + "Screensaver." + Application.ProductName);
							
							customSettings.update();
						
							// Windows passes the preview window handle as the second argument in
							// decimal. If it is missing, the exception is caught below and nothing
							// is shown.
							IntPtr hwnd = new IntPtr(uint.Parse(args[1]));
						
							ScreensaverForm[] f = new ScreensaverForm[1];
							f[0] = new ScreensaverForm(0, customSettings, hwnd, f);
							Application.Run(f[0]);
						}
					}
				}
				else
				{
					Application.EnableVisualStyles();
					Application.Run(new SettingsForm());
				}
			}
			catch
			{
			}

			// The atom is released on every path that reached GlobalAddAtom, including after an
			// exception.
			GlobalDeleteAtom(instanceAtom);
		}
	}
}
