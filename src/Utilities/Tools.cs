using System;
using System.IO;
using System.Text.RegularExpressions;
using TelbeLia.Objects;

namespace TelbeLia.Utilities
{
	public class AutoTrimTypesNameConvertor
	{
		public static string ToString(AutoTrimTypes type)
		{
			return type == AutoTrimTypes.perBoarder ? "Even distribution" : "None";
		}
	}

	/// <summary>
	/// The folders this machine shares (Samba's shares, from /etc/samba/smb.conf).
	/// </summary>
	public class ShareCollection
	{
		public static string SharesFile = "/etc/samba/smb.conf";

		/// <summary>
		/// The local path of a UNC path (\\host\share\rest) on one of this machine's shares;
		/// an empty string for any other path.
		/// </summary>
		public static string UncToPath(string uncPath)
		{
			Match unc = Regex.Match(uncPath, @"^[\\/]{2}([^\\/]+)[\\/]([^\\/]+)(.*)$");
			if (!unc.Success || !File.Exists(SharesFile))
			{
				return string.Empty;
			}
			string host = unc.Groups[1].Value;
			if (string.Compare(host, Environment.MachineName, true) != 0 && host != "localhost" && host != "." && host != "127.0.0.1")
			{
				return string.Empty;
			}
			string section = null;
			foreach (string raw in File.ReadAllLines(SharesFile))
			{
				string line = raw.Trim();
				Match header = Regex.Match(line, @"^\[(.+)\]$");
				Match path = Regex.Match(line, @"^path\s*=\s*(.+)$", RegexOptions.IgnoreCase);
				if (header.Success)
				{
					section = header.Groups[1].Value.Trim();
				}
				else if (path.Success && string.Compare(section, unc.Groups[2].Value, true) == 0)
				{
					return path.Groups[1].Value.Trim() + unc.Groups[3].Value.Replace('\\', '/');
				}
			}
			return string.Empty;
		}
	}

	/// <summary>
	/// The dynamic fields a text element may hold; the builder fills them with the order's, the
	/// class's or the person's data.
	/// </summary>
	public class DynamicTextSampleBuilder
	{
		public static readonly string[] ORDER_FIELDS = { "{Order.Number}", "{Order.Name}", "{PhotoLab.Company}", "{PhotoLab.Phone}" };
		public static readonly string[] CLASS_FIELDS = { "{Class.Name}" };
		public static readonly string[] PERSON_FIELDS = { "{Person.FirstName}", "{Person.LastName}" };

		public static bool IsDynamicText(string text)
		{
			foreach (string[] fields in new string[][] { ORDER_FIELDS, CLASS_FIELDS, PERSON_FIELDS })
			{
				foreach (string field in fields)
				{
					if (text.IndexOf(field, StringComparison.Ordinal) >= 0)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
