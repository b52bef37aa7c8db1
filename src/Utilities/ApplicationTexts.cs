using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TelbeLia.Utilities.ApplicationTexts
{
	/// <summary>
	/// The program's texts, read once from Texts.txt beside the program: "key=text" lines, where
	/// the key is a message number, "Form.control" for a dialog's control or "prefix.i.j" for
	/// the menu item at index j of item i of a menu. "\n" in a text is a line break.
	/// </summary>
	public class Global
	{
		public const string TEXTS_FILE = "Texts.txt";

		static Hashtable _texts;

		static Hashtable Texts
		{
			get
			{
				if (_texts == null)
				{
					Hashtable texts = new Hashtable();
					string path = Path.Combine(Application.StartupPath, TEXTS_FILE);
					if (File.Exists(path))
					{
						foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
						{
							int split = line.IndexOf('=');
							if (split > 0 && !line.StartsWith("#"))
							{
								texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Replace("\\n", "\n");
							}
						}
					}
					_texts = texts;
				}
				return _texts;
			}
		}

		/// <summary>
		/// The text of a message number; a number the table lacks shows as "#number", so a missing
		/// text is seen rather than hidden.
		/// </summary>
		public static string Text(int id)
		{
			string text = (string)Texts[id.ToString()];
			return text != null ? text : "#" + id;
		}

		/// <summary>
		/// Gives the form and each of its controls, keyed "FormName" and "FormName.controlName",
		/// the table's text where it has one.
		/// </summary>
		public static void SetDialogTexts(Form form)
		{
			SetText(form, form.Name);
			SetControlTexts(form.Controls, form.Name + ".");
		}

		static void SetControlTexts(Control.ControlCollection controls, string prefix)
		{
			foreach (Control control in controls)
			{
				SetText(control, prefix + control.Name);
				SetControlTexts(control.Controls, prefix);
			}
		}

		static void SetText(Control control, string key)
		{
			string text = (string)Texts[key];
			if (text != null)
			{
				control.Text = text;
			}
		}

		/// <summary>
		/// Gives each item of the menu, keyed by keyPrefix and its index path, the table's text
		/// where it has one.
		/// </summary>
		public static void SetMenuTexts(Menu menu, string keyPrefix)
		{
			for (int i = 0; i < menu.MenuItems.Count; i++)
			{
				MenuItem item = menu.MenuItems[i];
				string key = keyPrefix + "." + i;
				string text = (string)Texts[key];
				if (text != null)
				{
					item.Text = text;
				}
				SetMenuTexts(item, key);
			}
		}
	}
}
