/*
 * Drags and double-clicks marks on the Black & White weight bars. The tests check that each bar
 * writes only its own slot in m_BwVectorWeights.
 */
using System;
using System.Windows.Forms;
using Belrino.Stubs;
using Xunit;

namespace Belrino.Tests
{
	public class BwControlTests
	{
		[Fact]
		public void AWeightBarsChangeAndResetReachItsOwnIndex()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.BlackWhite);
				BwControl bw = h.Page.Effect<BwControl>(CLEffectType.BlackWhite);
				NValueBar cyan = Ui.Get<NValueBar>(bw, "cyanBar");
				// Mark 2 is the high mark. The cyan bar owns slot 3 of the weights, whose default
				// is 20.
				Ui.Drag(cyan, 2, 50);
				Assert.True(cyan.HighValue > 20);
				Assert.Equal(new[] { 40, -20, 60, cyan.HighValue, 80, 60 }, h.Backend.Props().m_BwVectorWeights);

				int x = Ui.Get<int[]>(cyan, "m_MarkPos")[2];
				// A double-click at the high mark's x resets slot 3 alone back to 20.
				Ui.Raise(cyan, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, x, 20, 0));
				Ui.Pump();
				Assert.Equal(new[] { 40, -20, 60, 20, 80, 60 }, h.Backend.Props().m_BwVectorWeights);
				Assert.Equal(20, cyan.HighValue);
			}
		}

		[Fact]
		public void TheRedMarkDragsThoughHiddenMarksWereSetBeforePainting()
		{
			using (var h = new PageHost<ColorLabPP, ColorLabFilter>())
			{
				h.Page.Select(CLEffectType.BlackWhite);
				NValueBar red = Ui.Get<NValueBar>(h.Page.Effect<BwControl>(CLEffectType.BlackWhite), "redBar");
				Ui.Drag(red, 2, 40);
				// The red bar writes slot 0, whose default is 40.
				Assert.True(red.HighValue > 40);
				Assert.Equal(red.HighValue, h.Backend.Props().m_BwVectorWeights[0]);
			}
		}
	}
}
