using System;
using System.Windows.Forms;

namespace Belrino
{
	public delegate bool MouseHookHandler(MouseEventArgs e);

	/// <summary>
	/// Hands the next left click, wherever it lands, to the handlers (the Adjust page's
	/// eyedroppers). A handler that returns true takes the click, and it goes no further.
	/// </summary>
	static class MouseHook
	{
		const int WM_LBUTTONDOWN = 0x0201;

		public static event MouseHookHandler Handler;

		static readonly Filter s_Filter = new Filter();

		public static void Init()
		{
			Application.AddMessageFilter(s_Filter);
		}

		public static void Close()
		{
			Application.RemoveMessageFilter(s_Filter);
		}

		class Filter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != WM_LBUTTONDOWN || Handler == null)
					return false;

				// Screen coordinates, so a handler can read the pixel under the pointer.
				MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1,
					Control.MousePosition.X, Control.MousePosition.Y, 0);
				bool taken = false;
				foreach (MouseHookHandler h in Handler.GetInvocationList())
					taken |= h(e);
				return taken;
			}
		}
	}
}
