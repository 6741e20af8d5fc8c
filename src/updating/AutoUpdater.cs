using System;
using System.Net;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using System.Collections;
using System.Windows.Forms;

namespace sk.allanix.sphere.updating
{
	public class AutoUpdater
	{
		public AutoUpdater()
		{
		}

		static private string TAG_PRODUCT 	= "PRODUCTNAME";
		static private string TAG_VERSION 	= "VERSION";
		static private string TAG_URL 		= "URL";

		/// <summary>
		/// Checks the for updates by contacting a given URL
		/// When the product version is detected it returns the DLL update URL
		/// </summary>
		/// <param name="product">Product name - Must match XML file value</param>
		/// <param name="version">Product current version</param>
		/// <param name="url">Product updates checkup XML URL</param>
		/// <returns>The update file URL if any. empty string "" otherwise</returns>
		public static string Check(string product, string version, string url)
		{
			StreamReader sr = null;
			try
			{
				WebClient c = new WebClient();
				

				Stream s = c.OpenRead(url);

				//Get the XML file of available updates.
				sr = new StreamReader(s);

				XmlSerializer ser = new XmlSerializer(typeof(UpdaterXMLFile));
					
				UpdaterXMLFile updater_file = (UpdaterXMLFile) ser.Deserialize(new XmlTextReader(sr));

				sr.Close();

				string prod_version = "";
				string new_url = "";
				bool productFound = false, mine = false;
				// A PRODUCTNAME entry opens a section. VERSION and URL count only while the latest
				// product name matched, so a non-matching name stops collecting. A repeated match
				// lets later values overwrite earlier ones.
				foreach(UpdaterProperty pro in updater_file.props)
				{
					if(pro.name.Equals(TAG_PRODUCT))
					{
						mine = product.Equals(pro.val);
						if(mine)
						{
							productFound = true;
							continue;
						}
					}

					if(pro.name.Equals(TAG_VERSION) && mine)
					{
						prod_version = pro.val;
						continue;
					}

					if(pro.name.Equals(TAG_URL) && mine)
					{
						new_url = pro.val;
						continue;
					}

				}

				// The URL is returned only when the listed version is strictly newer than the
				// current one.
				if(productFound && CompareVersions(prod_version,version))
				{
					return(new_url);
				}
			}
			catch
			{
				if(sr != null)
					sr.Close();
				MessageBox.Show("Error checking for updates");
			}
			
			return "";

		}

		//Returns true if parameter 1 version is higher than parameter 2 version
		private static bool CompareVersions(string ver1, string ver2)
		{
			string[] ver1_s = ver1.Split('.');
			string[] ver2_s = ver2.Split('.');

			int len = ver1_s.Length < ver2_s.Length ? ver1_s.Length : ver2_s.Length;
			Int16 v1, v2;
			for(int i=0 ; i<len ; i++)
			{
				v1 = Convert.ToInt16(ver1_s[i]);
				v2 = Convert.ToInt16(ver2_s[i]);
				if(v1 > v2)
				{
					return true;
				}
				else if(v1 < v2)
				{
					return false;
				}
			}
			// Only when all shared parts are equal does a longer ver1 win, e.g. 1.2.0 beats 1.2,
			// while 1.2 does not beat 1.2.0.
			if(ver1_s.Length != ver2_s.Length && len == ver2_s.Length)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Updates the the program by downloading the DLL update and renaming it
		/// </summary>
		/// <param name="url">The DLL update URL</param>
		/// <param name="destdir">The destination directory of the new update</param>
		/// <returns>true if update sucseful</returns>
		public static bool Update(string url, string destdir)
		{
			WebClient c = new WebClient();

			try
			{
				// The download always uses the same temporary name in destdir. Any failure returns
				// false with no detail.
				c.DownloadFile( url, destdir + "\\" + TMP_FILE_NAME );			
				
				RenameAndExtractFiles(destdir + "\\" + TMP_FILE_NAME, destdir);
							
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Removes leftover .update_tmp files. Files that cannot be deleted are skipped silently.
		/// </summary>
		public static void CleanupTmps(string baseDir)
		{
			string[] fls;
			fls = Directory.GetFiles(baseDir, "*."+EXT_TMP);
			foreach(string f in fls)
			{
				try
				{
					File.Delete(f);
				}
				catch(IOException e)
				{}
				catch(UnauthorizedAccessException e)
				{}
				catch(System.Security.SecurityException e)
				{}
			}
		}

		/// <summary>
		/// This must stay above TMP_FILE_NAME, because static initializers run in textual order.
		/// Otherwise that name would be built while this is still null.
		/// </summary>
		private static string EXT_TMP	= "update_tmp";

		private static void RenameAndExtractFiles(string assemblyFile, string destdir)
		{
			// The loaded file stays locked for the life of the process; its .update_tmp extension
			// lets CleanupTmps match it later.
			Assembly assembly = Assembly.LoadFile(assemblyFile);

			string[] names = assembly.GetManifestResourceNames();

			Hashtable toBeRenamed = new Hashtable();

			try
			{
				string tmp, dest;
				Stream s, f;
				int b;

				foreach(string n in names)
				{
					// Each manifest resource name becomes a file name directly under destdir.
					dest = destdir + "\\" + n;
					if(File.Exists(dest))
					{
						// The existing file is moved aside rather than overwritten, so the catch
						// below can put it back.
						tmp = dest+"."+EXT_TMP;
						File.Move(dest,tmp);
			
						//previous files already renamed will eventually be rejected
						//if overwriting would fail
						toBeRenamed[tmp] = dest;
					}
			
					// CreateNew throws if the file exists. After the move above, that happens only
					// for a repeated name.
					using( s = assembly.GetManifestResourceStream(n) )
					using( f = new FileStream(dest, System.IO.FileMode.CreateNew ) )
						while( (b = s.ReadByte()) != -1 )
							f.WriteByte((byte)b);		
				}
			}
			catch
			{
				// Restores every renamed original, deleting any partly written replacement. New
				// files with no original are left in place.
				foreach( DictionaryEntry de in toBeRenamed )
				{
					string fname = de.Value as string;
					if( File.Exists( fname ) )
						File.Delete( fname );
					File.Move( de.Key as string, fname);
				}
				// Rethrowing makes Update return false.
				throw;
			}
		}

		static string TMP_FILE_NAME		 	= "downloaded."+EXT_TMP;
	}
}
