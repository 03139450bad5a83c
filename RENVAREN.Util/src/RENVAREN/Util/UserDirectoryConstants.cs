/*
 * Gathers fixed folder locations, a date format and open-file dialog filters used by the
 * application.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace RENVAREN.Util
{
	public static class UserDirectoryConstants
	{
		static private string ApplicationName
		{
			get { return "DESS7"; }
		}

		public static string UserDirectoryBase 
		{ 
			get { return Environment.GetFolderPath( Environment.SpecialFolder.ApplicationData ) + @"\Essex Power\"+ApplicationName; }
		}

		public static string TileSaveLocation
		{
			get { return @"C:\Users\Public\Syratec\DESS\Tiles"; }
		}

		public static string ShortDateFormat
		{ get { return "dd/MM/yyyy"; } }

		public static string PublicFolder
		{
			get { return @"C:\Users\Public\Syratec\DESS"; }
		}

		public static string InstallDirectory
		{
			// The folder that holds the executing assembly, not the current working directory.
			get { return Path.GetDirectoryName( Assembly.GetExecutingAssembly().Location ); }
		}

		public static string DessFileFilter
		{
			// Filter strings alternate label and pattern, separated by '|', with ';' between
			// patterns within one entry.
			get { return "DESS 7 Files (*.dsx;*.dss.xml)|*.dsx;*.dss.xml;*.xml|All Files (*.*)|*.*"; }
		}

		public static string AllDessFilesFilter
		{
			get { return "DESS 7 Files (*.dsx;*.dss.xml)|*.dsx;*.dss.xml|DESS 5.5 Files (*.dss)|*.dss|Backup Files (*.backup)|*.backup|All Files (*.*)|*.*"; }
		}

		public static string BackupDirectory
		{
			// Relative, so it resolves against whatever the current working directory is when
			// used.
			get { return ".\\Backups\\"; }
		}

		public static string ModulesDirectory
		{
			get
			{
				// The folder is created on first access; any failure while building or creating it
				// yields null rather than an exception, so callers must check for null.
				try
				{
					string ret = InstallDirectory + "\\\\Modules";
					if (!Directory.Exists(ret))
						Directory.CreateDirectory(ret);
					return ret;
				}
				catch
				{
					return null;
				}
			}
		}
	}
}
