/*
 * Holds a mutable 3D point and rotates it in place, either about the coordinate axes or about an
 * axis through the origin. Every angle is given in degrees and is turned into radians first.
 * MoveAroundXY and the static Move chain an X turn and then a Y turn. MoveAroundVector falls back
 * to MoveAroundY when its axis lies on Y.
 */
using System;

namespace sk.allanix.sphere.environment
{
	public class PointEx
	{
		public float x;
		public float y;
		public float z;
		
		public PointEx () {
			x = 0.0f;
			y = 0.0f;
			z = 0.0f;
		}

		public PointEx (float _x, float _y, float _z) {
			x = _x;
			y = _y;
			z = _z;
		}

		public override string ToString ()
		{
			return string.Format ("({0},{1},{2})", x, y, z);
		}
		
		public void Move(float _x, float _y, float _z) {
			x += _x;
			y += _y;
			z += _z;
		}
		
		/// <summary>
		/// Turns about X by ang2 first, then about Y by ang1. Swapping the order would in general
		/// give a different point.
		/// </summary>
		public void MoveAroundXY(float ang1, float ang2) {
			ang1 = ang1 / 180.0f * (float)Math.PI;
			ang2 = ang2 / 180.0f * (float)Math.PI;
			
			float a = y;
			y = y * (float)Math.Cos(ang2) - z * (float)Math.Sin(ang2);
			z = a * (float)Math.Sin(ang2) + z * (float)Math.Cos(ang2);

			a = x;
			x = x * (float)Math.Cos(ang1) + z * (float)Math.Sin(ang1);
			z = z * (float)Math.Cos(ang1) - a * (float)Math.Sin(ang1);
		}

		public void MoveAroundX(float ang) {
			ang = ang / 180.0f * (float)Math.PI;
			
			float a = y;
			y = y * (float)Math.Cos(ang) - z * (float)Math.Sin(ang);
			z = a * (float)Math.Sin(ang) + z * (float)Math.Cos(ang);
		}
		
		public void MoveAroundY(float ang) {
			ang = ang / 180.0f * (float)Math.PI;
			
			float a = x;
			x = x * (float)Math.Cos(ang) + z * (float)Math.Sin(ang);
			z = z * (float)Math.Cos(ang) - a * (float)Math.Sin(ang);
		}
		
		public void MoveAroundZ(float ang) {
			ang = ang / 180.0f * (float)Math.PI;
			
			// The old x is kept in a because x is overwritten before y needs it. For example,
			// (1,0,0) turned by 90 degrees becomes about (0,1,0).
			float a = x;
			x = x * (float)Math.Cos(ang) - y * (float)Math.Sin(ang);
			y = a * (float)Math.Sin(ang) + y * (float)Math.Cos(ang);
		}
		
		public void MoveAroundVector(PointEx v, float ang) {
			// With v on the Y axis, d would be zero and the divisions below would fail; turning
			// about -Y is turning about Y the other way.
			if (v.x==0 && v.z==0) {
				MoveAroundY(v.y < 0 ? -ang : ang);
				return;
			}
			ang = ang / 180.0f * (float)Math.PI;
			
			float d,g;
			PointEx p2 = new PointEx();
			
			d = (float) ( Math.Sqrt(Math.Pow(v.x,2) + Math.Pow(v.z,2)) );
			g = (float) ( Math.Sqrt(Math.Pow(v.x,2) + Math.Pow(v.y,2) + Math.Pow(v.z,2)) );
			p2.x = x;
			p2.y = y;
			p2.z = z;
			
			// Turns about Y so that v itself would land at (0, v.y, d), with no x part.
			x = p2.x*(v.z/d) - p2.z*(v.x/d);
			y = p2.y;
			z = p2.x*(v.x/d) + p2.z*(v.z/d);
			
			p2.x = x;
			p2.y = y;
			p2.z = z;
			x = p2.x;
			// Turns about X so that v would land at (0, 0, g) on the Z axis, where the actual turn
			// by ang is made.
			y = p2.y*(d/g) - p2.z*(v.y/g);
			z = p2.y*(v.y/g) + p2.z*(d/g);
			
			p2.x = x;
			p2.y = y;
			p2.z = z;
			x = (float) ( p2.x*Math.Cos(ang) - p2.y*Math.Sin(ang) );
			y = (float) ( p2.x*Math.Sin(ang) + p2.y*Math.Cos(ang) );
			z = p2.z;
			
			p2.x = x;
			p2.y = y;
			p2.z = z;
			x = p2.x;
			// This step and the next undo the X turn and then the Y turn. Their divisors equal g
			// squared and d squared.
			y = (float) ( (g*(p2.z*v.y+d*p2.y)) / ( Math.Pow(v.y,2)+Math.Pow(d,2) ) );
			z = (float) ( -1*(g*(p2.y*v.y-d*p2.z)) / ( Math.Pow(v.y,2)+Math.Pow(d,2) ) );
			
			p2.x = x;
			p2.y = y;
			p2.z = z;
			x = (float) ( (d*(p2.z*v.x+p2.x*v.z)) / ( Math.Pow(v.x,2)+Math.Pow(v.z,2) ) );
			y = p2.y;
			z = (float) ( -1*(d*(p2.x*v.x-p2.z*v.z)) / ( Math.Pow(v.x,2)+Math.Pow(v.z,2) ) );
		}

		
		/// <summary>
		/// Gives the same turn as MoveAroundXY, applied to the point that is passed in.
		/// </summary>
		public static void Move(PointEx p, float ang1, float ang2) {
			ang1 = ang1 / 180.0f * (float)Math.PI;
			ang2 = ang2 / 180.0f * (float)Math.PI;
			
			float a = p.y;
			p.y = p.y * (float)Math.Cos(ang2) - p.z * (float)Math.Sin(ang2);
			p.z = a * (float)Math.Sin(ang2) + p.z * (float)Math.Cos(ang2);

			a = p.x;
			p.x = p.x * (float)Math.Cos(ang1) + p.z * (float)Math.Sin(ang1);
			p.z = p.z * (float)Math.Cos(ang1) - a * (float)Math.Sin(ang1);
		}
	}
}
