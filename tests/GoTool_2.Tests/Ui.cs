using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GoTool_2.Tests
{
	/// <summary>
	/// One STA thread for every form of the tests, as the program has one UI thread.
	/// </summary>
	public static class Ui
	{
		private static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		static Ui()
		{
			Thread thread = new Thread(() =>
			{
				foreach (Action action in queue.GetConsumingEnumerable())
				{
					action();
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Runs f on the UI thread and returns its result, or throws what it threw.
		/// </summary>
		public static T Run<T>(Func<T> f)
		{
			T result = default(T);
			Exception error = null;
			using (ManualResetEventSlim done = new ManualResetEventSlim())
			{
				queue.Add(() =>
				{
					try { result = f(); }
					catch (Exception e) { error = e; }
					done.Set();
				});
				done.Wait();
			}
			if (error != null)
			{
				throw new Exception("on the UI thread: " + error.Message, error);
			}
			return result;
		}

		public static void Run(Action a)
		{
			Run<object>(() => { a(); return null; });
		}

		/// <summary>
		/// On the UI thread: handles messages until condition holds or the time is up.
		/// </summary>
		public static bool PumpUntil(Func<bool> condition, int timeoutMs = 15000)
		{
			DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
			while (!condition())
			{
				if (DateTime.Now > end)
				{
					return false;
				}
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		/// <summary>
		/// On the UI thread: handles messages for a while.
		/// </summary>
		public static void Pump(int ms)
		{
			PumpUntil(() => false, ms);
		}

		/// <summary>
		/// Answers the next message box or modal dialog the program opens with result, as a user
		/// pressing that button; dialog is given the box first (e.g. to fill it).
		/// </summary>
		public static void AnswerNextDialog(DialogResult result, Action<Form> fill = null, Form except = null)
		{
			int before = Application.OpenForms.Count;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form top = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
				if (top != null && top.Modal && top != except && top.GetType().Name != "Loading")
				{
					timer.Stop();
					if (fill != null)
					{
						fill(top);
					}
					top.DialogResult = result;
				}
			};
			timer.Start();
		}

		/// <summary>
		/// On the UI thread: the main window as the program opens it, once it has connected to the
		/// first USB printer on Shown.
		/// </summary>
		public static ConfigPage OpenConnected()
		{
			ConfigPage page = new ConfigPage();
			page.Show();
			ToolStripMenuItem menu = Field<ToolStripMenuItem>(page, "printerToolStripMenuItem");
			Assert.True(PumpUntil(() => page.bPrinterConnected && menu.Text.Contains("[USB]")), menu.Text);
			return page;
		}

		/// <summary>
		/// Hides and disposes the main window (closing it would end the process). Its link is
		/// closed first, as an exchange that got no reply leaves it open for the next one to reuse,
		/// and the next window of the run may talk to another printer.
		/// </summary>
		public static void Done(ConfigPage page)
		{
			page.PrinterClose();
			page.Hide();
			page.Dispose();
		}

		public static void Click(object form, string button)
		{
			Field<Button>(form, button).PerformClick();
		}

		public static void Text(object form, string box, string text)
		{
			Field<Control>(form, box).Text = text;
		}

		public static string Text(object form, string box)
		{
			return Field<Control>(form, box).Text;
		}

		/// <summary>
		/// Answers every message box and modal dialog (or those of type only) with result while it
		/// lives, keeping the texts.
		/// </summary>
		public sealed class Boxes : IDisposable
		{
			public readonly List<string> Texts = new List<string>();
			private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

			public Boxes(DialogResult result = DialogResult.OK, string only = null)
			{
				timer.Tick += (s, e) =>
				{
					Form top = Application.OpenForms.Count > 0 ? Application.OpenForms[Application.OpenForms.Count - 1] : null;
					if (top != null && top.Modal && top.GetType().Name != "Loading" && (only == null || top.GetType().Name == only) && top.DialogResult == DialogResult.None)
					{
						Texts.Add(MessageText(top));
						top.DialogResult = result;
					}
				};
				timer.Start();
			}

			public void Dispose()
			{
				timer.Dispose();
			}
		}

		/// <summary>
		/// The text of a message box (Mono draws it, so it is no control's Text).
		/// </summary>
		public static string MessageText(Form box)
		{
			FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			return text == null ? box.Text : (string)text.GetValue(box);
		}

		/// <summary>
		/// Answers Mono's file dialog as a user: types the files' names (quoted when several) and
		/// presses Open. It waits until the dialog has listed its folder, since Mono's lister
		/// thread fails (and ends the process) when the dialog is gone before it ends.
		/// </summary>
		public static void PickFiles(Form dialog, params string[] files)
		{
			FileDialog dlg = (FileDialog)Get(dialog, "owner");
			object lister = Get(Get(dlg, "mwfFileView"), "vfs");
			PumpUntil(() => { Thread t = (Thread)Get(lister, "worker"); return t == null || !t.IsAlive; }, 10000);
			Pump(50);
			((ComboBox)Get(dlg, "fileNameComboBox")).Text = files.Length == 1 ? files[0] : "\"" + string.Join("\" \"", files) + "\"";
			((Button)Get(dlg, "openSaveButton")).PerformClick();
		}

		/// <summary>
		/// A private field of o, declared by its class or a base class (Mono's dialogs).
		/// </summary>
		public static object Get(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (f != null)
					return f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		/// <summary>
		/// A private field of the program's object, such as a control of a form.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return (T)field.GetValue(owner);
		}
	}
}
