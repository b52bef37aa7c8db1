using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelbeLia.TemplateMaker;

namespace TemplateMaker.Tests
{
	/// <summary>
	/// Starts the main window as the program does and reaches its handlers and fields.
	/// Call these inside Ui.Run.
	/// </summary>
	static class App
	{
		/// <summary>
		/// Puts the program's folder back as the build left it: no database, ini file, templates
		/// or copied pictures.
		/// </summary>
		public static void Reset()
		{
			foreach (string file in Directory.GetFiles(Application.StartupPath, "*.db").Concat(Directory.GetFiles(Application.StartupPath, "*.ini")))
			{
				File.Delete(file);
			}
			string data = Path.Combine(Application.StartupPath, "Data");
			foreach (string file in Directory.GetFiles(data, "*", SearchOption.AllDirectories).Where(f => Path.GetFileName(f) != ".keep"))
			{
				File.SetAttributes(file, FileAttributes.Normal);
				File.Delete(file);
			}
			foreach (string dir in Directory.GetDirectories(data, "*", SearchOption.AllDirectories).OrderByDescending(d => d.Length))
			{
				if (!File.Exists(Path.Combine(dir, ".keep")))
				{
					Directory.Delete(dir, true);
				}
			}
		}

		/// <summary>
		/// A fresh program folder, then the main window with the given start properties, shown.
		/// </summary>
		public static MainForm Start(Action<MainForm> setup = null)
		{
			Reset();
			MainForm form = new MainForm();
			setup?.Invoke(form);
			form.Show();
			Application.DoEvents();
			return form;
		}

		/// <summary>
		/// Calls a method of the target by name, private ones too; the method's own exception
		/// comes out as it is.
		/// </summary>
		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.First(m => m.Name == name && m.GetParameters().Length == args.Length
					&& m.GetParameters().Select((p, i) => args[i] == null || p.ParameterType.IsInstanceOfType(args[i])).All(ok => ok));
			try
			{
				return method.Invoke(method.IsStatic ? null : target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Clicks a handler of the window the way the designer wires it.
		/// </summary>
		public static void Click(object target, string handler)
		{
			Call(target, handler, null, EventArgs.Empty);
		}

		public static T Get<T>(object target, string name)
		{
			return (T)Member(target.GetType(), name).GetValue(target);
		}

		public static void Set(object target, string name, object value)
		{
			Member(target.GetType(), name).SetValue(target, value);
		}

		static FieldInfo Member(Type type, string name)
		{
			for (; type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (field != null)
				{
					return field;
				}
			}
			throw new MissingFieldException(name);
		}
	}
}
