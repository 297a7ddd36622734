using System;
using System.Drawing;
using System.Windows.Forms;

namespace Belrino
{
	/// <summary>
	/// Range helpers shared by the effect pages.
	/// </summary>
	static class Util
	{
		public static int Clamp(int value, int min, int max)
		{
			return Math.Max(min, Math.Min(max, value));
		}

		public static void SetClampedValue(NumericUpDown edit, int value)
		{
			edit.Value = Math.Max(edit.Minimum, Math.Min(edit.Maximum, value));
		}

		public static void SetClampedValue(TrackBar bar, int value)
		{
			bar.Value = Clamp(value, bar.Minimum, bar.Maximum);
		}

		/// <summary>
		/// A bar and its edit show one value, so both must cover the same range.
		/// </summary>
		public static void ThrowIfIncompatibleProperties(TrackBar bar, NumericUpDown edit)
		{
			if (bar.Minimum != edit.Minimum || bar.Maximum != edit.Maximum)
			{
				throw new ArgumentException(bar.Name + " and " + edit.Name + " have different ranges");
			}
		}

		public static void ThrowIfIncompatibleProperties(NumericUpDown edit, TrackBar bar)
		{
			ThrowIfIncompatibleProperties(bar, edit);
		}

		/// <summary>
		/// Rec. 601 luma, 0..255.
		/// </summary>
		public static short GetLuma(Color c)
		{
			return (short)Math.Round(0.299 * c.R + 0.587 * c.G + 0.114 * c.B);
		}
	}
}
