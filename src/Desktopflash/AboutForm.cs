using System;
using System.Drawing;
using System.Windows.Forms;
using Brarorio.Misc;
using System.Diagnostics;

namespace Desktopflash
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label _license;
		private System.Windows.Forms.Label _copyright;
		private System.Windows.Forms.Label _version;
		private System.Windows.Forms.Button _regCode;
		private System.Windows.Forms.Button _secureOrder;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label2;

		public AboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = "About " + Application.ProductName;
			_version.Text = "Version: " + Application.ProductVersion;
			_copyright.Text = "Copyright © " + Application.CompanyName + " 2006, all rights reserved.";

			CheckEval();
		}

		/// <summary>
		/// Both purchase buttons are visible only while the license is an evaluation. The panel
		/// then shows the days left, or the expiry message once RemainingDays is zero or negative.
		/// Outside evaluation it shows LicensedTo.
		/// </summary>
		public void CheckEval()
		{
			_secureOrder.Visible = LicenseManager.Instance.IsEval;
			_regCode.Visible = LicenseManager.Instance.IsEval;

			if (LicenseManager.Instance.IsEval)
				if (LicenseManager.Instance.RemainingDays > 0)
					_license.Text = string.Format("Evaluation Version.\n\n{0} days left for Evaluating.", LicenseManager.Instance.RemainingDays);
				else
					_license.Text = string.Format("Evaluation Version.\n\nThe Evaluation Period is over!\n\nPlease Register!", LicenseManager.Instance.RemainingDays);
			else
				_license.Text = LicenseManager.Instance.LicensedTo;
		}

		private void SecureOrderClick(object sender, System.EventArgs e)
		{
			// Hands the order page address to the shell, which opens it in the default handler.
			Process.Start("http://www.vendor.example/desktopmotion/secure-order.php");
		}

		private void RegCodeClick(object sender, System.EventArgs e)
		{
			EnterRegCodeForm form = new EnterRegCodeForm();

			// ShowDialog blocks until the dialog closes, so the re-check below sees whatever state
			// the dialog left behind.
			form.ShowDialog();

			CheckEval();
		}

		private void OkClick(object sender, System.EventArgs e)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Desktopflash.AboutForm));
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this._regCode = new System.Windows.Forms.Button();
			this._secureOrder = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this._license = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this._version = new System.Windows.Forms.Label();
			this._copyright = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.Location = new System.Drawing.Point(307, 253);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(75, 23);
			this.button1.TabIndex = 7;
			this.button1.Text = "OK";
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.OkClick);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label1.Location = new System.Drawing.Point(12, 91);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(168, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "This Product is Licensed for:";
			// 
			// _regCode
			// 
			this._regCode.Image = ((System.Drawing.Image)(resources.GetObject("_regCode.Image")));
			this._regCode.Location = new System.Drawing.Point(186, 253);
			this._regCode.Name = "_regCode";
			this._regCode.Size = new System.Drawing.Size(115, 23);
			this._regCode.TabIndex = 6;
			this._regCode.Text = "Enter Reg. Code";
			this._regCode.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._regCode.UseVisualStyleBackColor = true;
			this._regCode.Visible = false;
			this._regCode.Click += new System.EventHandler(this.RegCodeClick);
			// 
			// _secureOrder
			// 
			this._secureOrder.Image = ((System.Drawing.Image)(resources.GetObject("_secureOrder.Image")));
			this._secureOrder.Location = new System.Drawing.Point(42, 253);
			this._secureOrder.Name = "_secureOrder";
			this._secureOrder.Size = new System.Drawing.Size(138, 23);
			this._secureOrder.TabIndex = 5;
			this._secureOrder.Text = "Secure Order Online";
			this._secureOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this._secureOrder.UseVisualStyleBackColor = true;
			this._secureOrder.Visible = false;
			this._secureOrder.Click += new System.EventHandler(this.SecureOrderClick);
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(82, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(174, 28);
			this.label4.TabIndex = 2;
			this.label4.Text = "Desktopmotion";
			// 
			// _license
			// 
			this._license.BackColor = System.Drawing.Color.LemonChiffon;
			this._license.Font = new System.Drawing.Font("Courier New", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._license.ForeColor = System.Drawing.Color.Black;
			this._license.Location = new System.Drawing.Point(12, 106);
			this._license.Name = "_license";
			this._license.Size = new System.Drawing.Size(370, 115);
			this._license.TabIndex = 9;
			this._license.Text = "Evaluation Version, days left.";
			this._license.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("Arial", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(108)))), ((int)(((byte)(0)))));
			this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
			this.label3.Location = new System.Drawing.Point(271, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(111, 28);
			this.label3.TabIndex = 10;
			this.label3.Text = "brarorio";
			this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// _version
			// 
			this._version.ForeColor = System.Drawing.SystemColors.ControlText;
			this._version.Location = new System.Drawing.Point(88, 49);
			this._version.Name = "_version";
			this._version.Size = new System.Drawing.Size(206, 24);
			this._version.TabIndex = 11;
			this._version.Text = "Version: ";
			// 
			// _copyright
			// 
			this._copyright.BackColor = System.Drawing.SystemColors.Control;
			this._copyright.ForeColor = System.Drawing.SystemColors.ControlText;
			this._copyright.Location = new System.Drawing.Point(114, 221);
			this._copyright.Name = "_copyright";
			this._copyright.Size = new System.Drawing.Size(268, 16);
			this._copyright.TabIndex = 12;
			this._copyright.Text = "Copyright © 2006, all rights reserved.";
			this._copyright.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			// 
			// label2
			// 
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.Location = new System.Drawing.Point(6, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(76, 69);
			this.label2.TabIndex = 13;
			// 
			// AboutForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(394, 288);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._license);
			this.Controls.Add(this._copyright);
			this.Controls.Add(this._version);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._secureOrder);
			this.Controls.Add(this._regCode);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
