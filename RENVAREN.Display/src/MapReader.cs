using System;
using System.IO;
using RENVAREN.Util;

namespace RENVAREN.Display
{
    /// <summary>
    /// Responsible for reading in GIS files and adding their contents
    /// to a map layer.
    /// This only handles certain file types.
    /// TAB - Mapinfo file
    /// SHP - Shape file
    /// DXF - Autocad files
    /// </summary>
    public class MapReader
    {
        private MapReader()
        {
        }

        public static void Read(string fileName, MapLayer layer)
        {
            Read(fileName, layer, null);
        }

        public static void Read(string fileName, MapLayer layer, ProgressTracker progress)
        {
            // Null or empty names are rejected before the extension is taken from them.
            if (fileName == null || fileName.Length == 0)
                throw new ArgumentException("No file name specified", "fileName");
            if (layer == null)
                throw new ArgumentNullException("layer", "Destination layer cannot be null");
            ReaderBase reader = null;
            //Read in the file
            string ext = Path.GetExtension(fileName).ToUpper();
            if (ext == ".SHP")
            {
                reader = new SHPReader();
            }
            else if (ext == ".DXF")
            {
                reader = new DXFReader();
            }
            else if (ext == ".TAB")
            {
                reader = new TABReader();
            }
            else
            {
                // Unsupported extensions throw instead of leaving the layer empty.
                throw new InvalidOperationException("Don't know how to handle map file extension '" + ext + "'");
            }

            if (reader != null)
                reader.Read(fileName, layer, progress);

            // "Done" at 100% is reported only after the reader returns; an exception from the
            // reader skips it.
            if (progress != null)
                progress.SetProgress("Done", 100);
        }

    }

    /// <summary>
    /// Base class for map readers
    /// </summary>
    abstract class ReaderBase
    {
        /// <summary>
        /// Read the specified map file and add the contents to the destination layer
        /// </summary>
        /// <param name="fileName">The filename to read</param>
        /// <param name="destLayer">The destination layer to add contents to</param>
        public abstract void Read(string fileName, MapLayer destLayer, ProgressTracker progress);
    }
}
