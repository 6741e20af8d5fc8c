/*
 * Root of the data XML: an Objects list of SphereObject entries, each written as an Object
 * element, and it starts empty.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

namespace sk.allanix.sphere.config
{
	[XmlRoot("SphereXPDataFile")]
	public class SphereXPDataFile
	{
		[XmlArray("Objects"), XmlArrayItem("Object", typeof(SphereObject))]
		public ArrayList objects;

		public SphereXPDataFile()
		{
			objects = new ArrayList();
		}
	}
}
