/*
 * Keeps one shared licence state for the process. License takes the earliest of three creation
 * times as the install date, then tries two licence files in turn. ReadLicense pulls a name and
 * code from a settings file and passes them to Register, which compares the code with an MD5 hash
 * of the name plus Magic. On success, Register stores the values and calls Write, so Magic must be
 * set before either call.
 */
namespace Brarorio.Misc
{
	using System;
	using System.IO;
	using System.Text;
	using System.Windows.Forms;
	using System.Security.Cryptography;

	public sealed class LicenseManager
	{
		string _magic = "";
		string _regCode = "";
		string _licensedTo = "";
		bool _isEval = true;
		int _evalDays;
		DateTime _installDate;
		int _daysUsed;
		
		private LicenseManager(){}

		public bool License()
		{
			try
			{
				DateTime dt1, dt2, dt3;
			
				dt1 = File.GetCreationTimeUtc(Application.ExecutablePath);
				dt2 = Directory.GetCreationTimeUtc(Application.UserAppDataPath + @"\..");
				dt3 = Directory.GetCreationTimeUtc(Application.ExecutablePath);
			
				// Picks the smallest of dt1, dt2 and dt3 as the install date.
				if( dt1 < dt2 )
				{
					if(dt1 < dt3)
						this._installDate = dt1;
					else
						this._installDate = dt3;
				}
				else
				{
					if(dt2 < dt3)
						this._installDate = dt2;
					else
						this._installDate = dt3;
				}

				// If any lookup above throws, _daysUsed keeps its previous value, which is 0 on
				// the first call.
				_daysUsed = (DateTime.Today- _installDate).Days;
			}
			catch {}

			bool license = false;
		
			string userFile1 = Application.UserAppDataPath + @"\.." + @"\" + 
				Application.ProductName + ".license";
			string userFile2 = Application.StartupPath + @"\" + 
				Application.ProductName + ".license";

			// first file has priority over second
			try
			{
				if(File.Exists(userFile1))
				{
					license = ReadLicense(userFile1);

					// Deleting an invalid file lets a later successful Register recreate it,
					// because Write only writes when no file exists.
					if(!license)
						File.Delete(userFile1);
				}
			}
			catch {}
		
			try
			{
				if(!license && File.Exists(userFile2))
					license = ReadLicense(userFile2);
			}
			catch {}
		
			return license;
		}

		
		public void Write()
		{
			string userFile1 = Application.UserAppDataPath + @"\.." + @"\" + 
				Application.ProductName + ".license";

			// the license is stored in the application user data folder,
			// this way, we have one licence per Windows user
			if (!File.Exists(userFile1))
				WriteLicense(userFile1);
		}
		
		public bool ReadLicense(string file)
		{
			string to="", reg="";

			try
			{
				SettingsFile customSettings = new SettingsFile(file);
				customSettings.update();

				SettingsKey oKey1 = customSettings.Settings[
					Application.CompanyName + @"/" + 
					Application.ProductName];
				SettingsKey oKey2 = oKey1.CreateSubKey("License");
			
				to = oKey2.Get("LicensedTo" ,"");
				reg = oKey2.Get("RegCode" ,"");
			}
			catch {}

			// If reading fails, both strings stay empty and Register returns false because the
			// name is empty.
			return Register(to, reg);
		}
		
		public void WriteLicense(string file)
		{
			try
			{
				SettingsFile customSettings = new SettingsFile(file);

				SettingsKey oKey1 = customSettings.Settings[
					Application.CompanyName + @"/" + 
					Application.ProductName];

				SettingsKey oKey2 = oKey1.CreateSubKey("License");
				oKey2.Set("LicensedTo" ,_licensedTo);
				oKey2.Set("RegCode" ,_regCode);			
				customSettings.update();
			}
			catch {}
		}
		
		public string Magic
		{
			set{ _magic = value; }
			get{ return _magic; }
		}

		public string RegCode{ get{ return _regCode;} }

		public bool IsEval{ get{ return _isEval;} }

		public int EvalDays
		{ 
			set{_evalDays = value;}
			get{ return _evalDays;}
		}

		public int RemainingDays
		{ 
			// Goes negative once the days used exceed EvalDays.
			get{ return _evalDays - this._daysUsed;}
		}


		public string LicensedTo{ get{ return _licensedTo;} }
		
		public bool Register(string to, string reg)
		{
			// Reset first, so a failed attempt also turns a registered instance back into
			// evaluation mode.
			_isEval = true;
			
			to = to.Trim().ToLower();
			reg = reg.Trim().ToLower();
			
			// Thirty-nine characters is eight groups of four plus seven separators (8*4+7); the
			// separator characters themselves are never checked.
			if(reg.Length == 39 && to.Length > 0)
			{
				_licensedTo = to;
				string s = to + _magic;
				
				byte[] bytes = System.Text.Encoding.Default.GetBytes(s);
			
				MD5CryptoServiceProvider crypto = new System.Security.Cryptography.MD5CryptoServiceProvider();
				byte[] digest = crypto.ComputeHash(bytes);

				string s2="";
				foreach(byte b in digest)
				{
					// The 16-byte digest becomes 32 lowercase hex characters, the same length as
					// s3.
					s2 += b.ToString("x2");				
				}
				
				string s3 = reg.Substring(0, 4)  +
					reg.Substring(5, 4)   +
					reg.Substring(10, 4)  +
					reg.Substring(15, 4)  +
					reg.Substring(20, 4)  +
					reg.Substring(25, 4)  +
					reg.Substring(30, 4)  +
					reg.Substring(35, 4);

				if(s3 == s2)
				{
					_regCode = reg;
					_licensedTo = to;
					_isEval = false;				
					Write();
				}
			}

			return !_isEval;
		}
		
		/// <summary>
		/// The static field and private constructor make this the only instance.
		/// </summary>
		public static LicenseManager Instance{ get{ return instance;} }
		static LicenseManager instance = new LicenseManager();
	}

}
