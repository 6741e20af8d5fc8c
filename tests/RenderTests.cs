using System.Drawing;
using Xunit;
using Tao.OpenGl;
using sk.allanix.sphere.gui.render;

namespace sk.allanix.sphere.tests
{
	public class RenderTests
	{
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
				Assert.Equal(512, Level(tex[0], 0, Gl.GL_TEXTURE_WIDTH));
				Close(Color.Yellow, Texel(tex[0], 1, 1));
				RenderUtils.CreateLabelTexture("Label", tex[1], null, true);
				Close(SystemColors.InactiveCaption, Texel(tex[1], 1, 1));

				RenderUtils.CreateIconLabelTexture("Icon", tex[2], false);
				Assert.Equal(256, Level(tex[2], 0, Gl.GL_TEXTURE_WIDTH));
				Assert.Equal(64, Level(tex[2], 0, Gl.GL_TEXTURE_HEIGHT));

				RenderUtils.deleteTexture(tex[3]);
				Assert.False(Gl.glIsTexture(tex[3]));
				Assert.Equal(Gl.GL_NO_ERROR, Gl.glGetError());
			});
		}
	}
}
