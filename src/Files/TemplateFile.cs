using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using TelbeLia.Objects;

namespace TelbeLia.Files
{
	/// <summary>
	/// A template: paper, background, elements and composite settings. The .pck file is plain
	/// text, one "name=value" line for each property of the template and its parts, written in
	/// UTF-16. A part (the background, its pictures, an element) is a line naming its class,
	/// followed by its own values under the part's name; each element is one "Elements" part.
	/// </summary>
	public class TemplateFile
	{
		const string HEADER = "[Template]";
		const string PARTS_NAMESPACE = "TelbeLia.Files.";

		public TemplateSingleTypes TemplateType { get; set; }
		/// <summary>
		/// Paper width and height in cm.
		/// </summary>
		public double SizeX { get; set; } = 12.7;
		public double SizeY { get; set; } = 17.78;
		public double Shrink { get; set; }
		public AutoTrimTypes AutoTrim { get; set; } = AutoTrimTypes.none;
		public FrameMethod FrameMethod { get; set; } = FrameMethod.CONNECTED_BACKGROUND;
		public Color TransparentColor { get; set; } = Color.White;
		public string Segment { get; set; } = string.Empty;
		public string SubSegment { get; set; } = string.Empty;
		public string SpecialType { get; set; } = string.Empty;

		public Composite_Content CompositeContent { get; set; } = Composite_Content.Class;
		public bool CompositeStudents { get; set; } = true;
		public bool CompositeTeachers { get; set; } = true;
		public bool CompositePrincipals { get; set; } = true;
		public string CompositeStudentTextTemplate { get; set; } = string.Empty;
		public string CompositeTeacherTextTemplate { get; set; } = string.Empty;
		public string CompositePrincipalTextTemplate { get; set; } = string.Empty;
		public Font CompositeTextFont { get; set; } = new Font("Arial", 10);
		public Color CompositeTextForeColor { get; set; } = Color.Black;
		public Color CompositeTextBackColor { get; set; } = Color.Transparent;
		public string CompositeFrame { get; set; } = string.Empty;
		public double CompositeFrameBorderWidth { get; set; }
		public Color CompositeFrameBorderColor { get; set; } = Color.White;
		public bool CompositeFrameBorderAutoTrim { get; set; }
		public FrameMethod CompositeFrameMethod { get; set; } = FrameMethod.CONNECTED_BACKGROUND;
		public string CompositeMask { get; set; } = string.Empty;
		/// <summary>
		/// The composite cell sizes in cm.
		/// </summary>
		public double CompositePictureWidth { get; set; }
		public double CompositePictureHeight { get; set; }
		public double CompositeTextAreaHeight { get; set; }
		public double CompositeTextOffset { get; set; }
		public Composite_SortOrder CompositeStudentSortingOrder { get; set; } = Composite_SortOrder.Last_Name;
		/// <summary>
		/// Index of the person text layout chosen in the composite dialog.
		/// </summary>
		public int CompositeTextType { get; set; }
		public bool CompositeBuildScoolCompositeByClass { get; set; }

		public BgFileElement BgElement { get; set; } = new BgFileElement();
		public ArrayList Elements { get; set; } = new ArrayList();

		/// <summary>
		/// Why the last read or write failed.
		/// </summary>
		public string LastError = string.Empty;

		public int CompositeElementsCount()
		{
			int count = 0;
			foreach (TmplFileElement element in Elements)
			{
				if (element.Type == TmplFileElement.ElTypes.Composite)
				{
					count++;
				}
			}
			return count;
		}

		public bool ReadTemplate(string path)
		{
			try
			{
				Load(File.ReadAllText(path));
				LastError = string.Empty;
				return true;
			}
			catch (Exception e)
			{
				LastError = path + ": " + e.Message;
				return false;
			}
		}

		/// <summary>
		/// The whole template as the text of its file.
		/// </summary>
		public string SaveTemplate()
		{
			StringBuilder text = new StringBuilder(HEADER + "\n");
			Write(text, string.Empty, this);
			return text.ToString();
		}

		/// <summary>
		/// Writes the file. Picture paths are already relative to the template or clipart folder.
		/// </summary>
		public bool SaveTemplate(string path, string clipartFolder)
		{
			try
			{
				File.WriteAllText(path, SaveTemplate(), Encoding.Unicode);
				LastError = string.Empty;
				return true;
			}
			catch (Exception e)
			{
				LastError = e.Message;
				return false;
			}
		}

		/// <summary>
		/// True when both hold the same template.
		/// </summary>
		public bool CompareTo(TemplateFile other)
		{
			return SaveTemplate() == other.SaveTemplate();
		}

		public void Copy(TemplateFile other)
		{
			Load(other.SaveTemplate());
		}

		/// <summary>
		/// Replaces every value with the ones of a template's text; a value the text does not
		/// name keeps its default.
		/// </summary>
		void Load(string text)
		{
			string[] lines = text.Split('\n');
			if (lines[0].TrimEnd('\r') != HEADER)
			{
				throw new FormatException("not a template file");
			}
			TemplateFile read = (TemplateFile)Activator.CreateInstance(GetType());
			for (int i = 1; i < lines.Length; i++)
			{
				string line = lines[i].TrimEnd('\r');
				int split = line.IndexOf('=');
				if (split > 0)
				{
					Read(read, line.Substring(0, split).Split('.'), line.Substring(split + 1));
				}
			}
			foreach (PropertyInfo p in Persisted(GetType()))
			{
				p.SetValue(this, p.GetValue(read, null), null);
			}
		}

		static PropertyInfo[] Persisted(Type type)
		{
			return Array.FindAll(type.GetProperties(), p => p.GetSetMethod() != null && p.GetIndexParameters().Length == 0);
		}

		static bool IsPart(Type type)
		{
			return type.IsClass && type.FullName.StartsWith(PARTS_NAMESPACE);
		}

		static void Write(StringBuilder text, string prefix, object part)
		{
			foreach (PropertyInfo p in Persisted(part.GetType()))
			{
				object value = p.GetValue(part, null);
				if (value is ArrayList)
				{
					foreach (object element in (ArrayList)value)
					{
						WritePart(text, prefix + p.Name, element);
					}
				}
				else if (IsPart(p.PropertyType))
				{
					if (value != null)
					{
						WritePart(text, prefix + p.Name, value);
					}
				}
				else
				{
					text.Append(prefix).Append(p.Name).Append('=').Append(Format(value)).Append('\n');
				}
			}
		}

		static void WritePart(StringBuilder text, string name, object part)
		{
			text.Append(name).Append('=').Append(part.GetType().FullName.Substring(PARTS_NAMESPACE.Length)).Append('\n');
			Write(text, name + ".", part);
		}

		/// <summary>
		/// Sets the value that path names below part. A path through the element list goes to its
		/// last element, the one its part line added.
		/// </summary>
		static void Read(object part, string[] path, string value)
		{
			for (int i = 0; i < path.Length - 1; i++)
			{
				part = part.GetType().GetProperty(path[i]).GetValue(part, null);
				if (part is ArrayList)
				{
					part = ((ArrayList)part)[((ArrayList)part).Count - 1];
				}
			}
			PropertyInfo p = part.GetType().GetProperty(path[path.Length - 1]);
			if (p.PropertyType == typeof(ArrayList))
			{
				((ArrayList)p.GetValue(part, null)).Add(CreatePart(value));
			}
			else if (IsPart(p.PropertyType))
			{
				p.SetValue(part, CreatePart(value), null);
			}
			else
			{
				p.SetValue(part, Parse(p.PropertyType, value), null);
			}
		}

		static object CreatePart(string className)
		{
			return Activator.CreateInstance(typeof(TemplateFile).Assembly.GetType(PARTS_NAMESPACE + className, true));
		}

		/// <summary>
		/// Numbers are kept to a millionth of a unit, so a value converted to another unit and back
		/// reads as it was written.
		/// </summary>
		static string Format(object value)
		{
			if (value is double)
			{
				return Math.Round((double)value, 6).ToString("R", CultureInfo.InvariantCulture);
			}
			string text = value == null ? string.Empty : TypeDescriptor.GetConverter(value.GetType()).ConvertToInvariantString(value);
			return text.Replace("\\", "\\\\").Replace("\r", "\\r").Replace("\n", "\\n");
		}

		static object Parse(Type type, string text)
		{
			StringBuilder plain = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				if (c == '\\' && i + 1 < text.Length)
				{
					c = text[++i];
					c = c == 'n' ? '\n' : c == 'r' ? '\r' : c;
				}
				plain.Append(c);
			}
			return type == typeof(string) ? plain.ToString() : TypeDescriptor.GetConverter(type).ConvertFromInvariantString(plain.ToString());
		}
	}

	/// <summary>
	/// A template of one page, the kind the editor makes.
	/// </summary>
	public class TemplateFileSingle : TemplateFile
	{
	}
}
