/*
 * Uploads bitmaps as OpenGL 2D textures under a texture id the caller picks, and builds label
 * textures by drawing text with GDI+ first. SetTexture frees any texture at that id, binds it,
 * locks the bitmap as 32-bit ARGB or 24-bit RGB and uploads it at 4 bits per channel, with or
 * without mipmaps. It disposes the bitmap after upload, and errors inside it are written to the
 * console instead of being thrown.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using Tao.OpenGl;

namespace sk.allanix.sphere.gui.render
{
	public class RenderUtils
	{
		public static void SetTexture(Bitmap image, int place, bool mipmap, bool alpha)
		{
			try
			{
				if (image == null )
					return;

				// Deleting first frees the old storage, and binding the same id afterwards starts
				// a fresh texture object.
				Gl.glDeleteTextures(1,new int[]{place});
			
				Rectangle rect = new Rectangle(0, 0, image.Width, image.Height);

				Gl.glBindTexture(Gl.GL_TEXTURE_2D, place );

				BitmapData bitmapdata;

				if(alpha)
				{
					// GDI+ keeps 32-bit ARGB pixels in memory as B, G, R, A bytes, which is why
					// the upload format is BGRA.
					bitmapdata = image.LockBits(rect,	ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);

					if(mipmap)
					{
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR_MIPMAP_NEAREST);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_S	, Gl.GL_CLAMP_TO_EDGE);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_T	, Gl.GL_CLAMP_TO_EDGE);
						
						// gluBuild2DMipmaps scales the image to power-of-two sizes and builds
						// every mipmap level from it.
						Glu.gluBuild2DMipmaps(Gl.GL_TEXTURE_2D, Gl.GL_RGBA4, image.Width, image.Height,
							  Gl.GL_BGRA_EXT, Gl.GL_UNSIGNED_BYTE, bitmapdata.Scan0);	
					}
					else
					{
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);

						Gl.glTexImage2D(Gl.GL_TEXTURE_2D, 0, Gl.GL_RGBA4, 
							image.Width, image.Height, 0,
							Gl.GL_BGRA_EXT, Gl.GL_UNSIGNED_BYTE,
							bitmapdata.Scan0);
					}

				}

				else
				{
					// GDI+ pads each 24-bit row to a multiple of 4 bytes, which matches GL's
					// default unpack alignment of 4.
					bitmapdata = image.LockBits(rect,	ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);

					if(mipmap)
					{
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR_MIPMAP_NEAREST);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_S	, Gl.GL_CLAMP_TO_EDGE);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_T	, Gl.GL_CLAMP_TO_EDGE);
						Glu.gluBuild2DMipmaps(Gl.GL_TEXTURE_2D, Gl.GL_RGB4, image.Width, image.Height,
							  Gl.GL_BGR_EXT, Gl.GL_UNSIGNED_BYTE, bitmapdata.Scan0);
					}
					else
					{
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MIN_FILTER, Gl.GL_LINEAR);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_MAG_FILTER, Gl.GL_LINEAR);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_S	, Gl.GL_CLAMP_TO_EDGE);
						Gl.glTexParameteri(Gl.GL_TEXTURE_2D, Gl.GL_TEXTURE_WRAP_T	, Gl.GL_CLAMP_TO_EDGE);
						Gl.glTexImage2D(Gl.GL_TEXTURE_2D,0,Gl.GL_RGB4,
							image.Width, image.Height,0,
							Gl.GL_BGR_EXT,Gl.GL_UNSIGNED_BYTE,
							bitmapdata.Scan0);
					}
				}

				// The bitmap is disposed here, so callers must not use it after the call.
				image.UnlockBits(bitmapdata);
				image.Dispose();
				GC.Collect();
			}
			catch(Exception e)
			{
				Console.WriteLine(e);
			}
		}

		public static void deleteTexture(int i)
		{
			Gl.glDeleteTextures(1,new int[]{i});
			System.GC.Collect();
		} 

		public static void CreateLabelTexture(string txt, int place, Bitmap bg, bool mipmap)
		{
			deleteTexture(place);
			// Labels are a fixed 512 by 32 image with the text drawn 8 pixels in from the
			// top-left, and text past the width is cut off.
			Bitmap b = new Bitmap(512,32);
			Graphics g = Graphics.FromImage(b);
			Font f = new Font("Arial",8);
			if(bg == null)
				g.FillRectangle(SystemBrushes.InactiveCaption,0,0,512,32);
			else
				g.DrawImage(bg,0,0,512, 32);
			try
			{
				g.DrawString(txt, f, SystemBrushes.ActiveCaptionText, 8.0f, 8.0f);
			}
			catch(Exception e)
			{
				Console.WriteLine(e);
			}
			f.Dispose();
			g.Dispose();
			SetTexture(b,place,mipmap, false);
		}

		public static void CreateIconLabelTexture(string txt, int place,  bool mipmap)
		{
			deleteTexture(place);
			// The 32-bit ARGB surface starts fully transparent, so only the white text shows when
			// it is uploaded with alpha.
			Bitmap b = new Bitmap(256,64, PixelFormat.Format32bppArgb);
			Graphics g = Graphics.FromImage(b);

			Font f = new Font("Tahoma",20,FontStyle.Bold);
			StringFormat sf = new StringFormat(); 
			sf.Alignment = StringAlignment.Center;
			g.DrawString(txt,f, Brushes.White, g.VisibleClipBounds, sf);
			sf.Dispose();
			f.Dispose();
			g.Dispose();

			// Rotating 180 degrees and then flipping on X is a vertical flip; GL reads the first
			// row in memory as t = 0, so the top of the text ends up at t = 1.
			b.RotateFlip(RotateFlipType.Rotate180FlipX);

			SetTexture(b,place,mipmap, true);
		}

	}
}
