using System;
using Brarorio.Misc;

namespace Desktopflash
{
	/// <summary>
	/// Taken by Program.Main before anything else: sets the licence manager going once, with the
	/// product's magic and evaluation period, and reads the licence files.
	/// </summary>
	public sealed class Globals
	{
		private Globals()
		{
			LicenseManager.Instance.Magic = "Desktopflash.Screensaver";
			LicenseManager.Instance.EvalDays = 30;
			LicenseManager.Instance.License();
		}

		public static Globals Instance{ get{ return instance;} }
		static Globals instance = new Globals();
	}
}
