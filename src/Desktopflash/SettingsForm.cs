/*
 * Loads the screensaver settings from a file into the dialog's controls, and writes them back when
 * OK is clicked. One Exchange method walks every setting in a fixed order, either filling a
 * control from the stored value or its default, or storing the control's state. The SettingsFile
 * is loaded once in the constructor and kept, so OK stores into the same tree before rewriting the
 * file. Cancel only closes the form, but the constructor's load has already rewritten the file
 * once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brarorio.Misc;

namespace Desktopflash
{
	/// <summary>
	/// The settings dialog: shows every value that the saver reads, from the same file and with
	/// the same defaults, and writes them back on OK.
	/// </summary>
	public class SettingsForm : System.Windows.Forms.Form
	{
		private SettingsFile _settingsFile;

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label _fileLabel;
		private System.Windows.Forms.TextBox _fileLocation;
		private System.Windows.Forms.GroupBox _screensaverGroup;
		private System.Windows.Forms.CheckBox _exitMouseMove;
		private System.Windows.Forms.CheckBox _exitLeftButton;
		private System.Windows.Forms.CheckBox _exitMiddleButton;
		private System.Windows.Forms.CheckBox _exitRightButton;
		private System.Windows.Forms.CheckBox _exitKeyPress;
		private System.Windows.Forms.CheckBox _hideMouse;
		private System.Windows.Forms.CheckBox _closeSymbol;
		private System.Windows.Forms.CheckBox _muteSound;
		private System.Windows.Forms.CheckBox _mainScreenOnly;
		private System.Windows.Forms.NumericUpDown _screenNo;
		private System.Windows.Forms.Button _backColor;
		private System.Windows.Forms.Panel _backColorSample;
		private System.Windows.Forms.ColorDialog _colorDialog;
		private System.Windows.Forms.GroupBox _flashGroup;
		private System.Windows.Forms.RadioButton _fullscreen;
		private System.Windows.Forms.RadioButton _originalSize;
		private System.Windows.Forms.RadioButton _userSize;
		private System.Windows.Forms.TextBox _flashWidth;
		private System.Windows.Forms.TextBox _flashHeight;
		private System.Windows.Forms.CheckBox _flashLoop;
		private System.Windows.Forms.CheckBox _flashContextMenu;
		private System.Windows.Forms.Label _qualityLabel;
		private System.Windows.Forms.ComboBox _flashQuality;
		private System.Windows.Forms.GroupBox _webpageGroup;
		private System.Windows.Forms.CheckBox _showScrollbars;
		private System.Windows.Forms.CheckBox _allowNavigation;
		private System.Windows.Forms.CheckBox _enableContextMenu;
		private System.Windows.Forms.CheckBox _externalBrowser;
		private System.Windows.Forms.GroupBox _previewGroup;
		private System.Windows.Forms.RadioButton _previewMovie;
		private System.Windows.Forms.RadioButton _previewImage;
		private System.Windows.Forms.TextBox _previewImageLocation;
		private System.Windows.Forms.Button _about;
		private System.Windows.Forms.Button _ok;
		private System.Windows.Forms.Button _cancel;

		public SettingsForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = Application.ProductName + " Settings";
			// The spin box gets one step per attached screen; Exchange clamps the loaded ScreenNo
			// to this range, because setting a NumericUpDown's Value outside Minimum..Maximum
			// throws.
			_screenNo.Maximum = Screen.AllScreens.Length;

			// The same file that Program reads for /s and /p.
			_settingsFile = new SettingsFile(@"..\" + "Screensaver." + Application.ProductName);
			// Reads the file into the still empty tree and writes it straight back, so a missing
			// file gets created holding only the root key.
			_settingsFile.update();

			Exchange(false);
		}

		/// <summary>
		/// Shows the stored values (save false) or stores the shown ones (save true), key by key in
		/// the order File, Screensaver, Flash, Webpage, Preview.
		/// </summary>
		private void Exchange(bool save)
		{
			// The indexer creates any missing key on the path, so with a fresh file every Get
			// below falls back to its default.
			SettingsKey key0 = _settingsFile.Settings[Application.CompanyName + @"/" + Application.ProductName];

			SettingsKey key = key0.CreateSubKey("File");
			Exchange(key, "FileLocation", _fileLocation, @"http://www.vendor.example/desktopmotion/clips/screensaver.php", save);

			key = key0.CreateSubKey("Screensaver");
			Exchange(key, "ExitMouseMove", _exitMouseMove, false, save);
			Exchange(key, "ExitLeftButton", _exitLeftButton, false, save);
			Exchange(key, "ExitMiddleButton", _exitMiddleButton, true, save);
			Exchange(key, "ExitRightButton", _exitRightButton, true, save);
			Exchange(key, "ExitKeyPress", _exitKeyPress, false, save);
			Exchange(key, "HideMouse", _hideMouse, true, save);
			Exchange(key, "CloseSymbol", _closeSymbol, false, save);
			Exchange(key, "MuteSound", _muteSound, false, save);
			Exchange(key, "MainScreenOnly", _mainScreenOnly, false, save);
			if (save)
			{
				key.Set("ScreenNo", (int)_screenNo.Value);
				// Stored as the colour's ARGB integer and read back through Color.FromArgb.
				key.Set("ScreenBackColor", _colorDialog.Color);
			}
			else
			{
				// A stored 3 on a two-screen machine gives Min(3, 2) = 2, and a stored 0 gives
				// Max(1, 0) = 1. A missing or non-numeric value gives the default 1.
				_screenNo.Value = Math.Max(1, Math.Min(key.Get("ScreenNo", 1), (int)_screenNo.Maximum));
				_colorDialog.Color = key.Get("ScreenBackColor", Color.Black);
				_backColorSample.BackColor = _colorDialog.Color;
			}

			key = key0.CreateSubKey("Flash");
			if (save)
				key.Set("Display", _fullscreen.Checked ? "Fullscreen" : _originalSize.Checked ? "OriginalSize" : "UserSize");
			else
			{
				// Any stored value other than Fullscreen or OriginalSize, an unknown one included,
				// selects the width-and-height button, so exactly one button ends up checked.
				string display = key.Get("Display", @"Fullscreen");
				_fullscreen.Checked = display == "Fullscreen";
				_originalSize.Checked = display == "OriginalSize";
				_userSize.Checked = !_fullscreen.Checked && !_originalSize.Checked;
			}
			Exchange(key, "Width", _flashWidth, "", save);
			Exchange(key, "Height", _flashHeight, "", save);
			Exchange(key, "Loop", _flashLoop, true, save);
			// The quality list goes through the text overload, so it is stored and restored by
			// item name, such as High.
			Exchange(key, "Quality", _flashQuality, "High", save);
			Exchange(key, "ContextMenu", _flashContextMenu, false, save);

			key = key0.CreateSubKey("Webpage");
			Exchange(key, "ShowScrollbars", _showScrollbars, false, save);
			Exchange(key, "AllowNavigation", _allowNavigation, true, save);
			Exchange(key, "EnableContextMenu", _enableContextMenu, false, save);
			Exchange(key, "ExternalBrowser", _externalBrowser, true, save);

			key = key0.CreateSubKey("Preview");
			if (save)
				key.Set("PreviewType", _previewMovie.Checked ? "Movie" : "Image");
			else
			{
				// Only the exact string Movie selects the movie; anything else stored selects the
				// image.
				_previewMovie.Checked = key.Get("PreviewType", @"Movie") == @"Movie";
				_previewImage.Checked = !_previewMovie.Checked;
			}
			Exchange(key, "PreviewImage", _previewImageLocation, "", save);
		}

		/// <summary>
		/// Booleans are stored as bool.ToString text and parsed back by bool.TryParse, so a value
		/// that doesn't parse shows the default.
		/// </summary>
		private static void Exchange(SettingsKey key, string name, CheckBox box, bool defaultValue, bool save)
		{
			if (save)
				key.Set(name, box.Checked);
			else
				box.Checked = key.Get(name, defaultValue);
		}

		/// <summary>
		/// Takes any Control, so both the text boxes and the quality ComboBox go through Text. The
		/// string is stored as is, with no check of its content.
		/// </summary>
		private static void Exchange(SettingsKey key, string name, Control text, string defaultValue, bool save)
		{
			if (save)
				key.Set(name, text.Text);
			else
				text.Text = key.Get(name, defaultValue);
		}

		private void BackColorClick(object sender, System.EventArgs e)
		{
			// Only an OK updates the sample. The colour saved on OK is read from the dialog, not
			// from the panel.
			if (_colorDialog.ShowDialog() == DialogResult.OK)
				_backColorSample.BackColor = _colorDialog.Color;
		}

		private void AboutClick(object sender, System.EventArgs e)
		{
			using (AboutForm form = new AboutForm())
				form.ShowDialog();
		}

		private void OkClick(object sender, System.EventArgs e)
		{
			// Values go into the tree first. update merges the file beneath what is already in
			// memory and keeps the in-memory value for any name found in both, so the choices made
			// here win and are then written out.
			Exchange(true);
			_settingsFile.update();
			this.Close();
		}

		private void CancelClick(object sender, System.EventArgs e)
		{
			this.Close();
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
			this._fileLabel = new System.Windows.Forms.Label();
			this._fileLocation = new System.Windows.Forms.TextBox();
			this._screensaverGroup = new System.Windows.Forms.GroupBox();
			this._exitMouseMove = new System.Windows.Forms.CheckBox();
			this._exitLeftButton = new System.Windows.Forms.CheckBox();
			this._exitMiddleButton = new System.Windows.Forms.CheckBox();
			this._exitRightButton = new System.Windows.Forms.CheckBox();
			this._exitKeyPress = new System.Windows.Forms.CheckBox();
			this._hideMouse = new System.Windows.Forms.CheckBox();
			this._closeSymbol = new System.Windows.Forms.CheckBox();
			this._muteSound = new System.Windows.Forms.CheckBox();
			this._mainScreenOnly = new System.Windows.Forms.CheckBox();
			this._screenNo = new System.Windows.Forms.NumericUpDown();
			this._backColor = new System.Windows.Forms.Button();
			this._backColorSample = new System.Windows.Forms.Panel();
			this._colorDialog = new System.Windows.Forms.ColorDialog();
			this._flashGroup = new System.Windows.Forms.GroupBox();
			this._fullscreen = new System.Windows.Forms.RadioButton();
			this._originalSize = new System.Windows.Forms.RadioButton();
			this._userSize = new System.Windows.Forms.RadioButton();
			this._flashWidth = new System.Windows.Forms.TextBox();
			this._flashHeight = new System.Windows.Forms.TextBox();
			this._flashLoop = new System.Windows.Forms.CheckBox();
			this._flashContextMenu = new System.Windows.Forms.CheckBox();
			this._qualityLabel = new System.Windows.Forms.Label();
			this._flashQuality = new System.Windows.Forms.ComboBox();
			this._webpageGroup = new System.Windows.Forms.GroupBox();
			this._showScrollbars = new System.Windows.Forms.CheckBox();
			this._allowNavigation = new System.Windows.Forms.CheckBox();
			this._enableContextMenu = new System.Windows.Forms.CheckBox();
			this._externalBrowser = new System.Windows.Forms.CheckBox();
			this._previewGroup = new System.Windows.Forms.GroupBox();
			this._previewMovie = new System.Windows.Forms.RadioButton();
			this._previewImage = new System.Windows.Forms.RadioButton();
			this._previewImageLocation = new System.Windows.Forms.TextBox();
			this._about = new System.Windows.Forms.Button();
			this._ok = new System.Windows.Forms.Button();
			this._cancel = new System.Windows.Forms.Button();
			this._screensaverGroup.SuspendLayout();
			this._flashGroup.SuspendLayout();
			this._webpageGroup.SuspendLayout();
			this._previewGroup.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._screenNo)).BeginInit();
			this.SuspendLayout();
			// 
			// _fileLabel
			// 
			this._fileLabel.AutoSize = true;
			this._fileLabel.Location = new System.Drawing.Point(12, 12);
			this._fileLabel.Name = "_fileLabel";
			this._fileLabel.Text = "Web address, or path of a web page or a Flash movie (.swf):";
			// 
			// _fileLocation
			// 
			this._fileLocation.Location = new System.Drawing.Point(12, 30);
			this._fileLocation.Name = "_fileLocation";
			this._fileLocation.Size = new System.Drawing.Size(456, 20);
			// 
			// _screensaverGroup
			// 
			this._screensaverGroup.Controls.Add(this._exitMouseMove);
			this._screensaverGroup.Controls.Add(this._exitLeftButton);
			this._screensaverGroup.Controls.Add(this._exitMiddleButton);
			this._screensaverGroup.Controls.Add(this._exitRightButton);
			this._screensaverGroup.Controls.Add(this._exitKeyPress);
			this._screensaverGroup.Controls.Add(this._hideMouse);
			this._screensaverGroup.Controls.Add(this._closeSymbol);
			this._screensaverGroup.Controls.Add(this._muteSound);
			this._screensaverGroup.Controls.Add(this._mainScreenOnly);
			this._screensaverGroup.Controls.Add(this._screenNo);
			this._screensaverGroup.Controls.Add(this._backColor);
			this._screensaverGroup.Controls.Add(this._backColorSample);
			this._screensaverGroup.Location = new System.Drawing.Point(12, 60);
			this._screensaverGroup.Name = "_screensaverGroup";
			this._screensaverGroup.Size = new System.Drawing.Size(456, 140);
			this._screensaverGroup.Text = "Screensaver";
			// 
			// _exitMouseMove
			// 
			this._exitMouseMove.AutoSize = true;
			this._exitMouseMove.Location = new System.Drawing.Point(10, 20);
			this._exitMouseMove.Name = "_exitMouseMove";
			this._exitMouseMove.Text = "Exit on mouse move";
			// 
			// _exitLeftButton
			// 
			this._exitLeftButton.AutoSize = true;
			this._exitLeftButton.Location = new System.Drawing.Point(10, 43);
			this._exitLeftButton.Name = "_exitLeftButton";
			this._exitLeftButton.Text = "Exit on left button";
			// 
			// _exitMiddleButton
			// 
			this._exitMiddleButton.AutoSize = true;
			this._exitMiddleButton.Location = new System.Drawing.Point(10, 66);
			this._exitMiddleButton.Name = "_exitMiddleButton";
			this._exitMiddleButton.Text = "Exit on middle button";
			// 
			// _exitRightButton
			// 
			this._exitRightButton.AutoSize = true;
			this._exitRightButton.Location = new System.Drawing.Point(10, 89);
			this._exitRightButton.Name = "_exitRightButton";
			this._exitRightButton.Text = "Exit on right button";
			// 
			// _exitKeyPress
			// 
			this._exitKeyPress.AutoSize = true;
			this._exitKeyPress.Location = new System.Drawing.Point(10, 112);
			this._exitKeyPress.Name = "_exitKeyPress";
			this._exitKeyPress.Text = "Exit on any key (Escape always exits)";
			// 
			// _hideMouse
			// 
			this._hideMouse.AutoSize = true;
			this._hideMouse.Location = new System.Drawing.Point(240, 20);
			this._hideMouse.Name = "_hideMouse";
			this._hideMouse.Text = "Hide the mouse pointer";
			// 
			// _closeSymbol
			// 
			this._closeSymbol.AutoSize = true;
			this._closeSymbol.Location = new System.Drawing.Point(240, 43);
			this._closeSymbol.Name = "_closeSymbol";
			this._closeSymbol.Text = "Show a close button";
			// 
			// _muteSound
			// 
			this._muteSound.AutoSize = true;
			this._muteSound.Location = new System.Drawing.Point(240, 66);
			this._muteSound.Name = "_muteSound";
			this._muteSound.Text = "Mute the sound";
			// 
			// _mainScreenOnly
			// 
			this._mainScreenOnly.AutoSize = true;
			this._mainScreenOnly.Location = new System.Drawing.Point(240, 89);
			this._mainScreenOnly.Name = "_mainScreenOnly";
			this._mainScreenOnly.Text = "Only on screen";
			// 
			// _screenNo
			// 
			this._screenNo.Location = new System.Drawing.Point(360, 88);
			this._screenNo.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this._screenNo.Name = "_screenNo";
			this._screenNo.Size = new System.Drawing.Size(50, 20);
			this._screenNo.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// _backColor
			// 
			this._backColor.Location = new System.Drawing.Point(240, 110);
			this._backColor.Name = "_backColor";
			this._backColor.Size = new System.Drawing.Size(120, 23);
			this._backColor.Text = "Background...";
			this._backColor.UseVisualStyleBackColor = true;
			this._backColor.Click += new System.EventHandler(this.BackColorClick);
			// 
			// _backColorSample
			// 
			this._backColorSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this._backColorSample.Location = new System.Drawing.Point(366, 112);
			this._backColorSample.Name = "_backColorSample";
			this._backColorSample.Size = new System.Drawing.Size(44, 19);
			// 
			// _flashGroup
			// 
			this._flashGroup.Controls.Add(this._fullscreen);
			this._flashGroup.Controls.Add(this._originalSize);
			this._flashGroup.Controls.Add(this._userSize);
			this._flashGroup.Controls.Add(this._flashWidth);
			this._flashGroup.Controls.Add(this._flashHeight);
			this._flashGroup.Controls.Add(this._flashLoop);
			this._flashGroup.Controls.Add(this._flashContextMenu);
			this._flashGroup.Controls.Add(this._qualityLabel);
			this._flashGroup.Controls.Add(this._flashQuality);
			this._flashGroup.Location = new System.Drawing.Point(12, 206);
			this._flashGroup.Name = "_flashGroup";
			this._flashGroup.Size = new System.Drawing.Size(456, 95);
			this._flashGroup.Text = "Flash movie";
			// 
			// _fullscreen
			// 
			this._fullscreen.AutoSize = true;
			this._fullscreen.Location = new System.Drawing.Point(10, 20);
			this._fullscreen.Name = "_fullscreen";
			this._fullscreen.Text = "Fill the screen";
			// 
			// _originalSize
			// 
			this._originalSize.AutoSize = true;
			this._originalSize.Location = new System.Drawing.Point(10, 43);
			this._originalSize.Name = "_originalSize";
			this._originalSize.Text = "Original size";
			// 
			// _userSize
			// 
			this._userSize.AutoSize = true;
			this._userSize.Location = new System.Drawing.Point(10, 66);
			this._userSize.Name = "_userSize";
			this._userSize.Text = "Width, height:";
			// 
			// _flashWidth
			// 
			this._flashWidth.Location = new System.Drawing.Point(120, 65);
			this._flashWidth.Name = "_flashWidth";
			this._flashWidth.Size = new System.Drawing.Size(50, 20);
			// 
			// _flashHeight
			// 
			this._flashHeight.Location = new System.Drawing.Point(176, 65);
			this._flashHeight.Name = "_flashHeight";
			this._flashHeight.Size = new System.Drawing.Size(50, 20);
			// 
			// _flashLoop
			// 
			this._flashLoop.AutoSize = true;
			this._flashLoop.Location = new System.Drawing.Point(240, 20);
			this._flashLoop.Name = "_flashLoop";
			this._flashLoop.Text = "Loop";
			// 
			// _flashContextMenu
			// 
			this._flashContextMenu.AutoSize = true;
			this._flashContextMenu.Location = new System.Drawing.Point(240, 43);
			this._flashContextMenu.Name = "_flashContextMenu";
			this._flashContextMenu.Text = "Context menu";
			// 
			// _qualityLabel
			// 
			this._qualityLabel.AutoSize = true;
			this._qualityLabel.Location = new System.Drawing.Point(240, 69);
			this._qualityLabel.Name = "_qualityLabel";
			this._qualityLabel.Text = "Quality:";
			// 
			// _flashQuality
			// 
			this._flashQuality.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this._flashQuality.Items.AddRange(new object[] { "Low", "AutoLow", "Medium", "AutoHigh", "High", "Best" });
			this._flashQuality.Location = new System.Drawing.Point(300, 65);
			this._flashQuality.Name = "_flashQuality";
			this._flashQuality.Size = new System.Drawing.Size(110, 21);
			// 
			// _webpageGroup
			// 
			this._webpageGroup.Controls.Add(this._showScrollbars);
			this._webpageGroup.Controls.Add(this._allowNavigation);
			this._webpageGroup.Controls.Add(this._enableContextMenu);
			this._webpageGroup.Controls.Add(this._externalBrowser);
			this._webpageGroup.Location = new System.Drawing.Point(12, 307);
			this._webpageGroup.Name = "_webpageGroup";
			this._webpageGroup.Size = new System.Drawing.Size(456, 70);
			this._webpageGroup.Text = "Web page";
			// 
			// _showScrollbars
			// 
			this._showScrollbars.AutoSize = true;
			this._showScrollbars.Location = new System.Drawing.Point(10, 20);
			this._showScrollbars.Name = "_showScrollbars";
			this._showScrollbars.Text = "Show scrollbars";
			// 
			// _allowNavigation
			// 
			this._allowNavigation.AutoSize = true;
			this._allowNavigation.Location = new System.Drawing.Point(10, 43);
			this._allowNavigation.Name = "_allowNavigation";
			this._allowNavigation.Text = "Allow navigation";
			// 
			// _enableContextMenu
			// 
			this._enableContextMenu.AutoSize = true;
			this._enableContextMenu.Location = new System.Drawing.Point(240, 20);
			this._enableContextMenu.Name = "_enableContextMenu";
			this._enableContextMenu.Text = "Context menu";
			// 
			// _externalBrowser
			// 
			this._externalBrowser.AutoSize = true;
			this._externalBrowser.Location = new System.Drawing.Point(240, 43);
			this._externalBrowser.Name = "_externalBrowser";
			this._externalBrowser.Text = "Open links in the web browser";
			// 
			// _previewGroup
			// 
			this._previewGroup.Controls.Add(this._previewMovie);
			this._previewGroup.Controls.Add(this._previewImage);
			this._previewGroup.Controls.Add(this._previewImageLocation);
			this._previewGroup.Location = new System.Drawing.Point(12, 383);
			this._previewGroup.Name = "_previewGroup";
			this._previewGroup.Size = new System.Drawing.Size(456, 50);
			this._previewGroup.Text = "Preview";
			// 
			// _previewMovie
			// 
			this._previewMovie.AutoSize = true;
			this._previewMovie.Location = new System.Drawing.Point(10, 20);
			this._previewMovie.Name = "_previewMovie";
			this._previewMovie.Text = "Movie";
			// 
			// _previewImage
			// 
			this._previewImage.AutoSize = true;
			this._previewImage.Location = new System.Drawing.Point(120, 20);
			this._previewImage.Name = "_previewImage";
			this._previewImage.Text = "Image:";
			// 
			// _previewImageLocation
			// 
			this._previewImageLocation.Location = new System.Drawing.Point(200, 19);
			this._previewImageLocation.Name = "_previewImageLocation";
			this._previewImageLocation.Size = new System.Drawing.Size(246, 20);
			// 
			// _about
			// 
			this._about.Location = new System.Drawing.Point(12, 441);
			this._about.Name = "_about";
			this._about.Size = new System.Drawing.Size(75, 23);
			this._about.Text = "About...";
			this._about.UseVisualStyleBackColor = true;
			this._about.Click += new System.EventHandler(this.AboutClick);
			// 
			// _ok
			// 
			this._ok.Location = new System.Drawing.Point(312, 441);
			this._ok.Name = "_ok";
			this._ok.Size = new System.Drawing.Size(75, 23);
			this._ok.Text = "OK";
			this._ok.UseVisualStyleBackColor = true;
			this._ok.Click += new System.EventHandler(this.OkClick);
			// 
			// _cancel
			// 
			this._cancel.Location = new System.Drawing.Point(393, 441);
			this._cancel.Name = "_cancel";
			this._cancel.Size = new System.Drawing.Size(75, 23);
			this._cancel.Text = "Cancel";
			this._cancel.UseVisualStyleBackColor = true;
			this._cancel.Click += new System.EventHandler(this.CancelClick);
			// 
			// SettingsForm
			// 
			this.AcceptButton = this._ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._cancel;
			this.ClientSize = new System.Drawing.Size(480, 476);
			this.Controls.Add(this._fileLabel);
			this.Controls.Add(this._fileLocation);
			this.Controls.Add(this._screensaverGroup);
			this.Controls.Add(this._flashGroup);
			this.Controls.Add(this._webpageGroup);
			this.Controls.Add(this._previewGroup);
			this.Controls.Add(this._about);
			this.Controls.Add(this._ok);
			this.Controls.Add(this._cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SettingsForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			((System.ComponentModel.ISupportInitialize)(this._screenNo)).EndInit();
			this._screensaverGroup.ResumeLayout(false);
			this._screensaverGroup.PerformLayout();
			this._flashGroup.ResumeLayout(false);
			this._flashGroup.PerformLayout();
			this._webpageGroup.ResumeLayout(false);
			this._webpageGroup.PerformLayout();
			this._previewGroup.ResumeLayout(false);
			this._previewGroup.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
