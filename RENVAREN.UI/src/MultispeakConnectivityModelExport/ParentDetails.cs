/*
 * Holds three strings naming a parent, its type and its object ID. Each one defaults to an empty
 * string, so the parameterless constructor leaves no nulls.
 */
namespace MultispeakConnectivityModelExport
{
    public class ParentDetails
    {
        public string ParentID { get; set; } = "";
        public string ParentType { get; set; } = "";
        public string ParentObjectID { get; set; } = "";

        public ParentDetails() { }

        public ParentDetails(string parentID, string parentType, string parentObjectID)
        {
            ParentID = parentID;
            ParentType = parentType;
            ParentObjectID = parentObjectID;
        }
    }
}
