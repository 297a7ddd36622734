using System;
using System.Runtime.InteropServices;

namespace Belrino.Transitions
{
	/// <summary>
	/// The transition's settings, as the native transition hands them to the page.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct TRANSLABPROPS
	{
		public int m_DirtyCounter;
		public uint m_LWAngle;
		public uint m_LWFeather;
	}

	/// <summary>
	/// Implemented by the native transition; the page reads and writes its settings here.
	/// </summary>
	[ComVisible(true)]
	[Guid("E0027855-8348-4470-8980-7EDD6309BAA6")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITransLabBackend
	{
		void GetProps(out TRANSLABPROPS props);
		void PutProps(ref TRANSLABPROPS props);
		void OnPropertyPageActivated(IntPtr wnd);
		void OnPropertyPageDeactivated(IntPtr wnd);
	}
}
