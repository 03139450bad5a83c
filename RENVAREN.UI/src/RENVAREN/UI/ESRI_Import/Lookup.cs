/*
 * Keeps four maps, for layers, conductors, transformers and switches, from GIS item names to
 * reference numbers; zero marks a name with no stored reference. Callers supply the names found in
 * the data through the Terms setters and the XML file through LookupPath. The file is read
 * whenever either of them is set, and only names already in a map pick up stored references.
 * ShowLookupDialog lets the user edit the matches and then rewrites the file, keeping stored
 * entries for names that the current data does not contain.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using System.Xml;
using System.Collections.Generic;
using RENVAREN.Util;
using RENVAREN.User;

namespace RENVAREN.UI.ESRI_Import
{
    public class Lookup
    {
        /// <summary>
        /// Each map stays null until its Terms setter runs, and LoadLookup skips null maps.
        /// </summary>
        private StringIntDictionary mLayers;
        private StringIntDictionary mConductors;
        private StringIntDictionary mTransformers;
        private StringIntDictionary mSwitches;
        private UserSystem mSystem;
        private string mLookupPath;

        public Lookup(UserSystem system)
        {
            mLayers = null;
            mConductors = null;
            mTransformers = null;
            mSwitches = null;
            mLookupPath = "";
            mSystem = system;
        }

        public string LookupPath
        {
            get { return mLookupPath; }
            set 
            {
                // Reloads all four maps from the new file. A map whose terms are not set yet is
                // skipped, and if the file is missing every reference is reset to zero.
                mLookupPath = value;
                LoadLookup(mLayers, "Layer", true);
                LoadLookup(mConductors, "Conductor", true);
                LoadLookup(mTransformers, "Transformer", true);
                LoadLookup(mSwitches, "Switch", true);
            }
        }

        public System.Collections.ICollection LayerTerms
        {
            set 
            {
                // Each set replaces the map with a new one, so a map obtained earlier from
                // LayerMatch is not updated.
                mLayers = new StringIntDictionary();
                SetTerms(mLayers, value, "Layer");
            }
        }
        
        public System.Collections.ICollection ConductorTerms
        {
            set 
            {
                mConductors = new StringIntDictionary();
                SetTerms(mConductors, value, "Conductor");
            }
        }

        public System.Collections.ICollection TransformerTerms
        {
            set 
            {
                mTransformers = new StringIntDictionary();
                SetTerms(mTransformers, value, "Transformer");
            }
        }

        public System.Collections.ICollection SwitchTerms
        {
            set 
            {
                mSwitches = new StringIntDictionary();
                SetTerms(mSwitches, value, "Switch");
            }
        }

        /// <summary>
        /// The match getters return the live maps, so any change made through them is what
        /// SaveLookup writes.
        /// </summary>
        public StringIntDictionary LayerMatch
        {
            get { return mLayers; }
        }

        public StringIntDictionary ConductorMatch
        {
            get { return mConductors; }
        }

        public StringIntDictionary TransformerMatch
        {
            get { return mTransformers; }
        }

        public StringIntDictionary SwitchMatch
        {
            get { return mSwitches; }
        }

        /// <summary>
        /// The file is rewritten after the dialog closes, whatever result the dialog returned.
        /// </summary>
        public void ShowLookupDialog(Form parent)
        {
            FrmLookup lookup = new FrmLookup(this, mSystem);
            lookup.ShowDialog(parent);
            SaveLookup();
        }

        /// <summary>
        /// Each term starts at zero and then takes its reference from the file if one is stored.
        /// For example, terms A and B with a file entry Name='A' Reference='5' give A→5 and B→0. A
        /// null collection leaves the map empty.
        /// </summary>
        private void SetTerms(StringIntDictionary hash, System.Collections.ICollection coll, string elmtName)
        {
            hash.Clear();
            if (coll == null)
                return;
            foreach (object o in coll)
                hash.Add(o.ToString(), 0);
            LoadLookup(hash, elmtName, false);
        }

        private void LoadLookup(StringIntDictionary hash, string elmtName, bool clearExisting)
        {
            if (hash == null)
                return;

            // Resetting first means a name missing from the new file ends at zero rather than
            // keeping a reference from the previous file. The keys are copied before the loop
            // because the map changes while they are walked.
            if (clearExisting)
            {
                foreach (string s in new ArrayList(hash.Keys))
                    hash[s] = 0;
            }

            if (!File.Exists(mLookupPath))
                return;

            try
            {
                XmlDocument m_doc = new XmlDocument();
                // With no resolver, external resources referenced from the file are not fetched.
                m_doc.XmlResolver = null;
                m_doc.Load(mLookupPath);

                List<System.Xml.XmlElement> elements = XmlFunc.GetChildElements(m_doc.DocumentElement, elmtName);
                foreach (XmlElement elmt in elements)
                {
                    string name = elmt.GetAttribute("Name");
                    string refe = elmt.GetAttribute("Reference");
                    // Stored entries for names not in the current data are ignored here; only
                    // SaveLookup carries them over.
                    if (hash.Contains(name))
                        hash[name] = int.Parse(refe);
                }
            }
            catch (Exception)
            {
                // A malformed file or a non-numeric Reference stops loading. Entries read before
                // the failure are kept, and the rest stay at zero.
                return;
            }

        }

        private void SaveLookup()
        {
            // The merge works on copies, so entries found only in the file do not end up in the
            // live maps.
            Hashtable lhash = new Hashtable(mLayers);
            Hashtable chash = new Hashtable(mConductors);
            Hashtable xhash = new Hashtable(mTransformers);
            Hashtable shash = new Hashtable(mSwitches);
            XmlDocument m_doc;

            if (File.Exists(mLookupPath))
            {
                try
                {
                    m_doc = new XmlDocument();
                    m_doc.XmlResolver = null;
                    m_doc.Load(mLookupPath);

                    XmlNodeList nl = m_doc.DocumentElement.ChildNodes;
                    foreach (XmlElement elmt in nl)
                    {
                        string type = elmt.Name;
                        string name = elmt.GetAttribute("Name");
                        string refe = elmt.GetAttribute("Reference");

                        // Elements with any other name are skipped.
                        switch (type)
                        {
                            case "Layer":
                                // File values are only added for names not held in memory, so a
                                // change made in the dialog to a name already in the file is kept.
                                if (!lhash.ContainsKey(name))
                                    lhash[name] = int.Parse(refe);
                                break;
                            case "Conductor":
                                if (!chash.ContainsKey(name))
                                    chash[name] = int.Parse(refe);
                                break;
                            case "Transformer":
                                if (!xhash.ContainsKey(name))
                                    xhash[name] = int.Parse(refe);
                                break;
                            case "Switch":
                                if (!shash.ContainsKey(name))
                                    shash[name] = int.Parse(refe);
                                break;
                        }
                    }
                }
                catch (Exception) 
                {
                }
            }

            // If the existing file could not be read, the merge stops at the point of failure, and
            // whatever was merged so far is still written.
            m_doc = null;

            // The file is overwritten, not appended to. References of zero are left out, so
            // unmatched names never appear in it.
            StreamWriter xw = new StreamWriter(mLookupPath, false);
            xw.WriteLine("<?xml version='1.0' ?>");
            xw.WriteLine("<Lookup>");
            foreach (DictionaryEntry de in lhash)
                if ((int)de.Value != 0)
                    xw.WriteLine("  <Layer Name='{0}' Reference='{1}' />", this.ToXMLString(de.Key), de.Value.ToString());
            foreach (DictionaryEntry de in chash)
                if ((int)de.Value != 0)
                    xw.WriteLine("  <Conductor Name='{0}' Reference='{1}' />", this.ToXMLString(de.Key), de.Value.ToString());
            foreach (DictionaryEntry de in xhash)
                if ((int)de.Value != 0)
                    xw.WriteLine("  <Transformer Name='{0}' Reference='{1}' />", this.ToXMLString(de.Key), de.Value.ToString());
            foreach (DictionaryEntry de in shash)
                if ((int)de.Value != 0)
                    xw.WriteLine("  <Switch Name='{0}' Reference='{1}' />", this.ToXMLString(de.Key), de.Value.ToString());
            xw.WriteLine("</Lookup>");
            xw.Close();
        }

        /// <summary>
        /// Escapes the five XML special characters for a single-quoted attribute value. The
        /// ampersand is replaced first so that entities made by later replacements are not escaped
        /// again: A&lt;B becomes A&amp;lt;B, whereas replacing &amp; last would give
        /// A&amp;amp;lt;B.
        /// </summary>
        private string ToXMLString(object obj)
        {
            string result = obj.ToString();

            result = result.Replace("&", "&amp;");
            result = result.Replace("<", "&lt;");
            result = result.Replace(">", "&gt;");
            result = result.Replace("'", "&apos;");
            result = result.Replace("\"", "&quot;");

            return result;
        }
    }
}
