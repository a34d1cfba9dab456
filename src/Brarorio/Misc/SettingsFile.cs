namespace Brarorio.Misc
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Xml;

	/// <summary>
	/// Settings kept as a tree of keys in a plain XML file. Nothing is read or written until
	/// update() is called.
	/// </summary>
	public class SettingsFile
	{
		string _file;
		SettingsKey _settings = new SettingsKey("Settings");

		public SettingsFile(string file)
		{
			_file = file;
		}

		/// <summary>
		/// The root key; Settings["company/product"] gives the key at that path.
		/// </summary>
		public SettingsKey Settings{ get{ return _settings;} }

		/// <summary>
		/// Reads the file when it exists, keeping the values already set in memory, then writes
		/// every key back to the file.
		/// </summary>
		public void update()
		{
			if (File.Exists(_file))
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(_file);
				_settings.Merge(doc.DocumentElement);
			}

			XmlWriterSettings ws = new XmlWriterSettings();
			ws.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(_file, ws))
				_settings.Write(writer);
		}
	}

	/// <summary>
	/// One key of a SettingsFile: named values and subkeys in the order they were created.
	/// </summary>
	public class SettingsKey
	{
		string _name;
		List<SettingsKey> _subKeys = new List<SettingsKey>();
		Dictionary<string, string> _values = new Dictionary<string, string>();

		internal SettingsKey(string name)
		{
			_name = name;
		}

		/// <summary>
		/// The key at a '/'-separated path below this one, created when missing.
		/// </summary>
		public SettingsKey this[string path]
		{
			get
			{
				SettingsKey key = this;
				foreach (string name in path.Split('/'))
					key = key.CreateSubKey(name);
				return key;
			}
		}

		public SettingsKey CreateSubKey(string name)
		{
			SettingsKey key = _subKeys.Find(k => k._name == name);
			if (key == null)
			{
				key = new SettingsKey(name);
				_subKeys.Add(key);
			}
			return key;
		}

		public string Get(string name, string defaultValue)
		{
			string value;
			return _values.TryGetValue(name, out value) ? value : defaultValue;
		}

		public bool Get(string name, bool defaultValue)
		{
			bool value;
			return bool.TryParse(Get(name, ""), out value) ? value : defaultValue;
		}

		public int Get(string name, int defaultValue)
		{
			int value;
			return int.TryParse(Get(name, ""), out value) ? value : defaultValue;
		}

		public Color Get(string name, Color defaultValue)
		{
			int value;
			return int.TryParse(Get(name, ""), out value) ? Color.FromArgb(value) : defaultValue;
		}

		public void Set(string name, string value)
		{
			_values[name] = value;
		}

		public void Set(string name, bool value)
		{
			Set(name, value.ToString());
		}

		public void Set(string name, int value)
		{
			Set(name, value.ToString());
		}

		public void Set(string name, Color value)
		{
			Set(name, value.ToArgb());
		}

		internal void Merge(XmlElement element)
		{
			foreach (XmlElement child in element.SelectNodes("*"))
			{
				string name = child.GetAttribute("name");
				if (child.Name == "key")
					CreateSubKey(name).Merge(child);
				else if (!_values.ContainsKey(name))
					_values[name] = child.InnerText;
			}
		}

		internal void Write(XmlWriter writer)
		{
			writer.WriteStartElement("key");
			writer.WriteAttributeString("name", _name);
			foreach (KeyValuePair<string, string> value in _values)
			{
				writer.WriteStartElement("value");
				writer.WriteAttributeString("name", value.Key);
				writer.WriteString(value.Value);
				writer.WriteEndElement();
			}
			foreach (SettingsKey key in _subKeys)
				key.Write(writer);
			writer.WriteEndElement();
		}
	}
}
