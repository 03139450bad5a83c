/*
 * Holds a power-system node's name, description and map point on top of the base node. Each setter
 * stores the value and raises a property-changed notification, with the map point sent as a
 * geometry change. Labels combine the ID with the name when one is set. Clone copies the name and
 * description but leaves the map point unset.
 */
using System;

using RENVAREN.Display;


namespace RENVAREN.User
{
    public class DessNode : Node
    {
        // private fields
        private string mName;
        private string mDescription;
        private MapPoint mMapPoint;


        /// <summary>
        /// Both strings start empty, so the label properties can read mName.Length without a null
        /// check; the map point stays null until the setter assigns one.
        /// </summary>
        protected internal DessNode()
        {
            mName = "";
            mDescription = "";
            mMapPoint = null;
        }



        //-----------------------------------------------------------------------------------------


        // public properties
        public string Name
        {
            get { return mName; }

            set
            {
                // Null is rejected here because the labels read mName.Length; an empty string is
                // allowed and means no name.
                if (value == null)
                    throw new System.NullReferenceException("Name cannot be null");

                mName = value;
                OnPropertyChanged();
                
            }
        }


        public string Description
        {
            get { return mDescription; }

            set
            {
                if (value == null)
                    throw new System.NullReferenceException("Description cannot be null");

                mDescription = value;
                OnPropertyChanged();
            }
        }
        
        
        public string Label
        {
            get
            {
                // For example, ID 12 named "Bus" gives "12 (Bus)", and an empty name gives just
                // "12".
                string aLabel = ID.ToString();
                    
                if (mName.Length > 0)
                    aLabel += " (" + mName + ")";

                return (aLabel);
            }
        }


        public string AltLabel
        {
            get
            {
                string aLabel = "";
                    
                // The name comes first here: ID 12 named "Bus" gives "Bus (12)".
                if (mName.Length > 0)
                    aLabel = string.Format("{0} ({1})", mName, ID);

                else
                    aLabel = ID.ToString();

                return (aLabel);
            }
        }


        /// <summary>
        /// Whether the single-line diagram shows the node: it holds a source, switch, power transformer,
        /// regulator or protection device (the others are walked through, their distribution transformers
        /// counted into the group of the node above).
        /// </summary>
        public bool IncludeInSLD
        {
            get
            {
                return ContainsElmt(new int[] { (int)ElementType.Source, (int)ElementType.Switch, (int)ElementType.PowerTransformer,
                    (int)ElementType.Regulator, (int)ElementType.Protection }) != null;
            }
        }


        public MapPoint MapPoint
        {
            get { return mMapPoint; }

            set
            {
                if (value == null)
                    throw new System.NullReferenceException("Map point cannot be null");

                mMapPoint = value;
                // The tag links the map point back to this node, so map-side code can find the
                // node.
                mMapPoint.Tag = this;
                OnPropertyChanged(DessObjectPropArgs.Geometry);
            }
        }
        


        //-----------------------------------------------------------------------------------------


        public override DessObject Clone(PowerSystem destSystem)
        {
            // The base clone may return null or a non-DessNode, so the extra fields are copied
            // only when the type matches.
            Node aNode = (Node)base.Clone(destSystem);
            if (aNode == null)
                return null;

            else
            {
                if (aNode is DessNode)
                {
                    DessNode aDessNode = (DessNode)aNode;
                    aDessNode.mName = mName;
                    aDessNode.mDescription = mDescription;
                }

                return aNode;
            }
        }

    }
}
