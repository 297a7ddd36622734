// Stand-in for the video host's property frame (see README): it creates a page and its backend,
// and makes the calls that OLE's property frame makes, in the same order.
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Belrino.Transitions;

namespace Belrino.Stubs
{
	public class Frame : Form, IPropertyPageSite
	{
		IPropertyPage m_Page;

		public Frame(IPropertyPage page, object backend)
		{
			m_Page = page;
			m_Page.SetPageSite(this);
			m_Page.SetObjects(1, new object[] { backend });

			PROPPAGEINFO info = new PROPPAGEINFO();
			m_Page.GetPageInfo(ref info);
			Text = Marshal.PtrToStringUni(info.szTitle);
			// A host's sheet has a size of its own; the page's size only widens it.
			ClientSize = new Size(Math.Max(info.size.Width, 500), Math.Max(info.size.Height, 400));
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Rectangle rect = ClientRectangle;
			m_Page.Activate(Handle, ref rect, false);
			m_Page.Show(1);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			m_Page.Deactivate();
			base.OnFormClosed(e);
		}

		public void OnStatusChange(uint flags)
		{
			Console.WriteLine("OnStatusChange: " + flags);
		}

		[STAThread]
		static int Main(string[] args)
		{
			string name = (args.Length == 1) ? args[0] : "";
			if (name == "colorlab")
				Application.Run(new Frame(new ColorLabPP(), new ColorLabFilter()));
			else if (name == "translab")
				Application.Run(new Frame(new TransLabPP(), new TransitionStub()));
			else
			{
				Console.Error.WriteLine("usage: ColorLabHost.exe colorlab|translab");
				return 2;
			}
			return 0;
		}
	}
}
