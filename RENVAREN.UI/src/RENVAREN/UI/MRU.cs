/*
 * Keeps a most-recently-used list of file paths, newest first and capped at a maximum count, plus
 * a shortened display name for each. The constructor loads saved paths from XmlIni, SetLatest adds
 * or moves a path to the top and saves the list, and Remove drops a path from memory only. Every
 * change runs GenerateNames, which rebuilds the name list to match the path list and raises
 * MRUChangedEvent.
 */
using System;
using System.Collections;
using System.IO;
using RENVAREN.Util;

namespace RENVAREN.UI
{
    public class MRU 
    {
        /// <summary>
        /// Full paths, with index 0 the most recent; mNames holds the display name at the same
        /// index.
        /// </summary>
        private ArrayList mFiles;
        private ArrayList mNames;
        private int mMaxFiles;
        private int mMaxNameLength;

        public event EventHandler MRUChangedEvent;

        public MRU(int maxFiles, int nameMaxLength)
        {
            mFiles = new ArrayList();
            mNames = new ArrayList();
            mMaxFiles = maxFiles;
            mMaxNameLength = nameMaxLength;
            LoadSettings();
        }

        public int Count
        {
            get
            {
                return mFiles.Count;
            }
        }

        public void Remove(string fileName)
        {
            for(int i=0; i < mFiles.Count; i++)
            {
                // Matching ignores case, and only the first match is removed.
                if((mFiles[i] as string).ToLower() == fileName.ToLower())
                {
                    mFiles.RemoveAt(i);
                    break;
                }
            }
            GenerateNames();
        }

        public void SetLatest(string fileName)
        {
            // Removing first keeps a path from appearing twice and lets a reopened file move to
            // the top. A temp-directory path is still dropped from the in-memory list, though
            // nothing is saved for it.
            Remove(fileName);

            //Don't store files located in the current user's temp directory
            if (fileName.StartsWith(System.IO.Path.GetTempPath()))
                return;

            mFiles.Insert(0, fileName);
            // Trims the oldest entries from the end once the cap is passed.
            while(mFiles.Count > mMaxFiles)
                mFiles.RemoveAt(mFiles.Count -1);
            SaveSettings();
            GenerateNames();
        }

        public string[] Paths
        {
            get {return (string[]) mFiles.ToArray(typeof(string));}
        }

        public string Path(int index)
        {
            return mFiles[index] as string;
        }

        public string[] Names
        {
            get {return (string[]) mNames.ToArray(typeof(string));}
        }

        public string Name(int index)
        {
            return mNames[index] as string;
        }

        private void GenerateNames()
        {
            mNames.Clear();
            for(int i=0; i < mFiles.Count; i++)
            {
                string path, file, dir, name;
                path = mFiles[i] as string;
                file = System.IO.Path.GetFileName(path);
                dir = System.IO.Path.GetDirectoryName(path);
                if(path.Length <= mMaxNameLength)
                    name = path;
                else
                {
                    // Example with a limit of 40, a 60-character path and a 10-character file
                    // name: 10 < 37, so 26 directory characters, the 4-character ellipsis and the
                    // file give 40. A longer file name gives the ellipsis, 33 file characters and
                    // "...", also 40.
                    if(file.Length < mMaxNameLength - 3)
                        name = dir.Substring(0, mMaxNameLength - file.Length - 4) + @"...\" + file;
                    else
                        name = @"...\" + file.Substring(0, mMaxNameLength - 7) + "...";
                }
                mNames.Add(name);
            }
            if(MRUChangedEvent!= null)
                MRUChangedEvent(this, new EventArgs());
        }

        private void LoadSettings()
        {
            //Get saved files
            XmlIni ini = new XmlIni();
            string file;
            // Keys run from MRU.File0 to one below the cap. Empty entries and files no longer on
            // disk are skipped, so the loaded list can be shorter than the saved one.
            for(int i=0; i < mMaxFiles; i++)
            {
                file = ini.GetSetting("MRU.File" + i.ToString(), "");
                if(file.Length > 0 && File.Exists(file))
                    mFiles.Add(file);
            }
            GenerateNames();
        }

        private void SaveSettings()
        {
            XmlIni ini = new XmlIni();
            // Write failures are reported as recoverable and not rethrown, so SetLatest still
            // regenerates the names.
            try
            {
                ini.DeleteSetting("MRU");
                for(int i=0; i < mFiles.Count; i++)
                    ini.SaveSetting("MRU.File" + i.ToString(), mFiles[i] as string);
                ini.Save();
            }
            catch(Exception ex)
            {
                UnhandledExceptionHandler.RecoverableException(ex);
            }
        }
    }
}
