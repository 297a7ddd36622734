using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Belrino.Stubs;
using Microsoft.Win32;
using Xunit;

namespace Belrino.Tests
{
	public class PropertyPageTests
	{
		[Fact]
		public void FrameSequenceActivatesSizesReportsAndDeactivatesThePage()
		{
			// The site writes status changes to the console, so output is captured here and the
			// original writer is restored in finally.
			TextWriter console = Console.Out;
			StringWriter site = new StringWriter();
			Console.SetOut(site);
			try
			{
				using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
				{
					IPropertyPage page = h.Page;
					Assert.Equal(h.Page.Handle, Ui.Get<IntPtr>(h.Backend, "m_Window"));
					Assert.Equal(h.Frame.ClientSize, h.Page.Size);
					Assert.True(h.Page.Visible);
					Assert.Equal("Adjust", Ui.Get<ListView>(h.Page, "pageList").Items[0].Text);

					PROPPAGEINFO info = new PROPPAGEINFO();
					page.GetPageInfo(ref info);
					// cb holds the marshalled size, and szTitle stays zero until the page has
					// text; after that it is task memory the caller must free.
					Assert.Equal((uint)Marshal.SizeOf(typeof(PROPPAGEINFO)), info.cb);
					Assert.Equal(h.Page.Size, info.size);
					Assert.Equal(IntPtr.Zero, info.szTitle);
					h.Page.Text = "Color";
					page.GetPageInfo(ref info);
					Assert.Equal("Color", Marshal.PtrToStringUni(info.szTitle));
					Marshal.FreeCoTaskMem(info.szTitle);

					// A repeated SetDirty(true) sends no second report; IsPageDirty answers 0
					// (S_OK) while dirty and 1 (S_FALSE) once clean.
					h.Page.SetDirty(true);
					Assert.Equal(0u, page.IsPageDirty());
					h.Page.SetDirty(true);
					h.Page.SetDirty(false);
					Assert.Equal(1u, page.IsPageDirty());
					Assert.Equal("OnStatusChange: 1|OnStatusChange: 4|", site.ToString().Replace(Environment.NewLine, "|"));

					Message tab = Message.Create(h.Page.Handle, 0x0100, (IntPtr)Keys.Tab, IntPtr.Zero);
					Assert.Equal(0u, page.TranslateAccelerator(ref tab));
					Message letter = Message.Create(h.Page.Handle, 0x0100, (IntPtr)Keys.A, IntPtr.Zero);
					Assert.Equal(1u, page.TranslateAccelerator(ref letter));

					// Closing the frame deactivates the page: the backend's window field is
					// cleared and the page's handle is destroyed.
					h.Frame.Close();
					Ui.Pump();
					Assert.Equal(IntPtr.Zero, Ui.Get<IntPtr>(h.Backend, "m_Window"));
					Assert.False(h.Page.IsHandleCreated);

					// The host shows the same page again, as when its tab is chosen once more.
					using (Form sheet = new Form())
					{
						sheet.Show();
						Rectangle rect = sheet.ClientRectangle;
						page.Activate(sheet.Handle, ref rect, false);
						page.Show(1);
						Ui.Pump();
						Assert.Equal(h.Page.Handle, Ui.Get<IntPtr>(h.Backend, "m_Window"));
						Assert.NotEqual(0, Ui.Get<int>(h.Page, "m_UpdateCounter"));
						Assert.True(h.Page.Visible);
						page.Deactivate();
					}
				}
			}
			finally
			{
				Console.SetOut(console);
			}
		}

		[Fact]
		public void ABackendOfAnotherKindIsRefusedAndNoBackendIgnoresUpdates()
		{
			using (ColorLabPP page = new ColorLabPP())
			{
				// A plain object makes SetObjects throw InvalidCastException, and a count of zero
				// leaves the page without a backend.
				Assert.Throws<InvalidCastException>(() => page.SetObjects(1, new object[] { new object() }));
				page.SetObjects(0, new object[0]);
				// Reading Handle creates the window; with no backend, this message leaves the
				// first row's text empty.
				Message update = Message.Create(page.Handle, 0x0111, (IntPtr)0x7F00, IntPtr.Zero);
				Ui.Raise(page, "WndProc", update);
				Assert.Equal("", Ui.Get<ListView>(page, "pageList").Items[0].Text);
			}
		}

		[Fact]
		public void RegisterClassAddsControlAndCodeBaseAndUnregisterRemovesThem()
		{
			// InprocServer32 must exist first because CodeBase is written beneath it; finally
			// removes the whole tree, even if it is already gone.
			string key = @"CLSID\{CDC5B097-C837-41ed-B75A-2B9D60F0E7BE}";
			Registry.ClassesRoot.CreateSubKey(key + @"\InprocServer32").Close();
			try
			{
				ColorLabPP.RegisterClass(@"HKEY_CLASSES_ROOT\" + key);
				using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(key))
				{
					Assert.NotNull(k.OpenSubKey("Control"));
					Assert.Equal(typeof(ColorLabPP).Assembly.CodeBase, k.OpenSubKey("InprocServer32").GetValue("CodeBase"));
				}

				ColorLabPP.UnregisterClass(@"HKEY_CLASSES_ROOT\" + key);
				using (RegistryKey k = Registry.ClassesRoot.OpenSubKey(key))
				{
					Assert.Null(k.OpenSubKey("Control"));
					Assert.Null(k.OpenSubKey("InprocServer32").GetValue("CodeBase"));
				}
			}
			finally
			{
				Registry.ClassesRoot.DeleteSubKeyTree(key, false);
			}
		}
	}
}
