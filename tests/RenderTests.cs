/*
 * Runs GL checks on the shared test context. RenderUtils textures are inspected through their
 * level sizes and through texels read back. Font3D text is drawn into the framebuffer and judged
 * by how many pixels it lights and on which side of the origin they fall. Every GL call sits
 * inside a GlContext.Run delegate so that it runs on the thread that owns the context, and a
 * failed assertion there is rethrown to the test.
 */
using System.Drawing;
using Xunit;
using Tao.OpenGl;
using sk.allanix.sphere.gui.render;

namespace sk.allanix.sphere.tests
{
	public class RenderTests
	{
		/// <summary>
		/// Binding the texture here is a side effect that Texel relies on before it calls
		/// glGetTexImage.
		/// </summary>
		private static int Level(int tex, int level, int what)
		{
			int[] v = new int[1];
			Gl.glBindTexture(Gl.GL_TEXTURE_2D, tex);
			Gl.glGetTexLevelParameteriv(Gl.GL_TEXTURE_2D, level, what, v);
			return v[0];
		}

		// the colour of a texel of level 0 read back as bytes of red, green and blue
		private static Color Texel(int tex, int x, int y)
		{
			int w = Level(tex, 0, Gl.GL_TEXTURE_WIDTH);
			int h = Level(tex, 0, Gl.GL_TEXTURE_HEIGHT);
			byte[] px = new byte[w * h * 4];
			Gl.glGetTexImage(Gl.GL_TEXTURE_2D, 0, Gl.GL_RGBA, Gl.GL_UNSIGNED_BYTE, px);
			// The buffer holds four bytes per texel in row order, so texel (x, y) starts at byte
			// (y * w + x) * 4, in red, green, blue, alpha order.
			int i = (y * w + x) * 4;
			return Color.FromArgb(px[i + 3], px[i], px[i + 1], px[i + 2]);
		}

		private static void Close(Color want, Color got)
		{
			// the textures are stored at 4 bits a channel
			Assert.InRange(got.R, want.R - 17, want.R + 17);
			Assert.InRange(got.G, want.G - 17, want.G + 17);
			Assert.InRange(got.B, want.B - 17, want.B + 17);
		}

		private static Bitmap Filled(int w, int h, Color c)
		{
			Bitmap b = new Bitmap(w, h);
			using(Graphics g = Graphics.FromImage(b))
				g.Clear(c);
			return b;
		}

		[Fact]
		public void Textures()
		{
			GlContext.Run(delegate
			{
				int[] tex = new int[4];
				Gl.glGenTextures(4, tex);

				RenderUtils.SetTexture(Filled(64, 32, Color.Red), tex[0], false, false);
				Assert.Equal(64, Level(tex[0], 0, Gl.GL_TEXTURE_WIDTH));
				Close(Color.Red, Texel(tex[0], 5, 5));

				RenderUtils.SetTexture(Filled(64, 32, Color.Blue), tex[1], true, true);
				// When the third argument is true, a level-1 image of half the width exists: 64 /
				// 2 = 32 here, and 16 / 2 = 8 below.
				Assert.Equal(32, Level(tex[1], 1, Gl.GL_TEXTURE_WIDTH));
				Close(Color.Blue, Texel(tex[1], 5, 5));

				RenderUtils.SetTexture(Filled(16, 16, Color.Lime), tex[2], true, false);
				Assert.Equal(8, Level(tex[2], 1, Gl.GL_TEXTURE_WIDTH));
				RenderUtils.SetTexture(Filled(16, 16, Color.Lime), tex[3], false, true);
				Assert.Equal(16, Level(tex[3], 0, Gl.GL_TEXTURE_HEIGHT));

				// a null image leaves the texture as it was
				RenderUtils.SetTexture(null, tex[0], false, false);
				Assert.Equal(64, Level(tex[0], 0, Gl.GL_TEXTURE_WIDTH));

				RenderUtils.CreateLabelTexture("Label", tex[0], Filled(8, 8, Color.Yellow), false);
				// The label texture is 512 texels wide whatever the size of the background image,
				// and its corner takes the background's colour.
				Assert.Equal(512, Level(tex[0], 0, Gl.GL_TEXTURE_WIDTH));
				Close(Color.Yellow, Texel(tex[0], 1, 1));
				RenderUtils.CreateLabelTexture("Label", tex[1], null, true);
				// With no background image and the last argument true, the corner takes the system
				// inactive-caption colour.
				Close(SystemColors.InactiveCaption, Texel(tex[1], 1, 1));

				RenderUtils.CreateIconLabelTexture("Icon", tex[2], false);
				Assert.Equal(256, Level(tex[2], 0, Gl.GL_TEXTURE_WIDTH));
				Assert.Equal(64, Level(tex[2], 0, Gl.GL_TEXTURE_HEIGHT));

				RenderUtils.deleteTexture(tex[3]);
				Assert.False(Gl.glIsTexture(tex[3]));
				// No GL error is pending after all the calls above.
				Assert.Equal(Gl.GL_NO_ERROR, Gl.glGetError());
			});
		}

		// draws the text at the origin, 64 pixels to a unit, and counts the lit pixels and the
		// lit columns and rows on either side of the origin
		private static int Draw(Font3D f, string text, FontVerticalAlignment v, FontHorizontalAlignment h,
			float scale, out int left, out int right, out int below, out int above)
		{
			int size = GlContext.SIZE;
			Gl.glViewport(0, 0, size, size);
			Gl.glMatrixMode(Gl.GL_PROJECTION);
			Gl.glLoadIdentity();
			// The origin falls on the boundary between pixels 127 and 128 on each axis.
			Gl.glOrtho(-2, 2, -2, 2, -1, 1);
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			Gl.glLoadIdentity();
			Gl.glClearColor(0, 0, 0, 1);
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT);
			Gl.glColor3f(1, 1, 1);
			f.RenderString(text, v, h, scale);

			byte[] px = new byte[size * size];
			// One byte of red per pixel, with no padding between rows, matches the size * size
			// buffer.
			Gl.glPixelStorei(Gl.GL_PACK_ALIGNMENT, 1);
			Gl.glReadPixels(0, 0, size, size, Gl.GL_RED, Gl.GL_UNSIGNED_BYTE, px);
			int lit = 0;
			left = right = below = above = 0;
			for(int y = 0; y < size; y++)
				for(int x = 0; x < size; x++)
					if(px[y * size + x] > 128)
					{
						lit++;
						// Columns 127 and 128, on either side of the origin, count toward neither
						// side, so a glyph that touches the origin is not counted against its
						// alignment.
						if(x < size / 2 - 1) left++;
						if(x > size / 2) right++;
						// Readback rows start at the bottom, so small values of y lie below the
						// origin.
						if(y < size / 2 - 1) below++;
						if(y > size / 2) above++;
					}
			return lit;
		}

		[Fact]
		public void Text3D()
		{
			GlContext.Run(delegate
			{
				Font3D f = new Font3D("", "Sans", 32, 96, 0, 20, 0.1f, 0f, false, 0, 0, false, false, false, false);
				int l, r, b, a;
				int m = Draw(f, "M", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a);
				// Top and Left alignment put the whole glyph above the origin and to its right.
				Assert.True(m > 100 && l == 0 && b == 0, "M at top left: " + m + " " + l + " " + b);
				int dot = Draw(f, ".", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a);
				Assert.True(dot * 3 < m, ". against M: " + dot + " " + m);
				int mm = Draw(f, "MM", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a);
				// Two glyphs should light about twice the pixels of one, between 1.7 and 2.3 times
				// as many.
				Assert.InRange(mm, m * 17 / 10, m * 23 / 10);

				Draw(f, "MM", FontVerticalAlignment.Middle, FontHorizontalAlignment.Center, 1, out l, out r, out b, out a);
				Assert.True(l > 0 && r > 0 && b > 0 && a > 0, "centred");
				Draw(f, "MM", FontVerticalAlignment.Bottom, FontHorizontalAlignment.Right, 1, out l, out r, out b, out a);
				// Bottom and Right alignment put the text below the origin and to its left.
				Assert.True(l > 0 && r == 0 && b > 0 && a == 0, "bottom right");
				int half = Draw(f, "M", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 0.5f, out l, out r, out b, out a);
				// Half the scale should light 40 to 60 percent as many pixels, so the count is
				// expected to follow size roughly linearly.
				Assert.InRange(half, m * 4 / 10, m * 6 / 10);

				// a character out of the font's range is left out of the measure
				Draw(f, "M\nM", FontVerticalAlignment.Middle, FontHorizontalAlignment.Center, 1, out l, out r, out b, out a);
				Assert.True(l > 0 && r > 0, "centred with a newline");

				// a font name, where given, is used before the family name
				Font3D mono = new Font3D("", "DejaVu Sans Mono", 32, 96, 0, 20, 0.1f, 0f, false, 0, 0, false, false, false, false);
				Font3D named = new Font3D("DejaVu Sans Mono", "DejaVu Serif", 32, 96, 0, 20, 0.1f, 0f, false, 0, 0, false, false, false, false);
				Assert.Equal(Draw(mono, "iM", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a),
					Draw(named, "iM", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a));
				mono.Dispose();
				named.Dispose();

				f.Dispose();
				// After Dispose the font draws nothing.
				Assert.Equal(0, Draw(f, "M", FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1, out l, out r, out b, out a));
			});
		}
	}
}
