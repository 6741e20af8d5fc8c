/*
 * Checks AutoUpdater against local files reached through file URIs. Check reads an XML descriptor
 * and returns its URL only for a newer version of the same product. Update unpacks the manifest
 * resources of an assembly into a destination folder, keeps each replaced file as a .update_tmp
 * copy, and puts those files back on failure. Each test works in fresh temporary folders.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using System.Xml.Serialization;
using Xunit;
using sk.allanix.sphere.updating;

namespace sk.allanix.sphere.tests
{
	public class UpdaterTests
	{
		private static string NewDir()
		{
			// A GUID in the folder name keeps separate runs from sharing a folder.
			string dir = Path.Combine(Path.GetTempPath(), "sphere-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		private static string WriteUpdates(string dir, string product, string version, string url)
		{
			UpdaterXMLFile f = new UpdaterXMLFile();
			f.props.Add(new UpdaterProperty("PRODUCTNAME", product));
			f.props.Add(new UpdaterProperty("VERSION", version));
			f.props.Add(new UpdaterProperty("URL", url));
			// Putting the product and version in the file name gives each call in a test its own
			// file.
			string path = Path.Combine(dir, product + version + ".xml");
			using(StreamWriter w = new StreamWriter(path))
				new XmlSerializer(typeof(UpdaterXMLFile)).Serialize(w, f);
			return new Uri(path).AbsoluteUri;
		}

		[Fact]
		public void CheckFindsANewerVersionOfThisProduct()
		{
			string dir = NewDir();
			// Versions compare by number, component by component: 1.10 is newer than 1.4, and
			// 1.4.1 is newer than 1.4.
			Assert.Equal("http://updates/s2.dll", AutoUpdater.Check("Sphere", "1.4", WriteUpdates(dir, "Sphere", "1.10", "http://updates/s2.dll")));
			Assert.Equal("http://updates/s3.dll", AutoUpdater.Check("Sphere", "1.4", WriteUpdates(dir, "Sphere", "1.4.1", "http://updates/s3.dll")));
			// An equal version, an older version or another product gives the empty string.
			Assert.Equal("", AutoUpdater.Check("Sphere", "1.4", WriteUpdates(dir, "Sphere", "1.4", "http://updates/s4.dll")));
			Assert.Equal("", AutoUpdater.Check("Sphere", "2.0", WriteUpdates(dir, "Sphere", "1.9", "http://updates/s5.dll")));
			Assert.Equal("", AutoUpdater.Check("Sphere", "1.0", WriteUpdates(dir, "Other", "2.0", "http://updates/o.dll")));
			Directory.Delete(dir, true);
		}

		// an assembly that carries the given files as its manifest resources
		private static string BuildUpdate(string dir, string[] names, string[] contents)
		{
			// Each file becomes a public manifest resource named by its path and holding the UTF-8
			// bytes of its text, all in an update.dll saved into dir.
			AssemblyBuilder ab = AppDomain.CurrentDomain.DefineDynamicAssembly(
				new AssemblyName("update" + Guid.NewGuid().ToString("N")), AssemblyBuilderAccess.Save, dir);
			ModuleBuilder mb = ab.DefineDynamicModule("update", "update.dll");
			for(int i = 0; i < names.Length; i++)
				mb.DefineManifestResource(names[i], new MemoryStream(Encoding.UTF8.GetBytes(contents[i])), ResourceAttributes.Public);
			ab.Save("update.dll");
			return new Uri(Path.Combine(dir, "update.dll")).AbsoluteUri;
		}

		[Fact]
		public void UpdateWritesTheResourcesAndKeepsTheOldFiles()
		{
			string server = NewDir();
			string dest = NewDir();
			string dest2 = null;
			string cwd = Environment.CurrentDirectory;
			try
			{
				// the resources are written in destdir, not in the current directory
				Environment.CurrentDirectory = server;
				File.WriteAllText(Path.Combine(dest, "a.txt"), "old a");

				Assert.True(AutoUpdater.Update(BuildUpdate(server, new string[] {"a.txt", "b.txt"}, new string[] {"new a", "new b"}), dest));
				Assert.Equal("new a", File.ReadAllText(Path.Combine(dest, "a.txt")));
				Assert.Equal("new b", File.ReadAllText(Path.Combine(dest, "b.txt")));
				Assert.Equal("old a", File.ReadAllText(Path.Combine(dest, "a.txt.update_tmp")));
				// A downloaded.update_tmp file is also left in destdir.
				Assert.True(File.Exists(Path.Combine(dest, "downloaded.update_tmp")));

				AutoUpdater.CleanupTmps(dest);
				// CleanupTmps deletes the .update_tmp files, leaving only a.txt and b.txt.
				Assert.Equal(2, Directory.GetFiles(dest).Length);

				// A URI that cannot be read makes Update return false.
				Assert.False(AutoUpdater.Update(new Uri(Path.Combine(server, "missing.dll")).AbsoluteUri, dest));

				// a resource that cannot be written puts back the files it replaced (in a new
				// destdir: the runtime loads a file only once)
				dest2 = NewDir();
				File.WriteAllText(Path.Combine(dest2, "a.txt"), "old a");
				// nodir/c.txt cannot be written because dest2 has no nodir folder. Afterwards
				// a.txt holds its old text again and no temporary copy of it is left.
				Assert.False(AutoUpdater.Update(BuildUpdate(dest, new string[] {"a.txt", "nodir/c.txt"}, new string[] {"new a", "c"}), dest2));
				Assert.Equal("old a", File.ReadAllText(Path.Combine(dest2, "a.txt")));
				Assert.False(File.Exists(Path.Combine(dest2, "a.txt.update_tmp")));
			}
			finally
			{
				// The working directory is restored before the folders are deleted, because server
				// is the current directory until this point.
				Environment.CurrentDirectory = cwd;
				Directory.Delete(server, true);
				Directory.Delete(dest, true);
				if(dest2 != null)
					Directory.Delete(dest2, true);
			}
		}
	}
}
