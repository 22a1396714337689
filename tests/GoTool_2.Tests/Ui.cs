using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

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
		/// A private field of the program's object, such as a control of a form.
		/// </summary>
		public static T Field<T>(object owner, string name)
		{
			FieldInfo field = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
			return (T)field.GetValue(owner);
		}
	}
}
