using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TemplateMaker.Tests
{
	/// <summary>
	/// Runs the tests' window work on one thread with a message loop, as the program does, and
	/// answers the modal windows (dialogs, message boxes, file dialogs) a handler opens, in the
	/// order the test queued the answers.
	/// </summary>
	static class Ui
	{
		static Control _invoker;
		static readonly Queue<Action<Form>> _answers = new Queue<Action<Form>>();
		static readonly HashSet<Form> _answered = new HashSet<Form>();
		static Form _open;
		static DateTime _openSince;

		/// <summary>
		/// The texts of the message boxes answered so far.
		/// </summary>
		public static readonly List<string> Messages = new List<string>();
		/// <summary>
		/// The titles of modal windows no answer was queued for; each was cancelled.
		/// </summary>
		public static readonly List<string> Unexpected = new List<string>();
		static readonly List<Exception> _failures = new List<Exception>();
		static readonly List<Form> _shown = new List<Form>();

		public static void Run(Action action)
		{
			if (_invoker == null)
			{
				ManualResetEvent ready = new ManualResetEvent(false);
				Thread thread = new Thread(() =>
				{
					_invoker = new Control();
					_invoker.CreateControl();
					System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
					timer.Tick += (s, e) => AnswerOpenWindow();
					timer.Start();
					ready.Set();
					Application.Run();
				});
				thread.SetApartmentState(ApartmentState.STA);
				thread.IsBackground = true;
				thread.Start();
				ready.WaitOne();
			}
			Exception failure = null;
			_invoker.Invoke((MethodInvoker)delegate
			{
				_answers.Clear();
				Messages.Clear();
				Unexpected.Clear();
				_failures.Clear();
				try
				{
					action();
				}
				catch (Exception e)
				{
					failure = e;
				}
				// a failed answer first: the test's own failure may only follow from it
				failure = _failures.FirstOrDefault() ?? failure;
				// Dialogs first: Mono's finalizer of a dialog whose owner is gone crashes the
				// process at exit. A window a failed test left open goes too.
				_shown.Concat(Application.OpenForms.Cast<Form>().ToArray()).ToList().ForEach(f => f.Dispose());
				_shown.Clear();
			});
			if (failure != null)
			{
				throw new Exception(failure.Message, failure);
			}
		}

		/// <summary>
		/// Queues the answer to the next modal window that opens.
		/// </summary>
		public static void Answer(Action<Form> answer)
		{
			_answers.Enqueue(answer);
		}

		/// <summary>
		/// Answers the next modal window, which must be a T, with the given action.
		/// </summary>
		public static void Answer<T>(Action<T> answer) where T : Form
		{
			Answer(form =>
			{
				if (!(form is T))
				{
					Unexpected.Add(form.GetType().Name + ": " + MessageText(form));
					form.DialogResult = DialogResult.Cancel;
					return;
				}
				answer((T)form);
			});
		}

		/// <summary>
		/// Answers the next message box with the button's result and keeps its text.
		/// </summary>
		public static void AnswerMessage(DialogResult result)
		{
			Answer(form =>
			{
				Messages.Add(MessageText(form));
				form.DialogResult = result;
			});
		}

		/// <summary>
		/// Answers the next file dialog: types the path into its file name box and presses its
		/// open or save button; a null path cancels it.
		/// </summary>
		public static void AnswerFile(string path)
		{
			Answer(form =>
			{
				if (path == null)
				{
					form.DialogResult = DialogResult.Cancel;
					return;
				}
				// With a folder selected in its list, Mono's file dialog opens that folder instead.
				foreach (ListView list in All(form).OfType<ListView>())
				{
					list.SelectedItems.Clear();
				}
				ComboBox name = All(form).OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.Parent == form && c.DropDownStyle == ComboBoxStyle.DropDown);
				name.Text = path;
				All(form).OfType<Button>().First(b => b == form.AcceptButton).PerformClick();
			});
		}

		public static IEnumerable<Control> All(Control parent)
		{
			foreach (Control c in parent.Controls)
			{
				yield return c;
				foreach (Control child in All(c))
				{
					yield return child;
				}
			}
		}

		/// <summary>
		/// A message box's text; any other window's title.
		/// </summary>
		public static string MessageText(Form form)
		{
			FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			return text != null ? (string)text.GetValue(form) : form.Text;
		}

		static void AnswerOpenWindow()
		{
			Form open = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && !_answered.Contains(f));
			if (open != _open)
			{
				_open = open;
				_openSince = DateTime.Now;
			}
			// A file dialog is answered once it has listed its folder: Mono's file dialog waits on
			// close for its thumbnail thread, which needs this thread.
			double seconds = (DateTime.Now - _openSince).TotalSeconds;
			if (open == null || seconds < (open.GetType().Name.Contains("FileDialog") ? 1.5 : 0.1))
			{
				return;
			}
			if (_answers.Count > 0)
			{
				// Run from the message loop, not from this tick: Mono fires no timer while its tick
				// runs, and the answer may open a window of its own. A window that refused the
				// answer and stays open takes the next one; one shown again is answered again.
				_answered.Add(open);
				_shown.Add(open);
				_open = null;
				Action<Form> answer = _answers.Dequeue();
				EventHandler done = null;
				done = (sender, e) =>
				{
					_answered.Remove(open);
					open.VisibleChanged -= done;
				};
				open.VisibleChanged += done;
				open.BeginInvoke((MethodInvoker)(() =>
				{
					try
					{
						answer(open);
					}
					catch (Exception e)
					{
						// A failed answer fails the test and cancels the window.
						_failures.Add(e);
						open.DialogResult = DialogResult.Cancel;
					}
					if (open.Visible && open.DialogResult == DialogResult.None)
					{
						done(open, EventArgs.Empty);
					}
				}));
			}
			else if (seconds > 3)
			{
				_answered.Add(open);
				_shown.Add(open);
				Unexpected.Add(open.GetType().Name + ": " + MessageText(open));
				open.DialogResult = DialogResult.Cancel;
			}
		}
	}
}
