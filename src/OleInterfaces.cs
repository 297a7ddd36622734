/*
 * Declares the COM contracts between the host's property frame and a page. The frame calls
 * IPropertyPage on the page, and the page reports back through IPropertyPageSite. GetPageInfo
 * fills a PROPPAGEINFO with the title and size. The stub Frame shows the call order: SetPageSite,
 * SetObjects, GetPageInfo, Activate, Show, and Deactivate when it closes. RECT, WINDOWINFO and
 * GetWindowInfo give access to a window's outer and client bounds.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belrino
{
	/// <summary>
	/// OLE's property page, as the host's property frame calls it.
	/// </summary>
	[ComImport]
	[Guid("B196B28D-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPropertyPage
	{
		void SetPageSite(IPropertyPageSite site);
		void Activate(IntPtr wndParent, ref System.Drawing.Rectangle rect, bool modal);
		void Deactivate();
		void GetPageInfo(ref PROPPAGEINFO info);
		/// <summary>
		/// SizeParamIndex = 0 makes the marshaller size the objs array from count, so count and the
		/// array length must agree.
		/// </summary>
		void SetObjects(uint count, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 0)] object[] objs);
		void Show(uint cmdShow);
		void Move(ref System.Drawing.Rectangle rect);
		/// <summary>
		/// PreserveSig hands the raw HRESULT back as a uint instead of throwing, so the frame can
		/// tell S_FALSE (1) from S_OK (0).
		/// </summary>
		[PreserveSig]
		uint IsPageDirty();
		void Apply();
		void Help(ref string helpDir);
		[PreserveSig]
		uint TranslateAccelerator(ref Message msg);
	}

	/// <summary>
	/// The frame's side of a property page; the page reports its dirty state here.
	/// </summary>
	[ComImport]
	[Guid("B196B28C-BAB4-101A-B69C-00AA00341D07")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPropertyPageSite
	{
		/// <summary>
		/// The stub Frame only prints the flags it receives.
		/// </summary>
		void OnStatusChange(uint flags);
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct PROPPAGEINFO
	{
		public uint cb;
		/// <summary>
		/// The stub Frame reads this pointer with Marshal.PtrToStringUni, so it must point to a
		/// UTF-16 string.
		/// </summary>
		public IntPtr szTitle;
		public System.Drawing.Size size;
		public IntPtr szDocString;
		public IntPtr szHelpFile;
		public uint dwHelpContext;
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct RECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		/// <summary>
		/// For example, Left 10 and Right 110 give a Width of 100.
		/// </summary>
		public int Width { get { return Right - Left; } }
		public int Height { get { return Bottom - Top; } }
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct WINDOWINFO
	{
		/// <summary>
		/// Win32 requires this to hold the size of WINDOWINFO before GetWindowInfo is called.
		/// </summary>
		public uint cbSize;
		public RECT rcWindow;
		public RECT rcClient;
		public uint dwStyle;
		public uint dwExStyle;
		public uint dwWindowStatus;
		public uint cxWindowBorders;
		public uint cyWindowBorders;
		public ushort atomWindowType;
		public ushort wCreatorVersion;
	}

	public static class WinImports
	{
		/// <summary>
		/// With SetLastError, Marshal.GetLastWin32Error gives the reason when the call returns
		/// false.
		/// </summary>
		[DllImport("user32.dll", SetLastError = true)]
		public static extern bool GetWindowInfo(IntPtr wnd, ref WINDOWINFO info);
	}
}
