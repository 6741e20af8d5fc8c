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
			// Never returns 0, so equal sums come out as -1 or 1 depending on argument order; for
			// example 10x20 against 15x15 gives 1 both ways round. Non-Element arguments throw
			// InvalidCastException.
			return ((  ((Element)x).width+((Element)x).height) < (((Element)y).width +((Element)y).height) )? -1:1;
		}
	}
}
