/*
 * A detailed system whose factory methods create load-flow node, line, regulator and power
 * transformer objects, so load-flow code can cast system members to those types. It also holds a
 * set of selected objects that TrimToSelected uses to remove every node and line not in the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;


using System.Collections;

namespace RENVAREN
{
    namespace Analysis
    {
        [ComVisible(true)]
        [Guid("15F2C1B5-06A0-441c-B339-60FA92175C92")]	//Guid for interface
        public class LoadFlowSystem : RENVAREN.Detailed.DetailedSystem
        {
            #region Private Data Members
            private DessObjectCollection mSelectedObjects;
            #endregion

            #region Public Properties
            /// <summary>
            /// This is the selection read by TrimToSelected. It must be set before that call.
            /// </summary>
            public DessObjectCollection SelectedObjects
            {
                get { return mSelectedObjects; }
                set { mSelectedObjects = value; }
            }
            #endregion

            #region Constructors
            public LoadFlowSystem() : base() 
            {
            }

            protected LoadFlowSystem(int numElmts, int numRefs) : base(numElmts, numRefs) 
            { 
            }
            #endregion

            #region Public Methods
            public override Node NewNode()
            {
                return new LoadFlowNode();
            }

            public override Line NewLine()
            {
                return new LoadFlowLine();
            }

            /// <summary>
            /// Only regulators and power transformers get load-flow types; every other element type
            /// is created by the base system.
            /// </summary>
            public override Element NewElement(int elmtType)
            {
                switch ((ElementType)elmtType) {
                    case ElementType.Regulator: return new LoadFlowRegulator();
                    case ElementType.PowerTransformer: return new LoadFlowPowerTrans();
                    default: break;
                }

                return base.NewElement(elmtType);
            }

            /// <summary>
            /// IDs of nodes and lines that are not selected are removed. Selected objects of other
            /// types are ignored. Any exception, including one from an unset selection, is
            /// swallowed, and removals already done remain.
            /// </summary>
            public void TrimToSelected()
            {
                try {
                    ArrayList nodeIDs = new ArrayList();
                    ArrayList lineIDs = new ArrayList();

                    // All IDs are copied into lists first, so the removals happen only after
                    // enumeration of Nodes.Values and Lines.Values has finished.
                    foreach (Node node in Nodes.Values) {
                        nodeIDs.Add(node.ID);
                    }

                    foreach (Line line in Lines.Values) {
                        lineIDs.Add(line.ID);
                    }

                    for (int i = 0; i < mSelectedObjects.Count; i++) {
                        if (mSelectedObjects[i].ObjectType == DessObjectType.Node)
                            nodeIDs.Remove(mSelectedObjects[i].ID);
                        else if (mSelectedObjects[i].ObjectType == DessObjectType.Line)
                            lineIDs.Remove(mSelectedObjects[i].ID);
                    }

                    foreach (int id in nodeIDs) {
                        Nodes.Remove(id);
                    }

                    foreach (int id in lineIDs) {
                        Lines.Remove(id);
                    }
                }
                catch (Exception) {
                }
            }
            #endregion
        }
    }
}
