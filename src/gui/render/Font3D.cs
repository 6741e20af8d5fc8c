/*
 * Builds one OpenGL display list per character from a Windows font's outlines, extruded by a given
 * depth, and draws strings by calling those lists. The constructor uses the device context of the
 * current GL context, so one must be current when it runs; Dispose frees the lists. RenderString
 * measures the string from the stored glyph metrics when the alignment is not top-left and shifts
 * the text by the computed offsets before drawing.
 */
using System;
using Tao.OpenGl;
using Tao.Platform.Windows;

namespace sk.allanix.sphere.gui.render
{
	public class Font3D
	{
		private int startingChar;
		private bool initialized;

		private IntPtr font;
		private int listbase;
		private int numChars;
		private float zsize;

		Gdi.GLYPHMETRICSFLOAT[] glyphMetrics;

		private string fontName;

		public Font3D(string fontName, string familyName, int startingChar, int numChars, int charwidth, int charheight,
			float chardepth, float deviation, bool solid, int escape, int orientation, bool bold, bool italic, bool underline,
			bool strikeout)
		{
			//use familyName if no fontName is given
			if(fontName.Trim() == "")
				fontName = familyName;
			this.fontName = fontName;

			this.startingChar = startingChar;
			this.numChars = numChars;
			this.zsize = chardepth;

			IntPtr hdc = Wgl.wglGetCurrentDC();

			// Reserves numChars consecutive list ids; character c uses list listbase + (c -
			// startingChar).
			this.listbase = Gl.glGenLists(numChars);

			this.font = Gdi.CreateFont(charheight, charwidth, escape, orientation,	bold ? Gdi.FW_BOLD : Gdi.FW_DONTCARE,
				italic, underline, strikeout, Gdi.ANSI_CHARSET, Gdi.OUT_TT_PRECIS, Gdi.CLIP_DEFAULT_PRECIS,
				Gdi.ANTIALIASED_QUALITY, Gdi.FF_DONTCARE | Gdi.DEFAULT_PITCH, fontName);

			Gdi.SelectObject(hdc, font);

			glyphMetrics = new Gdi.GLYPHMETRICSFLOAT[numChars];

			Wgl.wglUseFontOutlines(
				hdc,
				startingChar,
				numChars,
				listbase,
				deviation,
				chardepth,
				solid?Wgl.WGL_FONT_POLYGONS:Wgl.WGL_FONT_LINES,
				glyphMetrics);

			// The font handle is released once wglUseFontOutlines has built the lists and filled
			// glyphMetrics.
			Gdi.DeleteObject(font);

			initialized = true;
		}

		public void Dispose()
		{
			if (initialized)
				Gl.glDeleteLists(listbase, numChars);
		}

		public void RenderString(string text)
		{
			this.RenderString(text, FontVerticalAlignment.Top, FontHorizontalAlignment.Left, 1);
		}

		public void RenderString(string text, FontVerticalAlignment valign, FontHorizontalAlignment halign)
		{
			this.RenderString(text, valign, halign, 1);
		}
		
		public void RenderString(string text, float scale)
		{
			this.RenderString(text, FontVerticalAlignment.Top, FontHorizontalAlignment.Left, scale);
		}

		public void RenderString(string text, FontVerticalAlignment valign, FontHorizontalAlignment halign, float scale)
		{
			float offsetX = 0;
			float offsetY = 0;
			float offsetZ = 0;
			
			//is other than top/left alignment?
			if(valign != FontVerticalAlignment.Top || halign != FontHorizontalAlignment.Left)
			{
				float stringwidth = 0; //width of the string
				float maxheight = 0; //height of the highest character

				int i;

				for(i = 0; i < text.Length; i++) //determine dimensions of string
				{
					// Characters outside the generated range add no width or height; with
					// startingChar 32 and numChars 96, code 200 is skipped.
					if(text[i] < startingChar || text[i] >= startingChar + numChars)
						continue; //no glyph outside the generated range
					stringwidth += glyphMetrics[text[i] - startingChar].gmfCellIncX; //advance the 'cursor'
					if(maxheight < glyphMetrics[text[i] - startingChar].gmfBlackBoxY)
					{
						maxheight = glyphMetrics[text[i] - startingChar].gmfBlackBoxY;
					}
				}

				//recalculate X and Y offset based on string dimensions
				switch(valign)
				{
					case FontVerticalAlignment.Bottom:
						// Bottom shifts down by the tallest glyph's height and Middle by half of
						// it; Top keeps 0.
						offsetY -= maxheight;
						break;
					case FontVerticalAlignment.Middle:
						offsetY -= maxheight/2;
						break;
				}

				switch(halign)
				{
					case FontHorizontalAlignment.Center:
						// For two glyphs with advances 0.5 and 0.6, Center shifts by -0.55 and
						// Right by -1.1.
						offsetX -= stringwidth/2;
						break;
					case FontHorizontalAlignment.Right:
						offsetX -= stringwidth;
						break;
				}
			}

			// Push and pop keep the scale and offset from staying on the caller's matrix.
			Gl.glPushMatrix();
			
			//scale string
			Gl.glScalef(scale, scale, scale);

			//apply alignment offsets
			Gl.glTranslatef(offsetX, offsetY, offsetZ);

			// Lowering the base by startingChar lets raw character codes index the lists: code c
			// calls list listbase - startingChar + c.
			Gl.glListBase(listbase - startingChar);
			// Passes the string as 16-bit unsigned values, one list call per character.
			Gl.glCallLists(text.Length, Gl.GL_UNSIGNED_SHORT, text);

			Gl.glPopMatrix();
		}
	}
}
