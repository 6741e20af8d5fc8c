// Stand-in for Windows' WGL font outlines (Tao.Platform.Windows), which Linux lacks: it holds only
// what Font3D calls. The outlines come from System.Drawing and are drawn as GL line loops, in
// both formats, with no extrusion and no tessellation.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Tao.OpenGl;

namespace Tao.Platform.Windows
{
	public class Wgl
	{
		public const int WGL_FONT_LINES		= 0;
		public const int WGL_FONT_POLYGONS	= 1;

		// the one device context: that of the current GL context
		private static IntPtr currentDC = new IntPtr(1);

		// outlines are taken at this em size and scaled so that one em is 1.0 unit
		private const float EM = 100f;

		public static IntPtr wglGetCurrentDC()
		{
			return currentDC;
		}

		public static bool wglUseFontOutlines(IntPtr hdc, int first, int count, int listBase, float deviation,
			float extrusion, int format, Gdi.GLYPHMETRICSFLOAT[] metrics)
		{
			Font font = Gdi.GetSelectedFont(hdc);
			FontFamily family = font.FontFamily;
			float ascent = EM * family.GetCellAscent(font.Style) / family.GetEmHeight(font.Style);
			StringFormat sf = (StringFormat)StringFormat.GenericTypographic.Clone();
			sf.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;

			using(Bitmap bmp = new Bitmap(1, 1))
			using(Graphics g = Graphics.FromImage(bmp))
			{
				for(int i = 0; i < count; i++)
				{
					string ch = "" + (char)(first + i);
					float advance = g.MeasureString(ch, font, new PointF(0, 0), sf).Width / EM;

					GraphicsPath path = new GraphicsPath();
					path.AddString(ch, family, (int)font.Style, EM, new PointF(0, 0), sf);
					path.Flatten();

					metrics[i].gmfBlackBoxY = path.PointCount > 0 ? path.GetBounds().Height / EM : 0;
					metrics[i].gmfCellIncX = advance;

					Gl.glNewList(listBase + i, Gl.GL_COMPILE);
					if(path.PointCount > 0)
					{
						PointF[] pts = path.PathPoints;
						byte[] types = path.PathTypes;
						for(int p = 0; p < pts.Length; p++)
						{
							if((types[p] & (byte)PathPointType.PathTypeMask) == (byte)PathPointType.Start)
							{
								if(p > 0)
									Gl.glEnd();
								Gl.glBegin(Gl.GL_LINE_LOOP);
							}
							// y up from the baseline
							Gl.glVertex3f(pts[p].X / EM, (ascent - pts[p].Y) / EM, 0);
						}
						Gl.glEnd();
					}
					Gl.glTranslatef(advance, 0, 0);
					Gl.glEndList();
					path.Dispose();
				}
			}
			return true;
		}
	}
}
