/*
 * A named object whose Property list is written as a Properties element; the list starts empty so
 * reading and adding can append.
 */
using System.Collections;
using System.Xml.Serialization;

namespace sk.allanix.sphere.config
{
	public class SphereObject
	{
		[XmlAttribute("name")]
		public string name;

		[XmlArray("Properties"), XmlArrayItem("Property", typeof(Property))]
		public ArrayList props;

		public SphereObject()
		{
			props = new ArrayList();
		}
	}
}
