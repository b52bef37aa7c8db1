// The forms name the texts class as ApplicationTexts.Global from files that import only
// TelbeLia.Utilities.
global using ApplicationTexts = TelbeLia.Utilities.ApplicationTexts;

using System;
using System.Windows.Forms;
using TelbeLia.Objects;

namespace TelbeLia.TemplateMaker
{
	internal static class Program
	{
		/// <summary>
		/// TemplateMaker [-type:&lt;template type&gt; [-name:&lt;template&gt;] [-order:&lt;order number&gt;]
		/// [-class:&lt;class&gt;] [-content:Class|School]] [-sample:&lt;picture&gt;] [-templateset] [-nodb]
		/// A type starts on that type only: the named template opens, or a new one is made.
		/// -templateset asks on closing a JOB page whether to save it as a template set;
		/// -nodb uses the default configuration instead of the database's.
		/// </summary>
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			CreateMainForm(args).ShowDialog();
		}

		/// <summary>
		/// The main window with the start properties the command line sets.
		/// </summary>
		internal static MainForm CreateMainForm(string[] args)
		{
			MainForm form = new MainForm();
			foreach (string arg in args)
			{
				int split = arg.IndexOf(':');
				string value = split > 0 ? arg.Substring(split + 1) : string.Empty;
				switch ((split > 0 ? arg.Substring(0, split) : arg).ToLowerInvariant())
				{
					case "-type":
						form.TemplateType = (TemplateSingleTypes)Enum.Parse(typeof(TemplateSingleTypes), value, true);
						form.AllowChangeTemplateType = false;
						break;
					case "-name": form.TemplateName = value; break;
					case "-order": form.OrderNumber = value; break;
					case "-class": form.ClassName = value; break;
					case "-content": form.CompositeContent = (Composite_Content)Enum.Parse(typeof(Composite_Content), value, true); break;
					case "-sample": form.SampleImage = value; break;
					case "-templateset": form.ShowSaveAsTemplateDialog = true; break;
					case "-nodb": form.ReadConfiguration = false; break;
				}
			}
			return form;
		}
	}
}
