/*
 * Loads plug-in assemblies from a Plugins folder beside the executable, registering every class
 * that implements IDessPlugIn and connecting it to the Manager. The constructor turns a feature
 * number into per-feature flags and then runs the load at once, so plug-ins are live as soon as
 * the object exists. Analysis modules are registered separately by callers through
 * AddAnalysisModule.
 */
using System;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using RENVAREN.UI;
using RENVAREN;

namespace RENVAREN.UI
{
	/// <summary>
	/// A class to handle the loading of add in dlls at start up.
	/// </summary>
	public class PlugInManager
	{
		/// <summary>
		/// Registered plug-ins keyed by their Name, filled during construction.
		/// </summary>
		Hashtable mPlugIns;
        /// <summary>
        /// Filled only by AddAnalysisModule, keyed by Name.
        /// </summary>
        Hashtable mAnalysis;
        Manager mManager;
        string[] _features = { "Syratec.ArcFlash.Plugin.ArcFlashPlugin",
                               "Syratec.EsriImport.Plugin.ImportESRI",
                               "Syratec.LoadImport.Plugin.LoadImportPlugin",
                               "Syratec.Operations.Plugin.OperationsPlugins",
                               "Syratec.CableCADImport.Plugin.CableCADPlugin"
                             };
        /// <summary>
        /// Flags aligned by index with _features, from the constructor's feature number.
        /// </summary>
        int[] binary;

        public System.Collections.Hashtable Plugins
        {
            get
            {
                return mPlugIns;
            }
        }

        public System.Collections.Hashtable AnalysisModules
        {
            get
            {
                return mAnalysis;
            }
        }

        /// <summary>
        /// Writes the number in binary, left-pads it with zeros to the feature count, and returns
        /// one digit per element, most significant first. For example, 5 gives "101", padded to
        /// "00101", so elements 2 and 4 are set.
        /// </summary>
        private int[] binaryArrayFromFeaturesNumber(int featuresnum)
        {
            string b = Convert.ToString(featuresnum, 2);
            while (b.Length < _features.Length)
                b = b.Insert(0, "0");
            if (b.Length < _features.Length)
            {
                int numMissingFeatures = _features.Length - b.Length;
                for (int i = 0; i < numMissingFeatures; ++i)
                    b = b.Insert(0, "0");
            }
            int numFeatures = b.Length;
            int[] binary = new int[numFeatures];
            for (int i = 0; i < numFeatures; ++i)
                binary[i] = Convert.ToInt32(b[i].ToString());
            return binary;
        }

        /// <summary>
        /// Manager and flags are set before LoadPlugins, which uses the Manager's MainForm for
        /// messages and passes the Manager to each plug-in.
        /// </summary>
        public PlugInManager(Manager manager, int featuresnum)
		{
			mManager = manager;
            mPlugIns = new Hashtable();
            mAnalysis = new Hashtable();
            binary = binaryArrayFromFeaturesNumber(featuresnum);
			LoadPlugins();
		}

        /// <summary>
        /// Names not in _features count as disabled.
        /// </summary>
        private bool isEnabled(string feature)
        {
            int ind = Array.IndexOf(_features, feature);
            if (ind < 0)
                return false;
            else
            {
                int value = binary[ind];
                if (value == 0)
                    return false;
                else
                    return true;
            }
        }


        private void LoadPlugins()
		{
			Assembly dll;
			IDessPlugIn idp;

			Type addinType = typeof(IDessPlugIn);

			string sAppPath = System.IO.Path.GetDirectoryName(Application.ExecutablePath);
			string sAddInPath = sAppPath + "\\Plugins";
			if (!Directory.Exists(sAddInPath))
				Directory.CreateDirectory(sAddInPath);

			// Only dll files directly in the folder are scanned, not subfolders.
			string[] strDLLPath = Directory.GetFiles(sAddInPath, "*.dll");
            foreach (string dllpath in strDLLPath)
            {
                try
                {
                    dll = Assembly.LoadFile(dllpath);
                }
                catch (Exception ex)
                {
                    // A file that fails to load is reported and skipped, and the other files are
                    // still tried.
                    MessageBox.Show(mManager.MainForm, string.Format("Exception '{0}' trying to load add-in assembly '{1}'", ex.Message, dllpath), "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if (dll == null)
				{
					System.Windows.Forms.MessageBox.Show(mManager.MainForm, string.Format("Could not load assembly from '{1}'", dllpath), "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					continue;
				}
				try
				{
					foreach (Type type in dll.GetTypes())
					{
						if (type.IsClass && addinType.IsAssignableFrom(type))
						{
							// instantiate and register it
							idp = dll.CreateInstance(type.FullName) as IDessPlugIn;
                            // The plug-in is registered before OnConnect runs. A duplicate Name
                            // makes Add throw, which the catch below turns into a warning and
                            // skips the rest of that assembly's types. Plug-ins already added from
                            // it stay registered.
                            mPlugIns.Add(idp.Name, idp);
							idp.OnConnect(mManager);
						}
					}
				}
				catch (Exception)
				{
					System.Windows.Forms.MessageBox.Show(mManager.MainForm, string.Format("Cannot load plugin '{0}'. It may need recompiling to match the latest version of DESS", dllpath), "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

        public void AddAnalysisModule(IDessPlugIn idp)
        {
            // Hashtable.Add throws on a Name that is already present, and nothing here catches it.
            mAnalysis.Add(idp.Name, idp);
        }
	}
}
