/*
 * Checks two Util helpers on stock WinForms controls: the range-compatibility check for a paired
 * slider and number box, and setting a value clamped to a control's range.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace Belrino.Tests
{
	public class UtilTests
	{
		[Fact]
		public void APairWithDifferentRangesIsRefusedInEitherOrder()
		{
			TrackBar bar = new TrackBar { Minimum = 0, Maximum = 100 };
			NumericUpDown edit = new NumericUpDown { Minimum = 0, Maximum = 100 };
			Util.ThrowIfIncompatibleProperties(bar, edit);
			edit.Maximum = 255;
			// A mismatch in either Maximum or Minimum throws, whichever control is passed first.
			Assert.Throws<ArgumentException>(() => Util.ThrowIfIncompatibleProperties(bar, edit));
			edit.Maximum = 100;
			edit.Minimum = -100;
			Assert.Throws<ArgumentException>(() => Util.ThrowIfIncompatibleProperties(edit, bar));
		}

		[Fact]
		public void SetClampedValueKeepsAStoredValueInsideTheControl()
		{
			TrackBar bar = new TrackBar { Minimum = -100, Maximum = 100 };
			NumericUpDown edit = new NumericUpDown { Minimum = 0, Maximum = 100 };
			// 300 is clamped to the bar's 100, and -5 to the box's 0.
			Util.SetClampedValue(bar, 300);
			Util.SetClampedValue(edit, -5);
			Assert.Equal(100, bar.Value);
			Assert.Equal(0, edit.Value);
		}
	}
}
