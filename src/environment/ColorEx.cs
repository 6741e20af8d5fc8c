/*
 * Stores a color as float channels meant for 0 to 1, with alpha set to 1 by every constructor; the
 * byte, Color and HTML-string constructors divide by 255.
 */
using System.Drawing;

namespace sk.allanix.sphere.environment
{
	public class ColorEx
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public ColorEx( float _r, float _g, float _b)
		{
			r = _r;
			g = _g;
			b = _b;
			a = 1.0f;
		}

		public ColorEx(byte _r, byte _g, byte _b)
		{
			r = _r/255.0f;
			g = _g/255.0f;
			b = _b/255.0f;
			a = 1.0f;
		}

		public ColorEx(Color col):
			this(col.R,col.G,col.B)
		{
		}

		public ColorEx(string col):
			this(ColorTranslator.FromHtml(col))
		{
		}

		public Color toColorRGB()
		{
			// Channels are multiplied back by 255 and truncated, so 0.5 gives 127; a channel above
			// 1 or below 0 makes Color.FromArgb throw.
			return Color.FromArgb(
				(int)(r*255.0f),
				(int)(g*255.0f),
				(int)(b*255.0f)
				);
		}

		public Color toColorRGBA()
		{
			return Color.FromArgb(
				(int)(a*255.0f),
				(int)(r*255.0f),
				(int)(g*255.0f),
				(int)(b*255.0f)
				);
		}

		public override string ToString()
		{
			return ColorTranslator.ToHtml(toColorRGB());
		}

	}
}
