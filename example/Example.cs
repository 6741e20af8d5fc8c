/*
 * Opens a 640 by 480 double-buffered freeglut window, places three indexed elements in a Space at
 * different angles and depths, gives each element a texture that shows its name, and draws every
 * frame through Display. Main must create the window before any GL call, because the texture names
 * and the font's glyphs both need a current GL context. Display pairs element i with textures[i].
 * That pairing holds only because the elements were appended in the same order in which the
 * textures were filled.
 */
using System;
using Tao.FreeGlut;
using Tao.OpenGl;
using sk.allanix.sphere.environment;
using sk.allanix.sphere.gui.render;
using sk.allanix.sphere.texts;

namespace sk.allanix.sphere.example
{
	/// <summary>
	/// Three labelled elements spread around the viewer, named in the language given (ENG, GER, SVK).
	/// </summary>
	public class Example
	{
		static Space space;
		static int[] textures = new int[3];
		static Font3D font;

		public static void Main(string[] args)
		{
			// An absent first argument selects English.
			AppStrings strings = AppStrings.getAppStrings(args.Length > 0 ? args[0] : "ENG");
			string[] names = {strings.STR_SYS, strings.STR_PROPS, strings.STR_HELP};

			Glut.glutInit();
			Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE);
			Glut.glutInitWindowSize(640, 480);
			Glut.glutCreateWindow("sk.allanix.sphere");

			space = new Space(new Element(null));
			Gl.glGenTextures(3, textures);
			for(int i = 0; i < 3; i++)
			{
				Element e = new Element(space);
				e.name = names[i];
				e.indexed = true;
				e.width = 2;
				e.height = 0.25f;
				// For a fresh element the angles step from (30, 15) through (0, 0) to (-30, -15),
				// so the three labels are spread around the viewer.
				e.Move(30 - 30 * i, 15 - 15 * i);
				e.MoveZ(2 * i + 2);
				space.AddElement(e);
				RenderUtils.CreateLabelTexture(e.name, textures[i], null, false);
			}
			// The font is built after glutCreateWindow because building its glyphs issues GL
			// calls.
			font = new Font3D("", "Sans", 32, 224, 0, 20, 0.1f, 0f, false, 0, 0, false, false, false, false);

			Glut.glutDisplayFunc(new Glut.DisplayCallback(Display));
			Glut.glutMainLoop();
		}

		static void Display()
		{
			Gl.glClear(Gl.GL_COLOR_BUFFER_BIT);
			Gl.glMatrixMode(Gl.GL_PROJECTION);
			Gl.glLoadIdentity();
			// The aspect ratio is fixed at the size the window was created with.
			Glu.gluPerspective(60, 640.0 / 480.0, 0.1, 100);
			Gl.glMatrixMode(Gl.GL_MODELVIEW);
			for(int i = 0; i < space.Elements.Count; i++)
			{
				Element e = (Element)space.Elements[i];
				PointEx m = e.GetMiddle();
				Gl.glLoadIdentity();
				Gl.glTranslatef(m.x, m.y, m.z);
				Gl.glRotatef(e.ang1, 0, 1, 0);
				Gl.glRotatef(e.ang2, 1, 0, 0);

				Gl.glEnable(Gl.GL_TEXTURE_2D);
				Gl.glBindTexture(Gl.GL_TEXTURE_2D, textures[i]);
				Gl.glBegin(Gl.GL_QUADS);
				// t runs from 1 at the quad's bottom edge to 0 at its top, so the texture's first
				// row appears at the top of the label.
				Gl.glTexCoord2f(0, 1); Gl.glVertex3f(-e.width / 2, -e.height / 2, 0);
				Gl.glTexCoord2f(1, 1); Gl.glVertex3f(e.width / 2, -e.height / 2, 0);
				Gl.glTexCoord2f(1, 0); Gl.glVertex3f(e.width / 2, e.height / 2, 0);
				Gl.glTexCoord2f(0, 0); Gl.glVertex3f(-e.width / 2, e.height / 2, 0);
				Gl.glEnd();
				// Texturing is switched off so the glyphs that follow are drawn untextured.
				Gl.glDisable(Gl.GL_TEXTURE_2D);

				// The quad spans ±0.125 vertically, so this moves the text origin 0.125 below the
				// label's lower edge. Bottom alignment then hangs the text below that point.
				Gl.glTranslatef(0, -e.height, 0);
				font.RenderString(e.name, FontVerticalAlignment.Bottom, FontHorizontalAlignment.Center, 0.2f);
			}
			Glut.glutSwapBuffers();
		}
	}
}
