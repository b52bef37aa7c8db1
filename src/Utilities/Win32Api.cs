using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelbeLia.Utilities.Win32Api
{
	/// <summary>
	/// The Windows profile (ini file) calls, written in managed code: "[section]" lines followed by
	/// "key=value" lines.
	/// </summary>
	public class Win32Api
	{
		/// <summary>
		/// Copies the key's value, or the default when the file, section or key is missing, into
		/// the buffer, cut to size - 1 characters; returns the number of characters copied.
		/// </summary>
		public static int GetPrivateProfileString(string section, string key, string defaultValue, StringBuilder returnedString, int size, string fileName)
		{
			string value = defaultValue;
			List<string> lines = ReadLines(fileName);
			int index = FindKey(lines, section, key);
			if (index >= 0)
			{
				value = lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
			}
			if (value.Length > size - 1)
			{
				value = value.Substring(0, System.Math.Max(size - 1, 0));
			}
			returnedString.Length = 0;
			returnedString.Append(value);
			return value.Length;
		}

		/// <summary>
		/// Writes the key's value into its section, adding the section or the key where missing;
		/// false when the file can't be written.
		/// </summary>
		public static bool WritePrivateProfileString(string section, string key, string value, string fileName)
		{
			List<string> lines = ReadLines(fileName);
			int index = FindKey(lines, section, key);
			if (index >= 0)
			{
				lines[index] = key + "=" + value;
			}
			else
			{
				int sectionLine = lines.FindIndex(l => IsSection(l, section));
				if (sectionLine < 0)
				{
					lines.Add("[" + section + "]");
					sectionLine = lines.Count - 1;
				}
				lines.Insert(sectionLine + 1, key + "=" + value);
			}
			try
			{
				File.WriteAllLines(fileName, lines.ToArray());
				return true;
			}
			catch (IOException)
			{
				return false;
			}
		}

		static List<string> ReadLines(string fileName)
		{
			return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName)) : new List<string>();
		}

		static bool IsSection(string line, string section)
		{
			line = line.Trim();
			return line.StartsWith("[") && line.EndsWith("]") && string.Compare(line.Substring(1, line.Length - 2).Trim(), section, true) == 0;
		}

		static int FindKey(List<string> lines, string section, string key)
		{
			bool inSection = false;
			for (int i = 0; i < lines.Count; i++)
			{
				string line = lines[i].Trim();
				if (line.StartsWith("["))
				{
					inSection = IsSection(line, section);
				}
				else if (inSection && line.IndexOf('=') > 0 && string.Compare(line.Substring(0, line.IndexOf('=')).Trim(), key, true) == 0)
				{
					return i;
				}
			}
			return -1;
		}
	}

	public class Shell
	{
		/// <summary>
		/// The program's icon.
		/// </summary>
		public static Icon ShAppIcon
		{
			get { return Icon.ExtractAssociatedIcon(Application.ExecutablePath); }
		}
	}
}
