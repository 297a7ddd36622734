using System;
using System.Drawing;
using System.Windows.Forms;
using Belrino.Stubs;
using Xunit;

namespace Belrino.Tests
{
	/// <summary>
	/// Edits the Adjust (Levels) page: the input and output range marks, brightness, contrast and
	/// centre, the studio presets, and the gray eyedropper. Each test checks the filter's stored
	/// fields and the controls that mirror them.
	/// </summary>
	public class LevelsControlTests
	{
		[Fact]
		public void LevelMarksWriteTheRangesAndGammaRoundTrips()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.Adjust);
				LevelsControl adjust = h.Page.Effect<LevelsControl>(CLEffectType.Adjust);
				NValueBar input = Ui.Get<NValueBar>(adjust, "inRangeBar");
				NValueBar output = Ui.Get<NValueBar>(adjust, "outRangeBar");
				Ui.Drag(input, 0, 30);
				Ui.Drag(input, 2, -30);
				// Low moves right 30, high moves left 30, and mid moves right 40.
				Ui.Drag(input, 1, 40);
				int mid = input.MidValue;
				Ui.Drag(output, 0, 20);
				Ui.Drag(output, 2, -20);

				COLORLABPROPS props = h.Backend.Props();
				// Moving the mid mark gives a positive input gamma.
				Assert.True(props.m_LvInLow > 0 && props.m_LvInHigh < 255 && props.m_LvInGamma > 0);
				Assert.Equal(new[] { input.LowValue, input.HighValue, output.LowValue, output.HighValue },
					new int[] { props.m_LvInLow, props.m_LvInHigh, props.m_LvOutLow, props.m_LvOutHigh });
				// The mid value that comes back after the gamma is stored matches the one that was
				// dragged.
				Assert.Equal(mid, input.MidValue);
			}
		}

		[Fact]
		public void BrightnessContrastAndCentreWriteTheirValues()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				LevelsControl adjust = h.Page.Effect<LevelsControl>(CLEffectType.Adjust);
				Ui.Get<NumericUpDown>(adjust, "brightEdit").Value = 25;
				TrackBar contrast = Ui.Get<TrackBar>(adjust, "contBar");
				contrast.Value = -40;
				// Assigning Value does not raise Scroll, so the scroll is raised by hand.
				Ui.Raise(contrast, "OnScroll");
				Ui.Get<NumericUpDown>(adjust, "ccenterEdit").Value = 70;
				Ui.Pump();

				COLORLABPROPS props = h.Backend.Props();
				Assert.Equal(new[] { 25, -40, 70 }, new int[] { props.m_Brightness, props.m_Contrast, props.m_CCenter });
				Assert.Equal(-40, Ui.Get<NumericUpDown>(adjust, "contEdit").Value);
				// Each edit box and bar pair shows the same value.
				Assert.Equal(25, Ui.Get<TrackBar>(adjust, "brightBar").Value);
			}
		}

		[Fact]
		public void PresetsSetStudioRgbRanges()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				LevelsControl adjust = h.Page.Effect<LevelsControl>(CLEffectType.Adjust);
				Ui.Get<ToolStripMenuItem>(adjust, "outQuickStudioRGBItem").PerformClick();
				Ui.Get<ToolStripMenuItem>(adjust, "inPresetFromStudioBlack").PerformClick();
				Ui.Pump();

				COLORLABPROPS props = h.Backend.Props();
				Assert.Equal(new[] { 16, 255, 16, 235 },
					new int[] { props.m_LvInLow, props.m_LvInHigh, props.m_LvOutLow, props.m_LvOutHigh });
				// Neither preset touches gamma, which stays at the filter's default of 0.
				Assert.Equal(0f, props.m_LvInGamma);
			}
		}

		[Fact]
		public void TheGrayDropperSetsGammaFromTheLumaUnderTheNextClick()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			using (Form swatch = new Form())
			{
				swatch.FormBorderStyle = FormBorderStyle.None;
				swatch.StartPosition = FormStartPosition.Manual;
				// The swatch sits at fixed screen coordinates, so the click lands on known pixels.
				swatch.Bounds = new Rectangle(600, 500, 100, 100);
				// The Rec. 601 luma here is 0.299·200 + 0.587·100 + 0.114·50 = 124.2, which rounds
				// to 124.
				swatch.BackColor = Color.FromArgb(200, 100, 50);
				swatch.Show();
				Ui.Pump();
				LevelsControl adjust = h.Page.Effect<LevelsControl>(CLEffectType.Adjust);
				CheckBox dropper = Ui.Get<CheckBox>(adjust, "lvGrayDropper");
				dropper.Checked = true;
				Ui.Pump();
				int clicks = 0;
				adjust.MouseDown += delegate { clicks++; };

				Ui.Click(swatch, new Point(50, 50), 1);
				Assert.Equal(0, clicks);
				// After one pick, the dropper clears itself.
				Assert.False(dropper.Checked);
				// A gray pick leaves a negative gamma.
				Assert.True(h.Backend.Props().m_LvInGamma < 0);
				// Luma of (200, 100, 50) is 124, which the mid mark shows again.
				Assert.Equal(124, Ui.Get<NValueBar>(adjust, "inRangeBar").MidValue);

				// Black lies at the input low, where gamma still has a value.
				swatch.BackColor = Color.Black;
				dropper.Checked = true;
				Ui.Pump();
				// Elsewhere on the swatch, so that the two clicks do not make a double click.
				Ui.Click(swatch, new Point(20, 80), 1);
				Assert.False(dropper.Checked);
				// A pick at the input low of 0 must not give NaN.
				Assert.False(float.IsNaN(h.Backend.Props().m_LvInGamma));
			}
		}
	}
}
