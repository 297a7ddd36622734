using System;
using System.Drawing;

namespace Belrino.Properties
{
	/// <summary>
	/// The pages' images, embedded as PNG files beside this one. The original art is missing:
	/// each PNG is a blank placeholder.
	/// </summary>
	internal static class Resources
	{
		static Bitmap Load(string name)
		{
			return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Belrino.Properties." + name + ".png"));
		}

		internal static Bitmap resetarrow { get { return Load("resetarrow"); } }
		internal static Bitmap logo1 { get { return Load("logo1"); } }
		internal static Bitmap uparrow { get { return Load("uparrow"); } }
		internal static Bitmap downarrow { get { return Load("downarrow"); } }
		internal static Bitmap gdrop { get { return Load("gdrop"); } }
		internal static Bitmap wdrop { get { return Load("wdrop"); } }
		internal static Bitmap bdrop { get { return Load("bdrop"); } }
		internal static Bitmap wbdrop { get { return Load("wbdrop"); } }
	}
}
