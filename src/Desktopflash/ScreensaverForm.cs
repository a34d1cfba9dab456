/*
 * Runs the screensaver either as a borderless, topmost form covering one screen or, when a parent
 * handle is passed, as a preview form embedded in a host window. Nearly all state is static and
 * shared by every form: each constructor reads the settings into it. The first form, built while
 * slot 0 of the shared Savers array is still null, also writes the generated movie page and mutes
 * the volume. On Load each form sizes itself and calls Hook. The hooks, the close button, the eval
 * link and external navigation all end the run through End, which closes every form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Diagnostics;
using Brarorio.Misc;

namespace Desktopflash
{
	/// <summary>
	/// Summary description for ScreensaverForm.
	/// </summary>
	public class ScreensaverForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Hook type codes for SetWindowsHookEx. Given the current thread's id, these hooks see
		/// only input aimed at this thread's windows.
		/// </summary>
		public const int WH_MOUSE = 7; 
		public const int WH_KEYBOARD = 2; 

		[DllImport("user32.dll")]
		static extern bool IsWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		static extern bool IsWindowVisible(IntPtr hWnd);

		[DllImport("user32.dll")]
		static extern bool GetClientRect(IntPtr hWnd, ref Rectangle rect);

		[DllImport("user32.dll")]
		static extern IntPtr SetParent(IntPtr hChildWnd, IntPtr hWndNewParent);

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern int SetWindowsHookEx(int idHook, HookProc lpfn, IntPtr hInstance, int threadId);
	 
		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern bool UnhookWindowsHookEx(int idHook);

		[DllImport("user32.dll", CharSet = CharSet.Auto, CallingConvention = CallingConvention.StdCall)]
		public static extern int CallNextHookEx(int idHook, int nCode, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// These are declared as sequential classes so that Marshal.PtrToStructure can copy the
		/// hook's lParam data into them, field by field in order.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)] 
		public class POINT
		{ 
			public int x;
			public int y; 
		} 

		[StructLayout(LayoutKind.Sequential)] 
		public class MouseHookStruct
		{
			public POINT pt;
			public int hwnd;
			public int wHitTestCode;
			public int dwExtraInfo; 
		} 
	 
		public delegate int HookProc(int nCode, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Settings filled by SetSettings. Because they are static, every form shares one copy, and
		/// each constructor reads them again.
		/// </summary>
		private static bool ExitMouseMove;
		private static bool ExitLeftButton;
		private static bool ExitMiddleButton;
		private static bool ExitRightButton;
		private static bool ExitKeyPress;

		private static bool CloseSymbol;

		private static bool HideMouse;

		private static bool MuteSound;

		private static bool Fullscreen;
		private static bool OriginalSize;
		private static bool UserSize;

		private static bool FlashLoop;
		private static bool FlashContextMenu;

		private static Color ScrBackColor;
		private static string FlashWidth;
		private static string FlashHeight;
		private static string FileLocation;

		private static string FlashQuality;

		private static bool ShowScrollbars;
		private static bool AllowNavigation;
		private static bool EnableContextMenu;
		private static bool ExternalBrowser;
		/// <summary>
		/// Counts DocumentCompleted events since SetUpSaver reset it. It is static, so every form's
		/// browser adds to the same count.
		/// </summary>
		private static int IENavigates;

		private static string TmpFile;

		/// <summary>
		/// Non-zero only in preview mode, where it holds the host window that the form embeds into.
		/// </summary>
		private static IntPtr ParentHwnd;

		private static bool PreviewWindow;

		private static int OldVolume = 0;

		private static bool ShowPreviewImage;

		private static string PreviewImageLocation;

		private static Bitmap PreviewBitmap;

		/// <summary>
		/// Forms shared with the caller. A null slot 0 marks the first form being built, and End
		/// closes every element.
		/// </summary>
		private static ScreensaverForm[] Savers;

		private int ScreenNumber;

		/// <summary>
		/// Native hook handles, where 0 means not installed. This lets Hook install each hook only
		/// once and lets UnHook skip any that are missing.
		/// </summary>
		private static int MouseHook = 0;
		private static int KeyboardHook = 0; 
		/// <summary>
		/// The delegates are kept in fields so that they stay referenced while native code holds
		/// the callbacks.
		/// </summary>
		HookProc MouseHookProcedure;
		HookProc KeyboardHookProcedure;

		/// <summary>
		/// Last cursor position reported by the hook. A LastX of 0 counts as no position yet, so
		/// the first event never registers as a move.
		/// </summary>
		private static int LastX = 0;
		private static int LastY = 0;
		/// <summary>
		/// TickCount counts timer ticks. NextMouseHide is the tick at which the cursor gets hidden
		/// again; int.MaxValue means no hide is pending.
		/// </summary>
		private static int TickCount = 0;
		private static int NextMouseHide = int.MaxValue;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.LinkLabel _evalLink;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.WebBrowser IE;
		private System.Windows.Forms.Button CloseButton;

		public ScreensaverForm(int scrn, SettingsFile sFile, IntPtr parentHwnd, ScreensaverForm[] savers)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			ScreenNumber = scrn;
			TickCount = 0;
			NextMouseHide = int.MaxValue;

			ParentHwnd = parentHwnd;

			// Any non-zero parent handle puts this form and every other form into preview mode,
			// since the flag is static.
			PreviewWindow = ParentHwnd != IntPtr.Zero;
			
			// The evaluation banner appears only in full-screen mode, and only when fewer than 26
			// days remain.
			if (!PreviewWindow && LicenseManager.Instance.IsEval && LicenseManager.Instance.RemainingDays < 26)
				_evalLink.Visible = true;
			else
				_evalLink.Visible = false;
			

			Savers = savers;

			SetUpSaver( sFile );
		}

		/// <summary>
		/// Order matters here: settings are read first, then the location is defaulted, swapped for
		/// the preview clip in preview mode, and given a scheme, all before the .swf test chooses
		/// how to load it.
		/// </summary>
		private void SetUpSaver(SettingsFile sFile)
		{
			IENavigates = 0;
			SetSettings( sFile );

			timer1.Enabled = true;

			this.BackColor = ScrBackColor;

			CloseButton.Visible = CloseSymbol && !PreviewWindow;

			IE.BackColor = ScrBackColor;

			if (FileLocation == "")
				FileLocation = @"http://www.vendor.example/desktopmotion/clips/screensaver.php";

			if (PreviewWindow && FileLocation == @"http://www.vendor.example/desktopmotion/clips/screensaver.php")
				FileLocation = @"http://www.vendor.example/desktopmotion/clips/screensaver-preview.php";
			
			if (!FileLocation.StartsWith(@"http://", true, null) && !FileLocation.StartsWith(@"https://", true, null) && ! FileLocation.StartsWith(@"file://", true, null))
				FileLocation = @"file://" + FileLocation;

			// A movie is wrapped in generated HTML written to a temp file, which End deletes. The
			// first form is built while the shared array is still empty; it writes the file and
			// every screen's form shows it.
			if (FileLocation.EndsWith(@".swf", true, null))
			{
				if (Savers[0] == null)
				{
					string fileText = prepareFlash();

					TmpFile = Path.GetTempFileName();

					TextWriter tsw = new StreamWriter(TmpFile);
					tsw.WriteLine(fileText);
					tsw.Close();
				}

				// The wrapper page gets no browser context menu, scrollbars or shortcuts. The
				// movie's own menu is controlled by the menu parameter inside the page.
				IE.IsWebBrowserContextMenuEnabled = false;
				IE.ScrollBarsEnabled = false;
				IE.WebBrowserShortcutsEnabled = false;
				IE.Navigate(TmpFile);
				// In preview with an image chosen, the browser stays hidden and OnPaint draws the
				// image instead.
				IE.Visible = !PreviewWindow || !ShowPreviewImage;
			}
			else
			{
				// For web pages, each browser option follows its setting, but preview mode turns
				// all three off.
				IE.ScrollBarsEnabled = ShowScrollbars && !PreviewWindow;
				IE.IsWebBrowserContextMenuEnabled = EnableContextMenu && !PreviewWindow;
				IE.WebBrowserShortcutsEnabled = AllowNavigation && !PreviewWindow;
				IE.Navigate(FileLocation);
				IE.Visible = !PreviewWindow || !ShowPreviewImage;
			}

			// The current volume is kept so End can restore it. Only the first form reads it, before
			// it is muted.
			if (MuteSound && !PreviewWindow && Savers[0] == null)
			{
				OldVolume = AudioMixerHelper.GetVolume();
				AudioMixerHelper.SetVolume(0);
			}
			
			if (PreviewWindow && ShowPreviewImage)
			{
				// A missing or unreadable preview image falls back to a 1x1 bitmap, so OnPaint
				// always has a bitmap to draw.
				try
				{
					PreviewBitmap = new Bitmap(PreviewImageLocation);
				}
				catch
				{
					PreviewBitmap = new Bitmap(1, 1);
				}
			}

		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// The preview image is stretched over the whole client area, whatever its own size.
			if (PreviewWindow && ShowPreviewImage)
			{
				Graphics g = e.Graphics;
				g.DrawImage(PreviewBitmap, this.ClientRectangle);
			}
		}

		private void SetSettings(SettingsFile sFile)
		{
			// All settings sit under a key built from Application.CompanyName and ProductName.
			// Each group is a sub-key, and every Get passes a fallback value alongside the name.
			SettingsKey key0 = sFile.Settings[Application.CompanyName + @"/" + Application.ProductName];

			SettingsKey key = key0.CreateSubKey("File");
			FileLocation = key.Get("FileLocation", @"http://www.vendor.example/desktopmotion/clips/screensaver.php");

			key = key0.CreateSubKey("Screensaver");
			ExitMouseMove = key.Get("ExitMouseMove", false);
			ExitLeftButton = key.Get("ExitLeftButton", false);
			ExitMiddleButton = key.Get("ExitMiddleButton", true);
			ExitRightButton = key.Get("ExitRightButton", true);
			ExitKeyPress = key.Get("ExitKeyPress", false);
			HideMouse = key.Get("HideMouse", true);
			CloseSymbol = key.Get("CloseSymbol", false);
			ScrBackColor = key.Get("ScreenBackColor", Color.Black);
			MuteSound = key.Get("MuteSound", false);

			key = key0.CreateSubKey("Flash");
			// Exactly one of the three sizing flags ends up true. Any Display value other than
			// Fullscreen or OriginalSize, including an unknown one, selects the user size taken
			// from Width and Height.
			string flashDisplay = key.Get("Display", @"Fullscreen");
			Fullscreen = false;
			OriginalSize = false;
			UserSize = false;
			if (flashDisplay == "Fullscreen")
				Fullscreen = true;
			else if (flashDisplay == "OriginalSize")
				OriginalSize = true;
			else
				UserSize = true;
			FlashWidth = key.Get("Width", "");
			FlashHeight = key.Get("Height", "");
			FlashLoop = key.Get("Loop", true);
			FlashQuality = key.Get("Quality", "High");
			FlashContextMenu = key.Get("ContextMenu", false);

			key = key0.CreateSubKey("Webpage");
			ShowScrollbars = key.Get("ShowScrollbars", false);
			AllowNavigation = key.Get("AllowNavigation", true);
			EnableContextMenu = key.Get("EnableContextMenu", false);
			ExternalBrowser = key.Get("ExternalBrowser", true);

			key = key0.CreateSubKey("Preview");
			// Any PreviewType other than Movie shows the static image at PreviewImage instead of
			// the live content.
			ShowPreviewImage = key.Get("PreviewType", @"Movie") != @"Movie";
			PreviewImageLocation = key.Get("PreviewImage", "");
		}

		private string prepareFlash()
		{
			// Composite format string: {0} is the background hex, {1} the size attributes, {2} the
			// movie location, {3} the quality, {4} the menu flag and {5} the loop flag. The
			// doubled quotes are verbatim-string escapes.
			string text = @"<html><head></head><body topmargin=""0"" leftmargin=""0"" rightmargin=""0"" bottommargin=""0"" marginwidth=""0"" marginheight=""0"" bgcolor=""#{0}""><div align=""center""><table border=""0"" width=""100%"" cellspacing=""0"" cellpadding=""0"" height=""100%""><tr><td align=""center"" width=""100%"" height=""100%""><p align=""center""><object classid=""clsid:d27cdb6e-ae6d-11cf-96b8-444553540000"" codebase=""http://download.macromedia.com/pub/shockwave/cabs/flash/swflash.cab#version=6,0,0,0"" {1} id=""{2}"" align=""middle""><param name=""allowScriptAccess"" value=""sameDomain""><param name=""movie"" value=""{2}""><param name=""quality"" value=""{3}""><param name=""bgcolor"" value=""#{0}""><param name=""menu"" value=""{4}""><param name=""loop"" value=""{5}""><embed src=""{2}"" quality=""{3}"" bgcolor=""#{0}"" {1} name=""{2}"" align=""middle"" allowScriptAccess=""sameDomain"" type=""application/x-shockwave-flash"" pluginspage=""http://www.macromedia.com/go/getflashplayer""></object></td></tr></table></div></body></html>";
			string flashSize;
			// Full screen fills the cell at 100%. Original size emits no attributes, so the movie
			// keeps its own size. User size inserts the stored Width and Height text exactly as
			// stored.
			if (Fullscreen)
				flashSize = @"width=""100%"" height=""100%""";
			else if (OriginalSize)
				flashSize = "";
			else
				flashSize = string.Format(@"width=""{0}"" height=""{1}""", FlashWidth, FlashHeight);

			// Masks off alpha and writes six lowercase hex digits. For example, Color.Black is
			// ARGB 0xFF000000, which masks to 0 and is written as 000000; the template adds the #.
			string hex = (ScrBackColor.ToArgb() & 0xFFFFFF).ToString("x6");

			// bool.ToString yields True or False for the menu and loop parameters. In preview the
			// menu flag is always False.
			text = string.Format(text, hex, flashSize, FileLocation, FlashQuality, (FlashContextMenu && !PreviewWindow).ToString(), FlashLoop.ToString());

			return text;
		}

		/// <summary>
		/// Does nothing in preview. Otherwise it installs each hook only while its handle is 0, and
		/// reports a failed install in a message box.
		/// </summary>
		public void Hook()
		{
			if (!PreviewWindow)
			{
				if (MouseHook == 0)
				{
					MouseHookProcedure = new HookProc(MouseHookProc);
					// AppDomain.GetCurrentThreadId gives the native id of the thread running Load,
					// so the hook covers that UI thread only.
					MouseHook = SetWindowsHookEx(WH_MOUSE, MouseHookProcedure, IntPtr.Zero, AppDomain.GetCurrentThreadId()); 

					if(MouseHook == 0)
					{
						MessageBox.Show("SetWindowsHookEx (Mouse) Failed");
					}
				}

				if (KeyboardHook == 0)
				{
					KeyboardHookProcedure = new HookProc(KeyboardHookProc);
					KeyboardHook = SetWindowsHookEx(WH_KEYBOARD, KeyboardHookProcedure, IntPtr.Zero, AppDomain.GetCurrentThreadId()); 

					if(KeyboardHook == 0)
					{
						MessageBox.Show("SetWindowsHookEx (Keyboard) Failed");
					}
				}					
			}
		} 
	 
		/// <summary>
		/// Static so that End can call it. Each handle is reset to 0 even when unhooking fails.
		/// </summary>
		public static void UnHook()
		{
			if (MouseHook != 0)
			{
				bool ret = UnhookWindowsHookEx(MouseHook);
				if (ret == false)
				{
					MessageBox.Show("UnhookWindowsHookEx (Mouse) Failed");
				}
				MouseHook = 0;
			}

			if (KeyboardHook != 0)
			{
				bool ret = UnhookWindowsHookEx(KeyboardHook);
				if (ret == false)
				{
					MessageBox.Show("UnhookWindowsHookEx (Keyboard) Failed");
				}
				KeyboardHook = 0;
			}
		}

		public static int MouseHookProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			MouseHookStruct mouseHookInfo = (MouseHookStruct)Marshal.PtrToStructure(lParam, typeof(MouseHookStruct));

			// Negative codes must be passed straight on without processing, as the hook contract
			// requires.
			if (nCode < 0)
			{
				return CallNextHookEx(MouseHook, nCode, wParam, lParam);
			}
			else
			{
				// Input is acted on only while a form of this application is active.
				Form myForm = Form.ActiveForm;

				if(myForm != null)
				{
					// Example: with LastX=100, LastY=50 and a new point of (101,50), this counts
					// as a move.
					bool mouseMove = (LastX != 0) && ((LastX != mouseHookInfo.pt.x) || (LastY != mouseHookInfo.pt.y));

					if (HideMouse)
					{
						if (mouseMove)
						{
							// Show is called only when no hide was pending, so repeated moves do
							// not stack show calls. Hiding is then scheduled 30 ticks later, about
							// three seconds at the timer's default 100 ms interval.
							if (NextMouseHide == int.MaxValue)
								Cursor.Show();
							NextMouseHide = TickCount + 30;
						}
					}

					// 0x0201, 0x0207 and 0x0204 are the left, middle and right button-down
					// messages. Because && binds tighter than ||, the move test pairs only with
					// ExitMouseMove.
					if (ExitMouseMove && mouseMove
						|| (ExitLeftButton && wParam.ToInt32() == 0x0201)
						|| (ExitMiddleButton && wParam.ToInt32() == 0x0207)
						|| (ExitRightButton && wParam.ToInt32() == 0x0204))
					{
						End();
					}
				}

				// The position is recorded even when no form is active, so the next move test
				// compares against it.
				LastX = mouseHookInfo.pt.x;
				LastY = mouseHookInfo.pt.y;

				return CallNextHookEx(MouseHook, nCode, wParam, lParam);
			}
		}

		public static int KeyboardHookProc(int nCode, IntPtr wParam, IntPtr lParam)
		{
			if (nCode < 0)
			{
				return CallNextHookEx(KeyboardHook, nCode, wParam, lParam);
			}
			else
			{
				Form myForm = Form.ActiveForm;

				if(myForm != null)
				{
					// Any key ends the run when ExitKeyPress is set; otherwise only wParam 0x1B,
					// the Escape virtual-key code, does.
					if (ExitKeyPress || wParam.ToInt32() == 0x1B)
					{
						End();
					}
				}

				return CallNextHookEx(KeyboardHook, nCode, wParam, lParam);
			}
		}


		private void ScreenSaverForm_Load(object sender, System.EventArgs e)
		{
			// In preview, the form sizes to the host's client area and reparents into it, but only
			// when GetClientRect succeeds.
			if (PreviewWindow)
			{
				if(ParentHwnd != IntPtr.Zero)
				{
					Rectangle ParentRect = new Rectangle();
					if (GetClientRect(ParentHwnd, ref ParentRect))
					{
						SetBounds(0, 0, ParentRect.Width, ParentRect.Height);

						SetParent(this.Handle, ParentHwnd);
					}
				}
			}
			else
			{
				this.Bounds = Screen.AllScreens[ScreenNumber].Bounds;
				TopMost = true;

				// Hidden once for all screens, as the mouse hook and End show it once.
				if (HideMouse && this == Savers[0])
					Cursor.Hide();
			}

			// Runs on every form's Load, but the handle checks inside Hook install each hook only
			// once.
			Hook();
		}

		/// <summary>
		/// Static so that the hooks, buttons and navigation handlers can all call it. It restores
		/// the volume and, when a form is active, removes the hooks, shows the cursor, deletes the
		/// temp page and closes that form. It then closes each form in Savers.
		/// </summary>
		private static void End()
		{
			if (MuteSound && !PreviewWindow)
			{
				AudioMixerHelper.SetVolume(OldVolume);
			}
			Form myForm = Form.ActiveForm;

			if(myForm != null)
			{
				UnHook();

				Cursor.Show();

				// TmpFile is only set on the .swf path, so for web content it stays unset and
				// nothing is deleted.
				if (TmpFile != null && TmpFile != "")
					File.Delete(TmpFile);

				myForm.Close();
			}
			foreach (ScreensaverForm saver in Savers)
				saver.Close();
		}

		private void CloseButton_Click(object sender, System.EventArgs e)
		{
			End();
		}

		private void IECompleted(object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			// The first completed document is the initial load. From the second one on, the
			// browser's AllowNavigation follows the setting.
			if (IENavigates > 0)
				IE.AllowNavigation = AllowNavigation;
			IENavigates++;

		}

		private void IENavigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			// After the first two completions, navigation to an absolute http or https address
			// opens in the default browser and ends the saver. The exception is a target frame
			// whose name starts with PROMODESKTOPMOTION.
			if (IENavigates > 1
			    && AllowNavigation
			    && ExternalBrowser
			    && !e.TargetFrameName.StartsWith("PROMODESKTOPMOTION")
			    && IsWebUrl(e.Url))
			{
				Process.Start(e.Url.ToString());
				End();
			}
		}

		private static bool IsWebUrl(Uri url)
		{
			// Null, relative and non-web addresses such as file ones all return false.
			return url != null
				&& url.IsAbsoluteUri
				&& (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps);
		}

		protected override void WndProc(ref Message m)
		{
			// In preview, the application exits once the embedded window's final destroy message
			// arrives.
			if (PreviewWindow && m.Msg == 130)//WM_NCDESTROY
			{
				Application.Exit();
			}

			base.WndProc (ref m);
		}

		private void Tick(object sender, System.EventArgs e)
		{
			if (PreviewWindow)
			{
				// Preview ends when the host window no longer exists or becomes hidden.
				if(!IsWindow(ParentHwnd) || !IsWindowVisible(ParentHwnd))
				{
					Application.Exit();
				}
			}

			// Example: a move at tick 10 sets NextMouseHide to 40, so the cursor is hidden on tick
			// 40 and no further hide is pending.
			if (TickCount >= NextMouseHide)
			{
				NextMouseHide = int.MaxValue;
				Cursor.Hide();
			}
			TickCount++;
		}

		private void _evalLinkLinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// End runs first, so the hooks and volume are restored before the order page opens.
			End();
			Process.Start("http://www.vendor.example/desktopmotion/secure-order.php");
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.IE = new System.Windows.Forms.WebBrowser();
			this.CloseButton = new System.Windows.Forms.Button();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this._evalLink = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// IE
			// 
			this.IE.AllowWebBrowserDrop = false;
			this.IE.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.IE.Location = new System.Drawing.Point(0, 0);
			this.IE.MinimumSize = new System.Drawing.Size(20, 20);
			this.IE.Name = "IE";
			this.IE.ScriptErrorsSuppressed = true;
			this.IE.ScrollBarsEnabled = false;
			this.IE.Size = new System.Drawing.Size(292, 273);
			this.IE.TabIndex = 1;
			this.IE.TabStop = false;
			this.IE.Url = new System.Uri("", System.UriKind.Relative);
			this.IE.Visible = false;
			this.IE.WebBrowserShortcutsEnabled = false;
			this.IE.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.IENavigating);
			this.IE.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.IECompleted);
			// 
			// CloseButton
			// 
			this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.CloseButton.BackColor = System.Drawing.Color.DarkGreen;
			this.CloseButton.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.CloseButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CloseButton.ForeColor = System.Drawing.Color.Orange;
			this.CloseButton.Location = new System.Drawing.Point(269, 0);
			this.CloseButton.Name = "CloseButton";
			this.CloseButton.Size = new System.Drawing.Size(23, 23);
			this.CloseButton.TabIndex = 2;
			this.CloseButton.Text = "X";
			this.CloseButton.UseVisualStyleBackColor = false;
			this.CloseButton.Visible = false;
			this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.Tick);
			// 
			// _evalLink
			// 
			this._evalLink.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this._evalLink.BackColor = System.Drawing.Color.Yellow;
			this._evalLink.Cursor = System.Windows.Forms.Cursors.Hand;
			this._evalLink.Font = new System.Drawing.Font("Tahoma", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._evalLink.LinkColor = System.Drawing.Color.Navy;
			this._evalLink.Location = new System.Drawing.Point(0, 176);
			this._evalLink.Name = "_evalLink";
			this._evalLink.Size = new System.Drawing.Size(292, 50);
			this._evalLink.TabIndex = 3;
			this._evalLink.TabStop = true;
			this._evalLink.Text = "E v a l u a t i o n   V e r s i o n !    -    Please   R e g i s t e r !";
			this._evalLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._evalLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this._evalLinkLinkClicked);
			// 
			// ScreensaverForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(292, 273);
			this.Controls.Add(this._evalLink);
			this.Controls.Add(this.CloseButton);
			this.Controls.Add(this.IE);
			this.Cursor = System.Windows.Forms.Cursors.No;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "ScreensaverForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.ScreenSaverForm_Load);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
