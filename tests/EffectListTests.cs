using System;
using System.Linq;
using System.Windows.Forms;
using Belrino.Stubs;
using Xunit;

namespace Belrino.Tests
{
	/// <summary>
	/// Checks the effect list on a ColorLabPP page: the row order, the enabled state, the
	/// selection, the up and down buttons, and the confirmed reset. Each check compares the rows or
	/// the filter's arrays after the change.
	/// </summary>
	public class EffectListTests
	{
		static string[] Rows(ColorLabPP page)
		{
			// Each row becomes its text, then "+" if checked or "-" if not, then "*" if selected.
			// For example, "Adjust+*".
			return Ui.Get<ListView>(page, "pageList").Items.Cast<ListViewItem>()
				.Select(r => r.Text + (r.Checked ? "+" : "-") + (r.Selected ? "*" : "")).ToArray();
		}

		[Fact]
		public void RowsFollowTheFilterAndTheFirstEnabledEffectIsShown()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				// The default m_ETForIndex {3, 2, 1, 4} lists Adjust, Black & White, 6-vector and
				// Blur in that order.
				Assert.Equal(new[] { "Adjust+*", "Black & White+", "6-vector+", "Blur+" }, Rows(h.Page));
				Assert.Equal("Adjust", Ui.Get<ToolStripLabel>(h.Page, "effectLabel").Text);
				Assert.True(h.Page.Effect<CLControl>(CLEffectType.Adjust).Visible);
			}
		}

		[Fact]
		public void ADisabledFirstEffectIsPassedOver()
		{
			ColorLabFilter filter = new ColorLabFilter();
			COLORLABPROPS props = filter.Props();
			// Adjust equals Levels, which is value 3, so this clears m_ETEnabled[3].
			props.m_ETEnabled[(byte)CLEffectType.Adjust] = 0;
			// The props are stored before the frame exists, so the page reads them when it is
			// activated.
			filter.PutProps(ref props);
			using (ColorLabPP page = new ColorLabPP())
			using (Frame frame = new Frame(page, filter))
			{
				frame.Show();
				Ui.Pump();
				// Adjust is disabled, so the first enabled row, Black & White, becomes the
				// selected one.
				Assert.Equal(new[] { "Adjust-", "Black & White+*", "6-vector+", "Blur+" }, Rows(page));
				Assert.False(page.Effect<CLControl>(CLEffectType.Adjust).Controls["groupBox1"].Enabled);
				frame.Close();
			}
		}

		[Fact]
		public void UncheckingARowDisablesItsEffectButNotTheBlend()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				// Row 3 is Blur, whose effect value is 4, so m_ETEnabled[4] becomes 0.
				Ui.Get<ListView>(h.Page, "pageList").Items[3].Checked = false;
				Ui.Pump();
				Assert.Equal(new byte[] { 0, 1, 1, 1, 0 }, h.Backend.Props().m_ETEnabled);
				CLControl blur = h.Page.Effect<CLControl>(CLEffectType.Blur);
				Assert.False(blur.Controls["groupBox1"].Enabled);
				Assert.True(h.Page.Effect<CLControl>(CLEffectType.Six).Controls["groupBox1"].Enabled);
				// Six stays enabled, but its blend bar is disabled.
				Assert.False(h.Page.Effect<CLControl>(CLEffectType.Six).Controls["blendBar"].Enabled);
			}
		}

		[Fact]
		public void SelectingARowShowsItsPageAndTitle()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.Blur);
				Assert.Equal("Blur", Ui.Get<ToolStripLabel>(h.Page, "effectLabel").Text);
				Assert.True(h.Page.Effect<CLControl>(CLEffectType.Blur).Visible);
				Assert.False(h.Page.Effect<CLControl>(CLEffectType.Adjust).Visible);
				Assert.Equal("Blur+*", Rows(h.Page)[3]);
			}
		}

		[Fact]
		public void UpAndDownSwapNeighboursAndTheRowsFollow()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				ToolStripButton up = Ui.Get<ToolStripButton>(h.Page, "upBtn");
				ToolStripButton down = Ui.Get<ToolStripButton>(h.Page, "downBtn");
				h.Page.Select(CLEffectType.BlackWhite);
				up.PerformClick();
				Ui.Pump();
				// Up swaps the selected row with the one above it: {3, 2, 1, 4} becomes {2, 3, 1,
				// 4}.
				Assert.Equal(new byte[] { 2, 3, 1, 4 }, h.Backend.Props().m_ETForIndex);
				Assert.Equal(new[] { "Black & White+*", "Adjust+", "6-vector+", "Blur+" }, Rows(h.Page));

				up.PerformClick();
				Ui.Pump();
				// Up on the top row changes nothing.
				Assert.Equal(new byte[] { 2, 3, 1, 4 }, h.Backend.Props().m_ETForIndex);

				h.Page.Select(CLEffectType.Six);
				down.PerformClick();
				Ui.Pump();
				Assert.Equal(new[] { "Black & White+", "Adjust+", "Blur+", "6-vector+*" }, Rows(h.Page));
				down.PerformClick();
				Ui.Pump();
				// Down moves 6-vector (value 1) from row 2 to row 3, and a second Down on the last
				// row changes nothing.
				Assert.Equal(new byte[] { 2, 3, 4, 1 }, h.Backend.Props().m_ETForIndex);
			}
		}

		[Fact]
		public void ResetCurrentEffectRestoresItsDefaultsOnlyWhenConfirmed()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				COLORLABPROPS props = h.Backend.Props();
				props.m_BwVectorWeights[2] = 150;
				props.m_HBlur = 300;
				h.Backend.PutProps(ref props);
				Ui.Pump();
				h.Page.Select(CLEffectType.BlackWhite);
				ToolStripButton reset = Ui.Get<ToolStripButton>(h.Page, "resetEffectBtn");

				Ui.Answer("No");
				reset.PerformClick();
				Ui.Pump();
				// Answering No leaves the weights untouched.
				Assert.Equal(150, h.Backend.Props().m_BwVectorWeights[2]);

				Ui.Answer("Yes");
				reset.PerformClick();
				Ui.Pump();
				Assert.Equal(new[] { 40, -20, 60, 20, 80, 60 }, h.Backend.Props().m_BwVectorWeights);
				// The reset restores only the selected effect's fields, so Blur's 300 survives.
				Assert.Equal(300, h.Backend.Props().m_HBlur);
			}
		}
	}
}
