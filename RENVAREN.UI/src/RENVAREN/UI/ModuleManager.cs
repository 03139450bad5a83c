/*
 * Finds and connects plug-ins during construction. Each class implementing IDessPlugIn in the
 * interface's own assembly is created, stored in Modules under its Name and handed the Manager
 * through OnConnect. Each DLL in the modules directory is then loaded, scanned for
 * OptionPageAttribute types into OptionsPages, and scanned for plug-ins in the same way. A DLL
 * that fails is reported in a warning box on the main form, and loading goes on with the next
 * file.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using RENVAREN.Util;
using RENVAREN.User;

namespace RENVAREN.UI
{
    public class ModuleManager
    {
        private Manager mManager;
        /// <summary>
        /// Keyed by plug-in Name; Hashtable.Add throws on a name that is already present.
        /// </summary>
        private Hashtable mModules = new Hashtable();
        /// <summary>
        /// Maps each OptionPageAttribute Path to the type of its page.
        /// </summary>
        private Hashtable mOptionsPages;

        public Hashtable Modules
        {
            get {return mModules;}
        }

        public Hashtable OptionsPages
        {
            get {return mOptionsPages;}
        }

        public ModuleManager(Manager manager)
        {
            mManager = manager;
            mOptionsPages = new Hashtable();
            LoadModules();
        }
        
        //loads all available modules
        private void LoadModules()
        {
            Assembly da;
            IDessPlugIn plugin;

            // The plug-in interface type
            Type plugInType = typeof(IDessPlugIn);

            // The plug-ins built into this assembly (ESRI import, interval load import...) are not
            // in the modules folder, so they are connected first, the same way.
            foreach(Type t in plugInType.Assembly.GetTypes())
                if(t.IsClass && plugInType.IsAssignableFrom(t))
                {
                    plugin = Activator.CreateInstance(t) as IDessPlugIn;
                    mModules.Add(plugin.Name, plugin);
                    plugin.OnConnect(mManager);
                }

            string dir = UserDirectoryConstants.ModulesDirectory;
            // With no modules directory, only the built-in plug-ins are loaded.
            if(dir == null)
                return;

            // get the set of candidate module assembly files from the modules directory
            string[] aFiles = Directory.GetFiles(dir, "*.dll");
            foreach(string aFile in aFiles)
            {
                try
                {
                    // Option pages are read in the same try, so a failed type scan or a duplicate
                    // page path skips the whole file before its plug-ins are looked at.
                    da = Assembly.LoadFile(aFile);
                    // Load the assembly and if successful, update Options Pages
                    GetAssemblyOptions(da, ref mOptionsPages);
                }
                catch(Exception e)
                {
                    MessageBox.Show(mManager.MainForm,
                        string.Format("Exception '{0}' trying to load add-in assembly '{1}'", e.Message, aFile),
                        "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }
                if(da == null)
                {
                    MessageBox.Show(mManager.MainForm,
                        string.Format("Could not load assembly from '{0}'", aFile),
                        "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    continue;
                }

                try
                {
                    foreach(Type t in da.GetTypes())
                        if(t.IsClass && plugInType.IsAssignableFrom(t))
                        {
                            // Any failure in this loop, including a duplicate Name, stops the rest
                            // of this file's plug-ins; those already added and connected stay in
                            // Modules.
                            plugin = da.CreateInstance(t.FullName) as IDessPlugIn;
                            mModules.Add(plugin.Name, plugin);
                            plugin.OnConnect(mManager);
                        }
                }
                catch(Exception)
                {
                    MessageBox.Show(mManager.MainForm, 
                        string.Format("Cannot load plugin '{0}'. It may need recompiling to match the latest version of DESS", aFile),
                        "Load Add-In Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

        }

        //Collects the types marked as pages for the DESS options dialog
        private void GetAssemblyOptions(Assembly asm, ref Hashtable pages)
        {
            object[] attributes;
            OptionPageAttribute attribute;
            foreach(Type t in asm.GetTypes())
            {
                // Only attributes declared directly on the type count, and only the first one is
                // used.
                attributes = t.GetCustomAttributes(typeof(OptionPageAttribute), false);
                if(attributes.Length > 0)
                {
                    attribute = attributes[0] as OptionPageAttribute;
                    pages.Add(attribute.Path, t);
                }

            }
        }
    }
}
