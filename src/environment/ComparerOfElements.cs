using System;
using System.Collections;
using System.Xml.Serialization;

namespace sk.allanix.sphere.environment
{
	/// <summary>
	/// Orders elements by the sum of their width and height.
	/// </summary>
	public class ComparerOfElements : IComparer
	{
		int	IComparer.Compare( Object x, Object y )  
		{
			// Equal sums give 0. Non-Element arguments throw InvalidCastException.
			return (  ((Element)x).width+((Element)x).height).CompareTo(((Element)y).width +((Element)y).height);
		}
	}
}
