using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brarorio.Misc;
using Desktopflash;
using Xunit;

/// <summary>
/// Runs the program from its start: the settings dialog in this process, the saver and the
/// preview as `mono Desktopflash.exe` under the X display and window manager of the run.
/// </summary>
public class ProgramTests : IDisposable
{
	const string Product = "Desktopmotion";
	readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
	readonly string _cwd = Environment.CurrentDirectory;

	public ProgramTests()
	{
		// The program keeps its settings in ..\Screensaver.<product>, beside the folder it runs in.
		Directory.CreateDirectory(Path.Combine(_dir, "run"));
		Environment.CurrentDirectory = Path.Combine(_dir, "run");
	}

	public void Dispose()
	{
		Environment.CurrentDirectory = _cwd;
		Directory.Delete(_dir, true);
	}

	SettingsFile Settings()
	{
		SettingsFile file = new SettingsFile(Path.Combine(_dir, "Screensaver." + Product));
		file.update();
		return file;
	}

	SettingsKey Key(SettingsFile file, string name)
	{
		return file.Settings["brarorio/" + Product].CreateSubKey(name);
	}

	static T Find<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	static T Open<T>() where T : Form
	{
		return Application.OpenForms.OfType<T>().Single();
	}

	/// <summary>
	/// Calls start, which runs a message loop, and meanwhile one step each half second. Each step
	/// has a timer of its own, so a step may open a modal dialog and the next one still runs.
	/// </summary>
	static void Run(Action start, params Action[] steps)
	{
		int ran = 0;
		Exception failure = null;
		ThreadExceptionEventHandler failed = (s, e) => { failure = e.Exception; Application.ExitThread(); };
		Action<int> schedule = null;
		schedule = k =>
		{
			if (k == steps.Length)
				return;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
			timer.Tick += (s, e) => { timer.Dispose(); schedule(k + 1); steps[k](); ran++; };
			timer.Start();
		};
		Application.ThreadException += failed;
		schedule(0);
		start();
		Application.ThreadException -= failed;
		if (failure != null)
			throw failure;
		Assert.Equal(steps.Length, ran);
	}

	static void Main(params string[] args)
	{
		typeof(Program).Assembly.EntryPoint.Invoke(null, new object[] { args });
	}

	Process Start(params string[] args)
	{
		return Process.Start(new ProcessStartInfo("mono",
			Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Desktopflash.exe") + " " + string.Join(" ", args))
			{ UseShellExecute = false });
	}

	/// <summary>
	/// Runs an X tool of the test run. The saver's input watcher samples the keyboard and
	/// buttons, so keys and buttons are held down for a moment, as a person does.
	/// </summary>
	static string Tool(string name, string args)
	{
		ProcessStartInfo info = new ProcessStartInfo(name, args) { UseShellExecute = false, RedirectStandardOutput = true };
		using (Process process = Process.Start(info))
		{
			string output = process.StandardOutput.ReadToEnd();
			process.WaitForExit();
			return output;
		}
	}

	static void WaitFor(Func<bool> condition)
	{
		for (int i = 0; i < 100 && !condition(); i++)
			Thread.Sleep(100);
		Assert.True(condition());
	}

	/// <summary>
	/// Whether the window is a saver's: it starts at the screen's corner and spans most of its
	/// width.
	/// </summary>
	static bool IsSaver(string window)
	{
		string[] geometry = Tool("xdotool", "getwindowgeometry --shell " + window).Split('\n');
		return geometry.Contains("X=0") && geometry.Contains("Y=0") && geometry.Any(line => line.StartsWith("WIDTH=")
			&& int.Parse(line.Substring(6)) > Screen.PrimaryScreen.Bounds.Width / 2);
	}

	/// <summary>
	/// Waits until the active window is the saver. Its hooks are set before it is shown.
	/// </summary>
	static void WaitForSaver(Process saver)
	{
		WaitFor(() => IsSaver(Tool("xdotool", "getactivewindow").Trim()));
		Assert.False(saver.HasExited);
	}

	/// <summary>
	/// The windows that the window manager shows and that cover a screen.
	/// </summary>
	static int SaverWindows()
	{
		string list = Tool("xprop", "-root _NET_CLIENT_LIST");
		return list.Substring(list.IndexOf('#') + 1).Split(',').Count(window => IsSaver(window.Trim()));
	}

	/// <summary>
	/// The page the running saver wrapped its movie in: a temp file that was not there before.
	/// </summary>
	static string MoviePage(string[] before)
	{
		string page = null;
		WaitFor(() => (page = Directory.GetFiles(Path.GetTempPath(), "*.tmp").Except(before)
			.SingleOrDefault(f => File.ReadAllText(f).Contains("<object"))) != null);
		return page;
	}

	[Fact]
	public void SettingsDialogShowsTheDefaultsAndOkWritesThemForTheSaver()
	{
		bool middleButton = false;
		string quality = null;
		Run(() => Main("/c"), () =>
		{
			SettingsForm form = Open<SettingsForm>();
			middleButton = Find<CheckBox>(form, "_exitMiddleButton").Checked;
			quality = Find<ComboBox>(form, "_flashQuality").Text;
			Find<TextBox>(form, "_fileLocation").Text = "movie.swf";
			Find<CheckBox>(form, "_muteSound").Checked = true;
			Find<RadioButton>(form, "_userSize").Checked = true;
			Find<TextBox>(form, "_flashWidth").Text = "320";
			Find<Button>(form, "_ok").PerformClick();
		});
		Assert.True(middleButton);
		Assert.Equal("High", quality);

		SettingsFile file = Settings();
		Assert.Equal("movie.swf", Key(file, "File").Get("FileLocation", ""));
		Assert.True(Key(file, "Screensaver").Get("MuteSound", false));
		Assert.True(Key(file, "Screensaver").Get("ExitMiddleButton", false));
		Assert.Equal("UserSize", Key(file, "Flash").Get("Display", ""));
		Assert.Equal("320", Key(file, "Flash").Get("Width", ""));
		Assert.Equal("Movie", Key(file, "Preview").Get("PreviewType", ""));
	}

	[Fact]
	public void AWrongRegistrationCodeIsRefusedAndAboutStillShowsTheEvaluation()
	{
		Globals gl = Globals.Instance;
		EnterRegCodeForm registration = null;
		bool stayedOpen = false;
		string license = null;
		using (AboutForm about = new AboutForm())
			Run(() => about.ShowDialog(),
				() => Find<Button>(about, "_regCode").PerformClick(),
				() =>
				{
					registration = Open<EnterRegCodeForm>();
					Find<TextBox>(registration, "_licensedTo").Text = "Someone";
					Find<TextBox>(registration, "_regCode").Text = "0123-4567-89ab-cdef-0123-4567-89ab-cdef";
					Find<Button>(registration, "_ok").PerformClick();
				},
				() => Tool("xdotool", "key Return"),
				() =>
				{
					stayedOpen = registration.Visible;
					registration.Close();
				},
				() =>
				{
					license = Find<Label>(about, "_license").Text;
					about.Close();
				});
		Assert.True(stayedOpen);
		Assert.True(LicenseManager.Instance.IsEval);
		Assert.StartsWith("Evaluation Version.", license);
	}

	[Fact]
	public void SaverWrapsTheMovieMutesIgnoresOtherInputAndEndsOnEscape()
	{
		string movie = Path.Combine(_dir, "movie.swf");
		SettingsFile file = Settings();
		Key(file, "File").Set("FileLocation", movie);
		Key(file, "Screensaver").Set("MuteSound", true);
		file.update();
		AudioMixerHelper.SetVolume(0x40004000);
		string[] before = Directory.GetFiles(Path.GetTempPath(), "*.tmp");

		using (Process saver = Start("/s"))
		{
			WaitFor(() => AudioMixerHelper.GetVolume() == 0);
			string page = MoviePage(before);
			Assert.Contains(@"<param name=""movie"" value=""file://" + movie + @""">", File.ReadAllText(page));
			Assert.Contains(@"width=""100%"" height=""100%""", File.ReadAllText(page));

			using (Process second = Start("/s"))
				Assert.True(second.WaitForExit(20000));
			WaitForSaver(saver);
			// One saver per screen, all sharing the one page and the volume kept before muting.
			WaitFor(() => SaverWindows() == Screen.AllScreens.Length);
			Assert.Single(Directory.GetFiles(Path.GetTempPath(), "*.tmp").Except(before));
			Tool("xdotool", "keydown a sleep 0.1 keyup a mousedown 1 sleep 0.1 mouseup 1");
			Thread.Sleep(1000);
			Assert.False(saver.HasExited);

			Tool("xdotool", "keydown Escape sleep 0.1 keyup Escape");
			Assert.True(saver.WaitForExit(10000));
			Assert.False(File.Exists(page));
		}
		Assert.Equal(0x40004000, AudioMixerHelper.GetVolume());
	}

	[Fact]
	public void SaverShowsAMovieAtASecureWebAddressAsItIs()
	{
		SettingsFile file = Settings();
		Key(file, "File").Set("FileLocation", "https://www.example.com/movie.swf");
		file.update();
		string[] before = Directory.GetFiles(Path.GetTempPath(), "*.tmp");

		using (Process saver = Start("/s"))
		{
			WaitForSaver(saver);
			Assert.Contains(@"<param name=""movie"" value=""https://www.example.com/movie.swf"">", File.ReadAllText(MoviePage(before)));
			Tool("xdotool", "keydown Escape sleep 0.1 keyup Escape");
			Assert.True(saver.WaitForExit(10000));
		}
	}

	[Fact]
	public void SaverEndsOnAMouseButtonSetInTheSettings()
	{
		Settings();
		using (Process saver = Start("/s"))
		{
			WaitForSaver(saver);
			Tool("xdotool", "mousedown 3 sleep 0.1 mouseup 3");
			Assert.True(saver.WaitForExit(10000));
		}
	}

	[Fact]
	public void PreviewDrawsInsideTheHostWindowAndEndsWhenItIsHidden()
	{
		Settings();
		using (Form host = new Form())
		{
			host.Show();
			Application.DoEvents();
			string id = host.Handle.ToString();
			using (Process preview = Start("/p", id))
			{
				WaitFor(() => Tool("xwininfo", "-children -id " + id).Contains("1 child"));
				host.Hide();
				Application.DoEvents();
				Assert.True(preview.WaitForExit(10000));
			}
		}
	}
}
