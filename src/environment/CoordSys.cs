using Tao.OpenGl;

namespace sk.allanix.sphere.environment
{
	/// <summary>
	/// Describes a position and orientation of an element 
	/// </summary>
	public struct CoordSys {
		/// <summary>
		/// The three axes are stored as separate points, and nothing here keeps them orthogonal or
		/// normalised.
		/// </summary>
		public PointEx X;//x-axis
		public PointEx Y; //y-axis
		public PointEx Z; //z-axis
	}
}
