/*
 * Drives the Blur effect's controls on a ColorLabPP page over a ColorLabFilter. Each test checks
 * the blur fields that the filter stores after a change. The tests also check that the dependent
 * controls are enabled or disabled to match.
 */
using System;
using System.Windows.Forms;
using Belrino.Stubs;
using Xunit;

namespace Belrino.Tests
{
	public class BlurControlTests
	{
		[Fact]
		public void TypeAndFlagsWriteTheBlurSettings()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				BlurControl blur = h.Page.Effect<BlurControl>(CLEffectType.Blur);
				CheckBox link = Ui.Get<CheckBox>(blur, "linkBox");
				// The link box starts checked, which keeps the vertical bar disabled.
				Assert.True(link.Checked);
				Assert.False(Ui.Get<TrackBar>(blur, "vblurBar").Enabled);

				ComboBox type = Ui.Get<ComboBox>(blur, "typeBox");
				type.SelectedIndex = 1;
				// Setting SelectedIndex from code does not raise SelectionChangeCommitted in
				// WinForms, so the test raises it itself.
				Ui.Raise(type, "OnSelectionChangeCommitted");
				link.Checked = false;
				Ui.Pump();
				// Clearing the link box alone sets flag bit 1.
				Assert.Equal(1, h.Backend.Props().m_BlurFlags);
				Assert.True(Ui.Get<TrackBar>(blur, "vblurBar").Enabled);
				Assert.Equal("H. Blur", Ui.Get<Label>(blur, "hblurLabel").Text);

				Ui.Get<CheckBox>(blur, "interlaceBox").Checked = true;
				Ui.Get<CheckBox>(blur, "glowCheck").Checked = true;
				Ui.Pump();
				// Interlace adds 2 and glow adds 4, so all three flags give 7.
				Assert.Equal(1 | 2 | 4, h.Backend.Props().m_BlurFlags);
				Assert.Equal(1, h.Backend.Props().m_BlurType);
				Assert.True(Ui.Get<TrackBar>(blur, "glowAmountBar").Enabled);
			}
		}

		[Fact]
		public void ResetShowsTheDefaultFlagsAndWritesNothingBack()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				BlurControl blur = h.Page.Effect<BlurControl>(CLEffectType.Blur);
				h.Page.Select(CLEffectType.Blur);
				CheckBox link = Ui.Get<CheckBox>(blur, "linkBox");
				CheckBox glow = Ui.Get<CheckBox>(blur, "glowCheck");
				link.Checked = false;
				glow.Checked = true;
				Ui.Pump();
				// Unlinking gives 1 and glow gives 4, for a total of 5.
				Assert.Equal(1 | 4, h.Backend.Props().m_BlurFlags);

				Ui.Answer("Yes");
				Ui.Get<ToolStripButton>(h.Page, "resetEffectBtn").PerformClick();
				Ui.Pump();
				// The filter's default flags are 0, so the link box is checked again and glow is
				// off.
				Assert.Equal(0, h.Backend.Props().m_BlurFlags);
				Assert.True(link.Checked);
				Assert.False(glow.Checked);
			}
		}

		[Fact]
		public void BlurAndGlowValuesWriteTheirFields()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				BlurControl blur = h.Page.Effect<BlurControl>(CLEffectType.Blur);
				Ui.Get<NumericUpDown>(blur, "hblurEdit").Value = 30;
				TrackBar vblur = Ui.Get<TrackBar>(blur, "vblurBar");
				vblur.Value = 40;
				// Assigning TrackBar.Value does not raise Scroll, so the user's scroll is
				// simulated.
				Ui.Raise(vblur, "OnScroll");
				Ui.Get<NumericUpDown>(blur, "glowAmountEdit").Value = 120;
				TrackBar threshold = Ui.Get<TrackBar>(blur, "glowThresholdBar");
				threshold.Value = 90;
				Ui.Raise(threshold, "OnScroll");
				Ui.Get<NumericUpDown>(blur, "glowWhiteEdit").Value = 70;
				Ui.Pump();

				COLORLABPROPS props = h.Backend.Props();
				Assert.Equal(new[] { 30, 40, 120, 90, 70 }, new int[] { props.m_HBlur, props.m_VBlur,
					props.m_GlowAmount, props.m_GlowThreshold, props.m_GlowMonochromatic });
				// The horizontal bar follows its edit box.
				Assert.Equal(30, Ui.Get<TrackBar>(blur, "hblurBar").Value);
			}
		}
	}
}
