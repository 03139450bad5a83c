using System;
using System.Linq;


namespace RENVAREN.Analysis.User
{
    /// <summary>
    /// Attribute indicating a class (derived from Analysis) defines its common properties for easy matching
    /// </summary>
    [AttributeUsage (AttributeTargets.Class)]
    public class AnalysisAttribute : Attribute
    {
        /// <summary>
        /// Read-only after construction, since there is no setter, so every lookup of this
        /// attribute sees the same id.
        /// </summary>
        private int mID;
        private string mName;
        /// <summary>
        /// Stores the values as given: neither the id nor the name is checked, so a null name or a
        /// duplicate id is accepted here and only shows up where attributes are compared or
        /// displayed.
        /// </summary>
        public AnalysisAttribute(int id, string name)
        {
            mID = id;
            mName = name;
        }
        
        /// <summary>
        /// ID which is unique to a class to indicate that if multiple variations of a class that performs a similar function are used, 
        /// these class still match.
        /// This ID is designated the as type of the Analysis Type class
        /// </summary>
        public int ID
        {
            get { return mID; }
        }

        /// <summary>
        /// Name which is unique to distinguish separate analysis collections for display purposes
        /// </summary>
        public string Name
        {
            get { return mName; }
        }
    }
}
