/*
 * Keeps one named updater setting as a pair of strings that XmlSerializer writes as name and value
 * attributes.
 */
using System.Xml.Serialization;

namespace sk.allanix.sphere.updating
{
	/// <summary>
	/// Name and value pair of an updater setting.
	/// </summary>
	public class UpdaterProperty
	{
		[XmlAttribute("name")]
		public string name;

		[XmlAttribute("value")]
		public string val;
		
		/// <summary>
		/// XmlSerializer requires this parameterless constructor.
		/// </summary>
		public UpdaterProperty( ){}
		
		public UpdaterProperty( string _name, string _val ) {
			name = _name;
			val = _val;
		}
		
		public UpdaterProperty( string _name, int _val ) {
			name = _name;
			val = ""+_val;
		}
		
		public UpdaterProperty( string _name, float _val ) {
			name = _name;
			// The float is formatted with the current culture, so the decimal separator depends on
			// the locale.
			val = ""+_val;
		}
		
		public UpdaterProperty( string _name, bool _val ) {
			name = _name;
			// Booleans are stored as "1" or "0".
			val = _val? "1":"0";
		}
	}
}
