/*
 * Checks that SettingsFile writes its keys to an XML file on update and reads them back as typed
 * values. Each check reads through a fresh SettingsFile that calls update before its first Get.
 * Each test owns one temp file, which Dispose deletes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Xml;
using Brarorio.Misc;
using Xunit;

public class SettingsFileTests : IDisposable
{
	readonly string _file = Path.GetTempFileName();

	public void Dispose()
	{
		File.Delete(_file);
	}

	[Fact]
	public void UpdateWritesSubkeysInCreationOrderAndReadsEveryTypeBack()
	{
		// Deleted so that update starts with no file and writes only the keys set here.
		File.Delete(_file);
		SettingsFile settings = new SettingsFile(_file);
		SettingsKey product = settings.Settings["company/product"];
		product.CreateSubKey("File").Set("FileLocation", "movie.swf");
		SettingsKey saver = product.CreateSubKey("Screensaver");
		saver.Set("MuteSound", true);
		saver.Set("ScreenNo", 2);
		saver.Set("ScreenBackColor", Color.Red);
		settings.update();

		XmlDocument doc = new XmlDocument();
		doc.Load(_file);
		// Lists the subkeys of product in document order, which the test expects to match creation
		// order: File, then Screensaver.
		XmlNodeList keys = doc.SelectNodes("//key[@name='product']/key/@name");
		Assert.Equal("File", keys[0].Value);
		Assert.Equal("Screensaver", keys[1].Value);

		settings = new SettingsFile(_file);
		settings.update();
		product = settings.Settings["company/product"];
		saver = product.CreateSubKey("Screensaver");
		Assert.Equal("movie.swf", product.CreateSubKey("File").Get("FileLocation", ""));
		Assert.True(saver.Get("MuteSound", false));
		Assert.Equal(2, saver.Get("ScreenNo", 1));
		// Compared by ARGB because a color read back need not equal the named Color.Red.
		Assert.Equal(Color.Red.ToArgb(), saver.Get("ScreenBackColor", Color.Black).ToArgb());
	}

	[Fact]
	public void UpdateKeepsValuesSetInMemoryAndGetFallsBackToTheDefault()
	{
		File.WriteAllText(_file, "<key name='Settings'><key name='k'>" +
			"<value name='Width'>100</value><value name='Loop'>maybe</value><value name='Quality'>Low</value>" +
			"</key></key>");
		SettingsFile settings = new SettingsFile(_file);
		// Set before update, so the test expects 320 to replace the file's 100.
		settings.Settings["k"].Set("Width", 320);
		settings.update();

		settings = new SettingsFile(_file);
		settings.update();
		SettingsKey key = settings.Settings["k"];
		Assert.Equal(320, key.Get("Width", 0));
		Assert.Equal("Low", key.Get("Quality", "High"));
		// "maybe" is not a bool, so Get returns the default true. Likewise, Get returns Black when
		// Loop is read as a Color.
		Assert.True(key.Get("Loop", true));
		Assert.Equal(7, key.Get("Missing", 7));
		Assert.Equal(Color.Black, key.Get("Loop", Color.Black));
	}
}
