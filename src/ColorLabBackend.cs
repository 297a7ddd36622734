using System;
using System.Runtime.InteropServices;

namespace Belrino
{
	/// <summary>
	/// The filter's effects; the value indexes m_ETEnabled and m_Blend. The Adjust page edits
	/// the levels effect, so Adjust and Levels are one effect.
	/// </summary>
	public enum CLEffectType : byte
	{
		None,
		Six,
		BlackWhite,
		Levels,
		Blur,
		Adjust = Levels
	}

	[StructLayout(LayoutKind.Sequential)]
	public struct CLSixVectorInfo
	{
		public int m_Hue;
		public int m_Saturation;
		public int m_Lightness;
		public int m_InvertMask;
	}

	/// <summary>
	/// The colour filter's settings, as the native filter hands them to the page.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct COLORLABPROPS
	{
		public int m_DirtyCounter;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] m_ETEnabled;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
		public byte[] m_Blend;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] m_ETForIndex;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public int[] m_BwVectorWeights;
		public byte m_SixUiSelectedVector;
		public byte m_SixUiShowMask;
		public byte m_SixUiTransparentMask;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 6)]
		public CLSixVectorInfo[] m_SixVectorInfo;
		public ushort m_LvTarget;
		public short m_LvInLow;
		public short m_LvInHigh;
		public short m_LvOutLow;
		public short m_LvOutHigh;
		public float m_LvInGamma;
		public short m_Brightness;
		public short m_Contrast;
		public short m_CCenter;
		public short m_Exposure;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
		public byte[] m_WbNeutral;
		public byte m_BlurType;
		public byte m_BlurFlags;
		public short m_HBlur;
		public short m_VBlur;
		public short m_GlowAmount;
		public short m_GlowThreshold;
		public short m_GlowMonochromatic;
	}

	/// <summary>
	/// Implemented by the native colour filter; the page reads and writes its settings here.
	/// </summary>
	[ComVisible(true)]
	[Guid("3585F51D-5FB3-45B4-8E84-AFFE5DFBBCCE")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IColorLabBackend
	{
		void GetProps(out COLORLABPROPS props);
		void PutProps(ref COLORLABPROPS props);
		void GetDefaults(out COLORLABPROPS props);
		void OnPropertyPageActivated(IntPtr wnd);
		void OnPropertyPageDeactivated(IntPtr wnd);
	}
}
