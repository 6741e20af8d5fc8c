/*
 * Base class for an object placed around the viewer: its position is two angles plus a depth, its
 * orientation is two rotation angles, and subclasses override the empty render and input hooks.
 * Piece ids are drawn from the parent Space's NextId and kept, so the element can tell whether an
 * id is one of its own. Fix copies the current position and rotation into the fixed fields as a
 * snapshot.
 */
using System;
using System.Collections;

namespace sk.allanix.sphere.environment
{

	public class Element
	{
		public string name;
		public string info;

		public int handle;

		/// <summary>
		/// Ids handed out by RegisterPiece are stored boxed, and Remove and Contains compare them
		/// by value.
		/// </summary>
		private ArrayList pieces;

		public bool visible;
		public bool isSelected;

		public bool indexed;

		public float ang1;
		public float ang2;
		public float depth;
		public float rotang1; //yaw
		public float rotang2; //pitch

		public float width;
		public float height;
		public float objdepth;

		public float fixeddepth;
		public float fixedang1;
		public float fixedang2;
		public float fixedrotang1;
		public float fixedrotang2;

		public Space parent;

		public Element(Space _parent)
		{
			parent = _parent;
			name = "";
			info = "";
			handle = 0;
			visible = true;
			isSelected = false;
			indexed = false;
			resetPosition();
			pieces = new ArrayList();
		}

		public void resetPosition()
		{
			ang1 = 0;
			ang2 = 0;
			depth = 2;
			rotang1 = 0;
			rotang2 = 0;
		}

		public int RegisterPiece()
		{
			int id = parent.NextId;
			pieces.Add(id);
			return id;
		}

		public void UnregisterPiece(int _id)
		{
			pieces.Remove(_id);
		}

		public bool IsPieceMine(int i)
		{
			return pieces.Contains(i);
		}

		public void Fix()
		{
			fixeddepth = depth;
			fixedang1 = ang1;
			fixedang2 = ang2;
			fixedrotang1 = rotang1;
			fixedrotang2 = rotang2;
		}

		public virtual PointEx GetMiddle()
		{
			// Starts straight ahead at distance depth on negative Z, then swings by both placement
			// angles.
			PointEx pt = new PointEx(0, 0, -depth);
			pt.MoveAroundXY(ang1,ang2);
			return pt;
		}

		/// <summary>
		/// ang1 wraps into -180..180, so 170 plus 20 becomes -170; ang2 changes only if the result
		/// stays strictly between -80 and 80, otherwise that part of the step is dropped rather
		/// than clamped.
		/// </summary>
		public virtual void Move(float a1, float a2)
		{
			//ang1
			if(ang1+a1 > 180)
				ang1 = ang1 + a1 - 360;
			else if(ang1+a1 < -180)
				ang1 = ang1 + a1 + 360;
			else 
				ang1 = ang1 + a1;

			//ang2
			if(ang2+a2 < 80 && ang2+a2 > -80)
				ang2 = ang2 + a2;
		}

		/// <summary>
		/// Both rotation angles wrap like ang1 in Move, with no limit on pitch; one wrap is enough
		/// only for steps smaller than 360.
		/// </summary>
		public virtual void Rotate(float a1, float a2)
		{
			//ang1
			if(rotang1+a1 > 180)
				rotang1 = rotang1 + a1 - 360;
			else if(rotang1+a1 < -180)
				rotang1 = rotang1 + a1 + 360;
			else 
				rotang1 = rotang1 + a1;
			
			//ang2
			if(rotang2+a2 > 180)
				rotang2 = rotang2 + a2 - 360;
			else if(rotang2+a2 < -180)
				rotang2 = rotang2 + a2 + 360;
			else 
				rotang2 = rotang2 + a2;
			
		}

		/// <summary>
		/// A step that would reach or pass either Space limit sets depth to that limit; only
		/// results strictly between them are kept as they are.
		/// </summary>
		public virtual void MoveZ(float z)
		{
			if(depth + z > Space.CONST_MINDEPTH)
				if(depth + z < Space.CONST_MAXDEPTH)
					depth = depth + z;
				else
					depth = Space.CONST_MAXDEPTH;
			else
				depth = Space.CONST_MINDEPTH;
		}

		/// <summary>
		/// The unit axes are first carried by the placement angles, then yaw turns X and Z around
		/// the new Y, then pitch turns Y and Z around the yawed X; each step uses axes already
		/// moved, so the order changes the result.
		/// </summary>
		public CoordSys GetCoordSys()
		{
			CoordSys crd;
			crd.X = new PointEx(1f,0f,0f);
			crd.Y = new PointEx(0f,1f,0f);
			crd.Z = new PointEx(0f,0f,1f);
			crd.X.MoveAroundXY(ang1,ang2);
			crd.Y.MoveAroundXY(ang1,ang2);
			crd.Z.MoveAroundXY(ang1,ang2);
			crd.X.MoveAroundVector(crd.Y, rotang1);
			crd.Z.MoveAroundVector(crd.Y, rotang1);
			crd.Y.MoveAroundVector(crd.X, rotang2);
			crd.Z.MoveAroundVector(crd.X, rotang2);
			return crd;
		}

		//Environment events
		public void RefreshEnvironment()
		{
			parent.Refresh();
		}

		//Rendering

		public virtual void Transform()
		{

		}

		public virtual void Render()
		{
			
		}

		//Controls

		public virtual void KeyDown(System.Windows.Forms.KeyEventArgs kea)
		{

		}

		public virtual void MouseDown(System.Windows.Forms.MouseEventArgs e, int id)
		{

		}

		public virtual void MouseUp(System.Windows.Forms.MouseEventArgs e)
		{

		}

		public virtual void MouseClick(System.Windows.Forms.MouseEventArgs e)
		{

		}

		public virtual void MouseMove(System.Windows.Forms.MouseEventArgs e)
		{

		}

		public virtual void MouseScroll(System.Windows.Forms.MouseEventArgs e)
		{

		}
	}
}
