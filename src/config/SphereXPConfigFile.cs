/*
 * Root of the config XML: a Misc list of Property items, created empty so new files and
 * deserialization start with a usable list.
 */
using System.Collections;
using System.Xml.Serialization;

namespace sk.allanix.sphere.config
{
	[XmlRoot("SphereXPConfigFile")]
	public class SphereXPConfigFile
	{
		[XmlArray("Misc"), XmlArrayItem("Property", typeof(Property))]
		public ArrayList misc;

		public SphereXPConfigFile()
		{
			misc = new ArrayList();
		}
	}

}
