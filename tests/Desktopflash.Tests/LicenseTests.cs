/*
 * xUnit tests of the licence manager as Globals.Instance sets it up. They check that Register
 * refuses bad input, and how License handles a per-user licence file holding a wrong code.
 */
using System.IO;
using System.Windows.Forms;
using Brarorio.Misc;
using Desktopflash;
using Xunit;

public class LicenseTests
{
	const string WrongCode = "0123-4567-89ab-cdef-0123-4567-89ab-cdef";

	[Fact]
	public void RegisterRefusesAnEmptyNameAndACodeOfAnotherLength()
	{
		// Touching Globals.Instance runs its constructor once, which sets up the licence manager
		// before Register is called.
		Globals gl = Globals.Instance;
		Assert.False(LicenseManager.Instance.Register("  ", WrongCode));
		Assert.False(LicenseManager.Instance.Register("Someone", "0123-4567-89ab-cdef"));
		Assert.True(LicenseManager.Instance.IsEval);
	}

	[Fact]
	public void LicenseReadsThePerUserFileAndDeletesItWhenItsCodeIsWrong()
	{
		Globals gl = Globals.Instance;
		string file = Path.Combine(Path.GetDirectoryName(Application.UserAppDataPath), "Desktopmotion.license");
		SettingsFile license = new SettingsFile(file);
		// Written in the SettingsFile layout, one folder above the user's application-data folder.
		SettingsKey key = license.Settings["brarorio/Desktopmotion"].CreateSubKey("License");
		key.Set("LicensedTo", " Some One ");
		key.Set("RegCode", WrongCode);
		license.update();

		Assert.False(LicenseManager.Instance.License());
		// The name read back is trimmed and lower-cased, even though the code is refused.
		Assert.Equal("some one", LicenseManager.Instance.LicensedTo);
		Assert.False(File.Exists(file));
		Assert.True(LicenseManager.Instance.IsEval);
	}
}
