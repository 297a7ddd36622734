// Stand-in for the host's colour effect filter (see README and StubBackend.cs): the settings and
// defaults that the ColorLabPP page edits.
using System;

namespace Belrino.Stubs
{
	public class ColorLabFilter : StubBackend<COLORLABPROPS>, IColorLabBackend
	{
		public ColorLabFilter()
		{
			m_Defaults.m_ETForIndex = new byte[] {
				(byte)CLEffectType.Adjust, (byte)CLEffectType.BlackWhite,
				(byte)CLEffectType.Six, (byte)CLEffectType.Blur };
			m_Defaults.m_ETEnabled = new byte[] { 0, 1, 1, 1, 1 };
			m_Defaults.m_Blend = new byte[] { 100, 100, 100, 100, 100 };
			m_Defaults.m_BwVectorWeights = new int[] { 40, -20, 60, 20, 80, 60 };
			m_Defaults.m_SixUiTransparentMask = 1;
			m_Defaults.m_SixVectorInfo = new CLSixVectorInfo[6];
			for (int i = 0; i < 6; ++i)
			{
				m_Defaults.m_SixVectorInfo[i].m_Saturation = 100;
				m_Defaults.m_SixVectorInfo[i].m_Lightness = 100;
			}
			m_Defaults.m_LvInHigh = 255;
			m_Defaults.m_LvOutHigh = 255;
			m_Defaults.m_CCenter = 50;
			m_Defaults.m_WbNeutral = new byte[3];
			m_Defaults.m_HBlur = 2;
			m_Defaults.m_VBlur = 2;
			m_Defaults.m_GlowAmount = 50;
			m_Defaults.m_GlowThreshold = 200;
			m_Defaults.m_GlowMonochromatic = 20;
			m_Props = Copy(m_Defaults);
		}

		public void GetProps(out COLORLABPROPS props) { Get(out props); }
		public void PutProps(ref COLORLABPROPS props) { Put(ref props); }
		public void GetDefaults(out COLORLABPROPS props) { props = Copy(m_Defaults); }
		public void OnPropertyPageActivated(IntPtr wnd) { Activated(wnd); }
		public void OnPropertyPageDeactivated(IntPtr wnd) { Deactivated(wnd); }
	}
}
