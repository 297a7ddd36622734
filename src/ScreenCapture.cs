using System;
using System.Drawing;

namespace Belrino
{
	static class ScreenCapture
	{
		/// <summary>
		/// The colour of the screen pixel at x, y (screen coordinates).
		/// </summary>
		public static Color Pick(int x, int y)
		{
			using (Bitmap bmp = new Bitmap(1, 1))
			{
				using (Graphics g = Graphics.FromImage(bmp))
				{
					g.CopyFromScreen(x, y, 0, 0, new Size(1, 1));
				}
				return bmp.GetPixel(0, 0);
			}
		}
	}
}
