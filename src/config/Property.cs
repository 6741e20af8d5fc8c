/*
 * Holds one named setting as a string for XML attributes; the typed constructors turn ints and
 * floats into text and bools into "1" or "0".
 */
using System.Xml.Serialization;

namespace sk.allanix.sphere.config
{
	public class Property
	{
		[XmlAttribute("name")]
		public string name;
		
		[XmlAttribute("value")]
		public string val;

		public Property(){}
		public Property(string _name, string _val)
		{
			name = _name;
			val = _val;
		}

		public Property(string _name, int _val)
		{
			name = _name;
			val = ""+_val;
		}

		public Property(string _name, float _val)
		{
			name = _name;
			// Concatenation formats the float with the current culture, so the decimal separator
			// can be a comma.
			val = ""+_val;
		}

		public Property(string _name, bool _val)
		{
			name = _name;
			val = _val ? "1" : "0";
		}
		

	}
}
