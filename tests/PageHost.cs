using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Belrino.Stubs;

namespace Belrino.Tests
{
	/// <summary>
	/// Opens a page in the frame stand-in with its backend stand-in, as the start command does,
	/// and reaches the page's controls.
	/// </summary>
	sealed class PageHost<TPage, TBackend> : IDisposable
		where TPage : PropertyPage, new()
		where TBackend : new()
	{
		public readonly TPage Page = new TPage();
		public readonly TBackend Backend = new TBackend();
		public readonly Frame Frame;

		public PageHost()
		{
			Frame = new Frame(Page, Backend);
			Frame.Show();
			Ui.Pump();
		}

		public void Dispose()
		{
			if (!Frame.IsDisposed)
				Frame.Close();
			Ui.Pump();
			Page.Dispose();
		}
	}

	static class ColorLab
	{
		public static COLORLABPROPS Props(this ColorLabFilter filter)
		{
			COLORLABPROPS props;
			filter.GetProps(out props);
			return props;
		}

		public static T Effect<T>(this ColorLabPP page, CLEffectType et) where T : CLControl
		{
			return (T)Ui.Get<Dictionary<CLEffectType, CLControl>>(page, "m_ControlsByET")[et];
		}

		/// <summary>
		/// Selects the effect's row in the list, as a click on it does.
		/// </summary>
		public static void Select(this ColorLabPP page, CLEffectType et)
		{
			foreach (ListViewItem row in Ui.Get<ListView>(page, "pageList").Items)
				row.Selected = et.Equals(row.Tag);
			Ui.Pump();
		}
	}

	static class Ui
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Runs the messages that are waiting, the backend's props-updated messages among them.
		/// </summary>
		public static void Pump()
		{
			for (int i = 0; i < 10; ++i)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		/// <summary>
		/// A real click of the X server's pointer at a point of the control (button 1 left,
		/// 3 right).
		/// </summary>
		public static void Click(Control c, Point at, int button)
		{
			Point p = c.PointToScreen(at);
			Process.Start(new ProcessStartInfo("xdotool", "mousemove " + p.X + " " + p.Y + " click " + button) { UseShellExecute = false }).WaitForExit();
			Pump();
		}

		/// <summary>
		/// A real key press, sent to the window that has the X server's focus.
		/// </summary>
		public static void Key(string key)
		{
			Process.Start(new ProcessStartInfo("xdotool", "key " + key) { UseShellExecute = false }).WaitForExit();
			Pump();
		}

		/// <summary>
		/// Presses a button of the next message box once it is up.
		/// </summary>
		public static void Answer(string button)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate
			{
				foreach (Form f in new List<Form>(Application.OpenForms.Cast<Form>()))
					foreach (Control c in f.Controls)
						if (c is Button && c.Text == button)
						{
							timer.Dispose();
							((Button)c).PerformClick();
							return;
						}
			};
			timer.Start();
		}

		public static T Get<T>(object o, string name)
		{
			for (Type t = o.GetType(); t != null; t = t.BaseType)
			{
				FieldInfo f = t.GetField(name, Any | BindingFlags.DeclaredOnly);
				if (f != null)
					return (T)f.GetValue(o);
			}
			throw new MissingFieldException(o.GetType().Name, name);
		}

		/// <summary>
		/// Raises a control's event as the user's action would, through its protected OnXxx.
		/// </summary>
		public static void Raise(object c, string on, object e)
		{
			MethodInfo m = c.GetType().GetMethod(on, Any, null, new Type[] { e.GetType() }, null)
				?? c.GetType().GetMethod(on, Any, null, new Type[] { e.GetType().MakeByRefType() }, null);
			m.Invoke(c, new object[] { e });
		}

		public static void Raise(object c, string on)
		{
			Raise(c, on, EventArgs.Empty);
		}

		/// <summary>
		/// Presses on a bar's mark, drags it dx pixels and lets go.
		/// </summary>
		public static void Drag(NValueBar bar, int mark, int dx)
		{
			bar.Refresh();
			int x = Get<int[]>(bar, "m_MarkPos")[mark];
			Raise(bar, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 20, 0));
			Raise(bar, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, x + dx, 20, 0));
			Raise(bar, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, x + dx, 20, 0));
			Pump();
		}
	}
}
