// Stand-in for the host's side of a filter or transition (see README): keeps the settings that
// a property page reads and writes, prints what each write changed, and tells the page of new
// settings with the props-updated message, as the native filter does.
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Belrino.Stubs
{
	public class StubBackend<T> where T : struct
	{
		protected T m_Props;
		protected T m_Defaults;
		IntPtr m_Window = IntPtr.Zero;

		/// <summary>
		/// A copy with its arrays cloned, as COM marshalling hands the page its own arrays.
		/// </summary>
		protected static T Copy(T props)
		{
			object copy = props;
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				Array a = f.GetValue(copy) as Array;
				if (a != null)
					f.SetValue(copy, a.Clone());
			}
			return (T)copy;
		}

		protected void Get(out T props)
		{
			props = Copy(m_Props);
		}

		protected void Put(ref T props)
		{
			foreach (FieldInfo f in typeof(T).GetFields())
			{
				if (f.Name != "m_DirtyCounter")
					PrintChanges(f.Name, f.GetValue(m_Props), f.GetValue(props));
			}
			m_Props = Copy(props);
			Post();
		}

		static void PrintChanges(string name, object oldval, object newval)
		{
			Array a = oldval as Array;
			if (a != null)
			{
				for (int i = 0; i < a.Length; ++i)
					PrintChanges(name + "[" + i + "]", a.GetValue(i), ((Array)newval).GetValue(i));
			}
			else if (!oldval.GetType().IsPrimitive)
			{
				foreach (FieldInfo f in oldval.GetType().GetFields())
					PrintChanges(name + "." + f.Name, f.GetValue(oldval), f.GetValue(newval));
			}
			else if (!oldval.Equals(newval))
			{
				Console.WriteLine(name + ": " + oldval + " -> " + newval);
			}
		}

		protected void Activated(IntPtr wnd)
		{
			m_Window = wnd;
			Post();
		}

		protected void Deactivated(IntPtr wnd)
		{
			m_Window = IntPtr.Zero;
		}

		/// <summary>
		/// Mono has no PostMessage: the page's WndProc gets WM_COMMAND 0x7F00 from its own
		/// message loop instead.
		/// </summary>
		void Post()
		{
			Control page = Control.FromHandle(m_Window);
			if (page == null)
				return;
			IntPtr wnd = m_Window;
			MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
			page.BeginInvoke((MethodInvoker)delegate
			{
				wndProc.Invoke(page, new object[] { Message.Create(wnd, 0x0111, (IntPtr)0x7F00, IntPtr.Zero) });
			});
		}
	}
}
