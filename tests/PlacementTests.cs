/*
 * Checks Element placement: angles that wrap or stop at limits, depth bounds, fixing and
 * resetting, and the middle point and axes after a turn. It also covers PointEx rotations, ColorEx
 * conversions and ordering by size. Float results are compared through Near with a tolerance of
 * 1e-4.
 */
using System.Collections;
using System.Drawing;
using Xunit;
using sk.allanix.sphere.environment;

namespace sk.allanix.sphere.tests
{
	public class PlacementTests
	{
		private static void Near(float x, float y, float z, PointEx p)
		{
			Assert.InRange(p.x, x - 1e-4f, x + 1e-4f);
			Assert.InRange(p.y, y - 1e-4f, y + 1e-4f);
			Assert.InRange(p.z, z - 1e-4f, z + 1e-4f);
		}

		[Fact]
		public void MoveRotateAndDepth()
		{
			Element e = new Element(new Space(new Element(null)));
			e.Move(170, 70);
			e.Move(20, 20);
			// ang1 wraps, so 170 + 20 = 190 becomes -170. ang2 stops at 70 instead of reaching 90.
			Assert.Equal(-170f, e.ang1);
			Assert.Equal(70f, e.ang2);
			e.Move(-20, -140);
			// ang1 gives -170 - 20 = -190, which wraps to 170. ang2 gives 70 - 140, which lands
			// exactly on -70.
			Assert.Equal(170f, e.ang1);
			Assert.Equal(-70f, e.ang2);

			e.Rotate(-170, 100);
			e.Rotate(-20, 100);
			// rotang1 wraps like ang1. rotang2 has no limit and wraps instead: 0 + 100 + 100 = 200
			// becomes -160.
			Assert.Equal(170f, e.rotang1);
			Assert.Equal(-160f, e.rotang2);

			e.MoveZ(-1);
			// Depth never drops below 2. The checks that follow show it stops at 40: 10 + 100 is
			// held at 40.
			Assert.Equal(2f, e.depth);
			e.MoveZ(8);
			Assert.Equal(10f, e.depth);
			e.MoveZ(100);
			Assert.Equal(40f, e.depth);

			e.Fix();
			Assert.Equal(40f, e.fixeddepth);
			Assert.Equal(170f, e.fixedang1);
			Assert.Equal(-160f, e.fixedrotang2);
			// Resetting returns the angles to 0 and the depth to 2, but the fixed copies keep
			// their values.
			e.resetPosition();
			Assert.Equal(0f, e.ang1);
			Assert.Equal(2f, e.depth);
			Assert.Equal(40f, e.fixeddepth);
		}

		[Fact]
		public void MiddleAndCoordSys()
		{
			Element e = new Element(new Space(new Element(null)));
			e.Move(90, 0);
			// At ang1 90 and the starting depth, the middle lies 2 units along negative x, and the
			// element's Z axis points back toward the origin.
			Near(-2, 0, 0, e.GetMiddle());
			CoordSys c = e.GetCoordSys();
			Near(0, 0, -1, c.X);
			Near(0, 1, 0, c.Y);
			Near(1, 0, 0, c.Z);

			e.resetPosition();
			e.Rotate(90, 0);
			c = e.GetCoordSys();
			// Rotating in place by 90 turns the axes the same way that moving around by 90 did.
			Near(0, 0, -1, c.X);
			Near(1, 0, 0, c.Z);
		}

		[Fact]
		public void PointTurns()
		{
			PointEx p = new PointEx(1, 0, 0);
			p.MoveAroundZ(90);
			Near(0, 1, 0, p);
			p.MoveAroundX(90);
			Near(0, 0, 1, p);
			p.MoveAroundY(90);
			Near(1, 0, 0, p);
			p.MoveAroundXY(-90, 0);
			Near(0, 0, 1, p);
			p.Move(1, 2, 3);
			Near(1, 2, 4, p);

			PointEx q = new PointEx(0, 1, 0);
			// The static overload's second angle turns the point about x, moving (0, 1, 0) to (0,
			// 0, 1).
			PointEx.Move(q, 0, 90);
			Near(0, 0, 1, q);

			PointEx r = new PointEx(0, 1, 0);
			r.MoveAroundVector(new PointEx(1, 0, 0), 90);
			Near(0, 0, 1, r);
			r = new PointEx(1, 0, 0);
			r.MoveAroundVector(new PointEx(0, 1, 0), 90);
			Near(0, 0, -1, r);
			r = new PointEx(1, 0, 0);
			r.MoveAroundVector(new PointEx(0, 1, 0), -90);
			Near(0, 0, 1, r);
			r = new PointEx(1, 0, 0);
			r.MoveAroundVector(new PointEx(0, -1, 0), 90);
			Near(0, 0, 1, r);
			r = new PointEx(1, 0, 0);
			// The axis need not have unit length: 120 degrees about the diagonal carries x to y.
			r.MoveAroundVector(new PointEx(1, 1, 1), 120);
			Near(0, 1, 0, r);
		}

		[Fact]
		public void Colours()
		{
			ColorEx c = new ColorEx("#FF8000");
			Assert.Equal("#FF8000", c.ToString());
			Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), c.toColorRGB().ToArgb());
			Assert.Equal(Color.FromArgb(0, 255, 0).ToArgb(), new ColorEx(0f, 1f, 0f).toColorRGBA().ToArgb());
			Assert.Equal("#0A141E", new ColorEx((byte)10, (byte)20, (byte)30).ToString());
			Assert.Equal(1f, new ColorEx(Color.Blue).b);
		}

		[Fact]
		public void OrderBySize()
		{
			Space s = new Space(new Element(null));
			ArrayList list = new ArrayList();
			float[] sizes = {30, 5, 20, 10};
			foreach(float size in sizes)
			{
				Element e = new Element(s);
				e.width = size;
				e.height = size / 2;
				list.Add(e);
			}
			IComparer c = new ComparerOfElements();
			// Elements sort by ascending width plus height: 7.5, 15, 30 and 45.
			list.Sort(c);
			Assert.Equal(5f, ((Element)list[0]).width);
			Assert.Equal(10f, ((Element)list[1]).width);
			Assert.Equal(20f, ((Element)list[2]).width);
			Assert.Equal(30f, ((Element)list[3]).width);

			// equal sums, and an element against itself, are equal
			Element square = new Element(s);
			square.width = 15;
			square.height = 15;
			Assert.Equal(0, c.Compare(list[2], square));
			Assert.Equal(0, c.Compare(square, list[2]));
			Assert.Equal(0, c.Compare(square, square));
		}
	}
}
