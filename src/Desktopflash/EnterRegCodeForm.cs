/*
 * Collects a licensee name and a registration code, and passes both to
 * LicenseManager.Instance.Register on OK (or on Enter, since OK is the accept button). A valid
 * pair shows a thank-you and closes the form. A refused pair shows an error and leaves the form
 * open with the typed text kept, so the user can try again. Cancel or Escape closes the form
 * without registering.
 */
using System;
using System.Windows.Forms;
using Brarorio.Misc;

namespace Desktopflash
{
	/// <summary>
	/// Takes the name and registration code and hands them to the licence manager. Stays open
	/// after a refused code for another try.
	/// </summary>
	public class EnterRegCodeForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox _licensedTo;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox _regCode;
		private System.Windows.Forms.Button _ok;
		private System.Windows.Forms.Button _cancel;

		public EnterRegCodeForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.Text = "Register " + Application.ProductName;
		}

		private void OkClick(object sender, System.EventArgs e)
		{
			// The boxes' text goes in exactly as typed; Register itself refuses a blank name or a
			// code of the wrong length.
			if (LicenseManager.Instance.Register(_licensedTo.Text, _regCode.Text))
			{
				MessageBox.Show("Thank you for registering " + Application.ProductName + "!", this.Text);
				this.Close();
			}
			else
				MessageBox.Show("The registration code is not valid.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
			this.label1 = new System.Windows.Forms.Label();
			this._licensedTo = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this._regCode = new System.Windows.Forms.TextBox();
			this._ok = new System.Windows.Forms.Button();
			this._cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Text = "Licensed to:";
			// 
			// _licensedTo
			// 
			this._licensedTo.Location = new System.Drawing.Point(12, 30);
			this._licensedTo.Name = "_licensedTo";
			this._licensedTo.Size = new System.Drawing.Size(300, 20);
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 60);
			this.label2.Name = "label2";
			this.label2.Text = "Registration code:";
			// 
			// _regCode
			// 
			this._regCode.Location = new System.Drawing.Point(12, 78);
			this._regCode.MaxLength = 39;
			this._regCode.Name = "_regCode";
			this._regCode.Size = new System.Drawing.Size(300, 20);
			// 
			// _ok
			// 
			this._ok.Location = new System.Drawing.Point(156, 112);
			this._ok.Name = "_ok";
			this._ok.Size = new System.Drawing.Size(75, 23);
			this._ok.Text = "OK";
			this._ok.UseVisualStyleBackColor = true;
			this._ok.Click += new System.EventHandler(this.OkClick);
			// 
			// _cancel
			// 
			this._cancel.Location = new System.Drawing.Point(237, 112);
			this._cancel.Name = "_cancel";
			this._cancel.Size = new System.Drawing.Size(75, 23);
			this._cancel.Text = "Cancel";
			this._cancel.UseVisualStyleBackColor = true;
			this._cancel.Click += new System.EventHandler(this.CancelClick);
			// 
			// EnterRegCodeForm
			// 
			this.AcceptButton = this._ok;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this._cancel;
			this.ClientSize = new System.Drawing.Size(324, 147);
			this.Controls.Add(this.label1);
			this.Controls.Add(this._licensedTo);
			this.Controls.Add(this.label2);
			this.Controls.Add(this._regCode);
			this.Controls.Add(this._ok);
			this.Controls.Add(this._cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EnterRegCodeForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
