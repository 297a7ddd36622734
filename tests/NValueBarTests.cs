using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Belrino.Tests
{
	/// <summary>
	/// Exercises NValueBar directly. The tests cover how dragged marks stop short of their
	/// neighbours and which events a drag raises. They also cover stepping with the keyboard,
	/// drawing signs, and the reset raised by a double-click.
	/// </summary>
	public class NValueBarTests
	{
		static NValueBar Show(Form form)
		{
			// With a width of 344 pixels, the mark positions in m_MarkPos can be checked.
			NValueBar bar = new NValueBar { Width = 344 };
			form.Controls.Add(bar);
			form.Show();
			return bar;
		}

		[Fact]
		public void DraggingRaisesChangingAndStopsShortOfTheNeighbour()
		{
			using (Form form = new Form())
			{
				NValueBar bar = Show(form);
				List<string> seen = new List<string>();
				bar.MidChanging += (s, e) => seen.Add(e.Event + " " + e.Mark + " " + bar.MidValue);
				bar.MidChanged += (s, e) => seen.Add(e.Event + " " + e.Mark);

				Ui.Drag(bar, 1, 300);
				int[] pos = Ui.Get<int[]>(bar, "m_MarkPos");
				// The dragged mid mark stops 8 pixels to the left of the high mark.
				Assert.Equal(pos[2] - 8, pos[1]);
				Assert.True(bar.MidValue < bar.HighValue && bar.MidValue > 200);
				// A single drag raises one Changing, which already sees the new MidValue, and then
				// one Changed.
				Assert.Equal(new[] { "Changing Mid " + bar.MidValue, "Changed Mid" }, seen);

				bar.HighEnabled = false;
				Ui.Drag(bar, 1, 300);
				// With high disabled, mid can travel up to the maximum of 255.
				Assert.Equal(255, bar.MidValue);
				// Low still stops short of mid when high is off, and high does when low is off.
				Ui.Drag(bar, 0, 400);
				Assert.True(bar.LowValue < bar.MidValue);
				bar.HighEnabled = true;
				bar.LowEnabled = false;
				Ui.Drag(bar, 1, -200);
				Ui.Drag(bar, 2, -400);
				Assert.True(bar.HighValue > bar.MidValue);

				// On a track narrower than the range, the marks not dragged keep their values.
				bar.Width = 100;
				bar.LowEnabled = true;
				bar.LowValue = 0;
				bar.MidValue = 129;
				Ui.Drag(bar, 0, 5);
				Assert.Equal(129, bar.MidValue);
			}
		}

		[Fact]
		public void TheRightKeyStepsTheMarkLastPressed()
		{
			// As in the host, the window that is active is not the bar's own: the frame's is.
			// The frame stands apart, so that it cannot cover the bar's form and take the click.
			using (Form frame = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(600, 400) })
			using (Form form = new Form())
			{
				NValueBar bar = Show(form);
				frame.Show();
				bar.Refresh();
				List<string> seen = new List<string>();
				bar.LowChanging += (s, e) => seen.Add(e.Mark + " " + bar.LowValue);

				int low = bar.LowValue;
				// The click lands on the low mark, which makes it the mark that the arrow key
				// steps.
				Ui.Click(bar, new Point(Ui.Get<int[]>(bar, "m_MarkPos")[0], 20), 1);
				Ui.Key("Right");
				// One press of Right raises exactly one LowChanging, which raises the value by 1.
				Assert.Equal(new[] { "Low " + (low + 1) }, seen);
			}
		}

		[Fact]
		public void SignsAddAPlusAndLeaveTheMinusToTheNumber()
		{
			using (Form form = new Form())
			{
				NValueBar signed = Show(form);
				NValueBar plain = new NValueBar { Width = 344 };
				form.Controls.Add(plain);
				signed.ShowSigns = true;
				foreach (NValueBar bar in new[] { signed, plain })
				{
					bar.Minimum = -100;
					bar.Maximum = 100;
					bar.LowEnabled = bar.MidEnabled = false;
				}

				signed.HighValue = plain.HighValue = -20;
				// At -20 both bars draw the same minus, while at +20 only the signed bar adds a
				// plus.
				Assert.Equal(Image(plain), Image(signed));
				signed.HighValue = plain.HighValue = 20;
				Assert.NotEqual(Image(plain), Image(signed));
			}
		}

		static string Image(NValueBar bar)
		{
			using (Bitmap b = new Bitmap(bar.Width, bar.Height))
			{
				// Every pixel's ARGB value goes into the string, so Assert.Equal compares the
				// whole drawing.
				bar.DrawToBitmap(b, new Rectangle(Point.Empty, b.Size));
				System.Text.StringBuilder pixels = new System.Text.StringBuilder();
				for (int y = 0; y < b.Height; ++y)
					for (int x = 0; x < b.Width; ++x)
						pixels.Append(b.GetPixel(x, y).ToArgb()).Append(',');
				return pixels.ToString();
			}
		}

		[Fact]
		public void DoubleClickOnAMarkRaisesResetting()
		{
			using (Form form = new Form())
			{
				NValueBar bar = Show(form);
				bar.Refresh();
				List<NvbMark> reset = new List<NvbMark>();
				bar.LowResetting += (s, e) => reset.Add(e.Mark);
				bar.HighResetting += (s, e) => reset.Add(e.Mark);

				int[] pos = Ui.Get<int[]>(bar, "m_MarkPos");
				Ui.Raise(bar, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, pos[2], 20, 0));
				Ui.Raise(bar, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, pos[1] + 40, 20, 0));
				// Only the double-click on the high mark raises a reset, and the click 40 pixels
				// right of mid raises none.
				Assert.Equal(NvbMark.High, Assert.Single(reset));
			}
		}
	}
}
