// Stand-in for Windows' GDI font calls (Tao.Platform.Windows), which Linux lacks: it holds only
// what Font3D calls. A font is a System.Drawing font kept under a handle.
using System;
using System.Collections;
using System.Drawing;

namespace Tao.Platform.Windows
{
	public class Gdi
	{
		public const int FW_DONTCARE			= 0;
		public const int FW_BOLD				= 700;
		public const int ANSI_CHARSET			= 0;
		public const int OUT_TT_PRECIS			= 4;
		public const int CLIP_DEFAULT_PRECIS	= 0;
		public const int ANTIALIASED_QUALITY	= 4;
		public const int FF_DONTCARE			= 0;
		public const int DEFAULT_PITCH			= 0;

		public struct GLYPHMETRICSFLOAT
		{
			public float gmfBlackBoxY;
			public float gmfCellIncX;
		}

		// handle -> Font, and device context -> the Font selected into it
		private static Hashtable fonts = new Hashtable();
		private static Hashtable selected = new Hashtable();
		private static int lastHandle = 0;

		public static IntPtr CreateFont(int height, int width, int escapement, int orientation, int weight,
			bool italic, bool underline, bool strikeout, int charSet, int outputPrecision, int clipPrecision,
			int quality, int pitchAndFamily, string faceName)
		{
			FontStyle style = FontStyle.Regular;
			if(weight >= FW_BOLD)
				style |= FontStyle.Bold;
			if(italic)
				style |= FontStyle.Italic;

			lastHandle++;
			fonts[lastHandle] = new Font(faceName, 100f, style, GraphicsUnit.Pixel);
			return new IntPtr(lastHandle);
		}

		public static IntPtr SelectObject(IntPtr hdc, IntPtr obj)
		{
			selected[hdc] = fonts[obj.ToInt32()];
			return IntPtr.Zero;
		}

		public static bool DeleteObject(IntPtr obj)
		{
			if(!fonts.ContainsKey(obj.ToInt32()))
				return false;
			fonts.Remove(obj.ToInt32());
			return true;
		}

		internal static Font GetSelectedFont(IntPtr hdc)
		{
			return (Font)selected[hdc];
		}
	}
}
