/*
 * Checks the AppStrings language tables, including the fallback to English for an unknown code. It
 * also checks that the settings and data file classes survive an XmlSerializer round trip, with
 * their properties kept in order and their values turned into strings.
 */
using System.IO;
using System.Xml.Serialization;
using Xunit;
using sk.allanix.sphere.config;
using sk.allanix.sphere.texts;

namespace sk.allanix.sphere.tests
{
	public class ConfigAndTextsTests
	{
		[Fact]
		public void LanguageStrings()
		{
			Assert.Equal("Cancel", AppStrings.getAppStrings("ENG").STR_CANCEL);
			Assert.Equal("Abbrechen", AppStrings.getAppStrings("GER").STR_CANCEL);
			Assert.Equal("Storno", AppStrings.getAppStrings("SVK").STR_CANCEL);
			// An unsupported code gives the English table, and LANGID reports ENG rather than the
			// code that was asked for.
			AppStrings unknown = AppStrings.getAppStrings("FRA");
			Assert.Equal("ENG", unknown.LANGID);
			Assert.Equal("Cancel", unknown.STR_CANCEL);
		}

		/// <summary>
		/// Serializes to a string and deserializes with the same serializer, so the result is a new
		/// object of the same runtime type.
		/// </summary>
		private static object RoundTrip(object o)
		{
			XmlSerializer ser = new XmlSerializer(o.GetType());
			StringWriter w = new StringWriter();
			ser.Serialize(w, o);
			return ser.Deserialize(new StringReader(w.ToString()));
		}

		[Fact]
		public void SettingsAndDataFilesRoundTrip()
		{
			SphereXPConfigFile cfg = new SphereXPConfigFile();
			cfg.misc.Add(new Property("lang", "GER"));
			cfg.misc.Add(new Property("interval", 40));
			cfg.misc.Add(new Property("fov", 0.5f));
			cfg.misc.Add(new Property("fullscreen", true));
			cfg.misc.Add(new Property("grid", false));
			SphereXPConfigFile cfg2 = (SphereXPConfigFile)RoundTrip(cfg);
			Assert.Equal(5, cfg2.misc.Count);
			string[] names = {"lang", "interval", "fov", "fullscreen", "grid"};
			// Booleans are stored as 1 and 0. The expected text for the float is made by string
			// concatenation, which uses the current culture, so the stored value must be formatted
			// the same way.
			string[] vals = {"GER", "40", "" + 0.5f, "1", "0"};
			for(int i = 0; i < 5; i++)
			{
				Assert.Equal(names[i], ((Property)cfg2.misc[i]).name);
				Assert.Equal(vals[i], ((Property)cfg2.misc[i]).val);
			}

			SphereXPDataFile data = new SphereXPDataFile();
			SphereObject obj = new SphereObject();
			obj.name = "notepad";
			obj.props.Add(new Property("depth", 12));
			data.objects.Add(obj);
			data.objects.Add(new SphereObject());
			SphereXPDataFile data2 = (SphereXPDataFile)RoundTrip(data);
			Assert.Equal(2, data2.objects.Count);
			SphereObject obj2 = (SphereObject)data2.objects[0];
			Assert.Equal("notepad", obj2.name);
			Assert.Equal("12", ((Property)obj2.props[0]).val);
			// An object with no properties comes back with an empty list rather than null.
			Assert.Empty(((SphereObject)data2.objects[1]).props);
		}
	}
}
