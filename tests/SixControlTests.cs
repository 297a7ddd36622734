/*
 * Works the six-vector colour control inside a hosted page and reads the results back from the
 * backend's props. Edits made through bars, checks and combos must land on the chosen vector only.
 * The transparent check follows the mask combo, and each reset restores one setting at a time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Belrino.Stubs;
using Xunit;

namespace Belrino.Tests
{
	public class SixControlTests
	{
		[Fact]
		public void EditsWriteTheChosenVector()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.Six);
				SixControl six = h.Page.Effect<SixControl>(CLEffectType.Six);
				ComboBox vector = Ui.Get<ComboBox>(six, "sixVectorCombo");
				// Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
				// event is raised by hand to make the control switch vectors.
				vector.SelectedIndex = 2;
				Ui.Raise(vector, "OnSelectionChangeCommitted");
				Ui.Pump();
				NValueBar hue = Ui.Get<NValueBar>(six, "sixHueBar");
				NValueBar sat = Ui.Get<NValueBar>(six, "sixSatBar");
				NValueBar light = Ui.Get<NValueBar>(six, "sixLumBar");
				// Each drag moves mark 2; the stored hue, saturation and lightness must then equal
				// each bar's HighValue.
				Ui.Drag(hue, 2, -40);
				Ui.Drag(sat, 2, 30);
				Ui.Drag(light, 2, -30);
				Ui.Get<CheckBox>(six, "sixInvertInfluenceCheck").Checked = true;
				Ui.Get<ComboBox>(six, "showMaskCombo").SelectedIndex = 2;
				Ui.Get<CheckBox>(six, "sixTransparentCheck").Checked = false;
				Ui.Pump();

				COLORLABPROPS props = h.Backend.Props();
				Assert.Equal(2, props.m_SixUiSelectedVector);
				CLSixVectorInfo blue = props.m_SixVectorInfo[2];
				Assert.True(blue.m_Hue < 0 && blue.m_Saturation > 100 && blue.m_Lightness < 100);
				Assert.Equal(new[] { hue.HighValue, sat.HighValue, light.HighValue, 1 },
					new[] { blue.m_Hue, blue.m_Saturation, blue.m_Lightness, blue.m_InvertMask });
				// Vector 0 was not chosen, so its saturation stays at 100.
				Assert.Equal(100, props.m_SixVectorInfo[0].m_Saturation);
				Assert.Equal(2, props.m_SixUiShowMask);
				Assert.Equal(0, props.m_SixUiTransparentMask);
				Assert.Equal(Color.FromArgb(0, 0, 255), Ui.Get<Panel>(six, "currentColorPanel").BackColor);
			}
		}

		[Fact]
		public void TransparentIsEnabledExactlyWhileAMaskIsShown()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				SixControl six = h.Page.Effect<SixControl>(CLEffectType.Six);
				ComboBox mask = Ui.Get<ComboBox>(six, "showMaskCombo");
				CheckBox transparent = Ui.Get<CheckBox>(six, "sixTransparentCheck");
				Assert.False(transparent.Enabled);
				mask.SelectedIndex = 1;
				Ui.Pump();
				Assert.True(transparent.Enabled);
				mask.SelectedIndex = 0;
				Ui.Pump();
				Assert.False(transparent.Enabled);
			}
		}

		[Fact]
		public void ResetsRestoreOneSettingOfTheStoredVector()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.Six);
				SixControl six = h.Page.Effect<SixControl>(CLEffectType.Six);
				NValueBar hue = Ui.Get<NValueBar>(six, "sixHueBar");
				NValueBar sat = Ui.Get<NValueBar>(six, "sixSatBar");
				Ui.Drag(hue, 2, 40);
				Ui.Drag(sat, 2, 40);

				// A real right-click through the X server opens the bar's menu; its reset item
				// returns only hue to 0 and leaves the dragged saturation in place.
				Ui.Click(hue, new Point(hue.Width / 2, 30), 3);
				Ui.Get<ToolStripMenuItem>(six, "resetItem").PerformClick();
				Ui.Pump();
				CLSixVectorInfo red = h.Backend.Props().m_SixVectorInfo[0];
				Assert.Equal(0, red.m_Hue);
				Assert.NotEqual(100, red.m_Saturation);

				// A double-click on the saturation bar brings saturation back to 100.
				Ui.Raise(sat, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 0, 30, 0));
				Ui.Pump();
				Assert.Equal(100, h.Backend.Props().m_SixVectorInfo[0].m_Saturation);
			}
		}
	}
}
