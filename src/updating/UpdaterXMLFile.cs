/*
 * Root of the update-check XML: a Properties list of UpdaterProperty items, which
 * AutoUpdater.Check scans for product, version and URL entries.
 */
using System.Collections;
using System.Xml.Serialization;

namespace sk.allanix.sphere.updating
{
	[XmlRoot("UpdaterXMLFile")]
	public class UpdaterXMLFile
	{
		[XmlArray("Properties"), XmlArrayItem("Property", typeof(UpdaterProperty))]
		public ArrayList props;

		public UpdaterXMLFile()
		{
			props = new ArrayList();
		}
	}
}
