using System;
using System.Threading;
using Tao.FreeGlut;
using Tao.OpenGl;

namespace sk.allanix.sphere.tests
{
	/// <summary>
	/// The one GL context of the test run: a freeglut window, created once on a thread of its own,
	/// which runs every GL call of the tests.
	/// </summary>
	public class GlContext
	{
		public const int SIZE = 256;

		private static Thread thread;
		private static ThreadStart job;
		private static Exception error;
		private static AutoResetEvent posted = new AutoResetEvent(false);
		private static AutoResetEvent done = new AutoResetEvent(false);
		private static object runLock = new object();

		public static void Run(ThreadStart work)
		{
			lock(runLock)
			{
				if(thread == null)
				{
					thread = new Thread(new ThreadStart(Loop));
					thread.IsBackground = true;
					thread.Start();
				}
				job = work;
				error = null;
				posted.Set();
				done.WaitOne();
				if(error != null)
					throw new Exception("on the GL thread", error);
			}
		}

		private static void Loop()
		{
			bool ready = false;
			while(true)
			{
				posted.WaitOne();
				try
				{
					if(!ready)
					{
						Glut.glutInit();
						Glut.glutInitDisplayMode(Glut.GLUT_RGBA | Glut.GLUT_DOUBLE);
						Glut.glutInitWindowSize(SIZE, SIZE);
						Glut.glutCreateWindow("tests");
						Gl.glReadBuffer(Gl.GL_BACK);
						ready = true;
					}
					job();
				}
				catch(Exception e)
				{
					error = e;
				}
				done.Set();
			}
		}
	}
}
