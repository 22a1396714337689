using System;
using System.Collections.Generic;
using System.IO;

namespace GoTool_2
{
	/// <summary>
	/// Reads and writes an INI file ([section] lines, key=value lines, ';' comments) in managed
	/// code. Section and key names are matched without regard to case. Nothing is opened until a
	/// value is read or written; the file and its folder are created on the first write.
	/// </summary>
	public class clsIniFile
	{
		private string path;

		public clsIniFile(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Returns the trimmed value of the key, or defaultValue when the file, the section or the
		/// key is missing.
		/// </summary>
		public string ReadString(string section, string key, string defaultValue)
		{
			if (!File.Exists(path))
				return defaultValue;
			string current = null;
			foreach (string line in File.ReadAllLines(path))
			{
				string text = line.Trim();
				if (text.StartsWith("[") && text.EndsWith("]"))
				{
					current = text.Substring(1, text.Length - 2).Trim();
					continue;
				}
				int eq = text.IndexOf('=');
				if (eq > 0 && !text.StartsWith(";") && SameName(current, section) && SameName(text.Substring(0, eq).Trim(), key))
					return text.Substring(eq + 1).Trim();
			}
			return defaultValue;
		}

		/// <summary>
		/// Replaces the value of the key, adds the key at the end of its section, or adds the
		/// section at the end of the file.
		/// </summary>
		public void WriteString(string section, string key, string value)
		{
			List<string> lines = File.Exists(path) ? new List<string>(File.ReadAllLines(path)) : new List<string>();
			string current = null;
			int sectionEnd = -1;
			for (int i = 0; i < lines.Count; i++)
			{
				string text = lines[i].Trim();
				if (text.StartsWith("[") && text.EndsWith("]"))
				{
					current = text.Substring(1, text.Length - 2).Trim();
					if (SameName(current, section))
						sectionEnd = i + 1;
					continue;
				}
				if (!SameName(current, section))
					continue;
				int eq = text.IndexOf('=');
				if (eq > 0 && !text.StartsWith(";") && SameName(text.Substring(0, eq).Trim(), key))
				{
					lines[i] = key + "=" + value;
					Save(lines);
					return;
				}
				if (text.Length != 0)
					sectionEnd = i + 1;
			}
			if (sectionEnd < 0)
			{
				lines.Add("[" + section + "]");
				sectionEnd = lines.Count;
			}
			lines.Insert(sectionEnd, key + "=" + value);
			Save(lines);
		}

		private static bool SameName(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		private void Save(List<string> lines)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(path));
			Directory.CreateDirectory(folder);
			File.WriteAllLines(path, lines.ToArray());
		}
	}
}
