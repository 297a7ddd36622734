using System;
using System.Windows.Forms;
using Belrino.Stubs;
using Belrino.Transitions;
using Xunit;

namespace Belrino.Tests
{
	/// <summary>
	/// Sets the linear wipe's angle and feather on a TransLabPP page over a TransitionStub. The
	/// test checks that both reach the transition and that the paired controls follow, then resets
	/// both to zero.
	/// </summary>
	public class LinearWipeTests
	{
		[Fact]
		public void AngleAndFeatherReachTheTransitionAndResetToZero()
		{
			using (var h = new PageHost<TransLabPP, TransitionStub>())
			{
				// TransLabPP's constructor adds only the wipe, so the wipe is control 0.
				LinearWipe wipe = (LinearWipe)h.Page.Controls[0];
				TrackBar angle = Ui.Get<TrackBar>(wipe, "angleBar");
				angle.Value = 90;
				// Assigning Value does not raise Scroll, so the scroll is raised by hand.
				Ui.Raise(angle, "OnScroll");
				Ui.Get<NumericUpDown>(wipe, "featherEdit").Value = 35;
				Ui.Pump();
				TRANSLABPROPS props;
				h.Backend.GetProps(out props);
				Assert.Equal(new uint[] { 90, 35 }, new[] { props.m_LWAngle, props.m_LWFeather });
				Assert.Equal(90, Ui.Get<NumericUpDown>(wipe, "angleEdit").Value);
				Assert.Equal(35, Ui.Get<TrackBar>(wipe, "featherBar").Value);

				Ui.Get<Button>(wipe, "angleReset").PerformClick();
				Ui.Get<Button>(wipe, "featherReset").PerformClick();
				Ui.Pump();
				h.Backend.GetProps(out props);
				// Both reset buttons store 0, which is the stub's starting value.
				Assert.Equal(new uint[] { 0, 0 }, new[] { props.m_LWAngle, props.m_LWFeather });
				Assert.Equal(0, angle.Value);
			}
		}
	}
}
