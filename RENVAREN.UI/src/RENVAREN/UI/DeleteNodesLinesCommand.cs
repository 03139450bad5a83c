/*
 * Undoable command that deletes a selection of nodes and lines from the power system. The
 * constructor sorts the selection and then gathers each selected node's connected lines and
 * elements, using a hashtable to skip anything already collected. A PowerTrans line is represented
 * by its associated element rather than the line itself. Execute removes the lines and then the
 * nodes while redraw is suppressed. UnExecute adds back the nodes, then the lines, then the
 * collected elements.
 */
#region Using directives

using System;
using System.Collections.Generic;
using RENVAREN.Display;
using RENVAREN.User;
using System.Collections;

#endregion

namespace RENVAREN.UI
{
    public class DeleteNodesLinesCommand : Command
    {
        public DeleteNodesLinesCommand(DessObjectCollection objs, Manager manager)
        {
            Hashtable usedIDs = new Hashtable();

            mNodes = new ArrayList();
            mLines = new ArrayList();
            mElements = new ArrayList();

            mManager = manager;
            mSystem = manager.System;

            foreach (DessObject obj in objs)
                if (obj is Node)
                    mNodes.Add(obj);
                else
                {
                    // Any selected object that is not a Node is treated as a line. Hashtable.Add
                    // throws ArgumentException if the selection holds the same object twice.
                    mLines.Add(obj);
                    usedIDs.Add(obj, true);
                }

            Element elmt;
            foreach (DessNode node in mNodes)
            {
                foreach (Line line in node.Lines)
                    if (!usedIDs.Contains(line))
                    {
                        // A PowerTrans line is not collected itself. Its associated element,
                        // fetched with AssocElmt(3), is added once instead, however many selected
                        // nodes share that line.
                        if (line.Type == LineType.PowerTrans)
                        {
                            elmt = line.AssocElmt(3);
                            if (!usedIDs.ContainsKey(elmt))
                            {
                                usedIDs.Add(elmt, true);
                                mElements.Add(elmt);
                            }
                        }
                        else
                        {
                            usedIDs.Add(line, true);
                            mLines.Add(line);
                        }
                    }

                // Elements attached directly to a selected node are also collected, each only
                // once.
                foreach (Element elmtTmp in node.Elements)
                    if (!usedIDs.Contains(elmtTmp))
                    {
                        usedIDs.Add(elmtTmp, true);
                        mElements.Add(elmtTmp);
                    }
            }

        }

        public override string Description
        {
            get
            {
                string desc = "Delete ";

                if (mNodes.Count > 0)
                    desc += mNodes.Count.ToString() + " nodes, ";

                if (mLines.Count > 0)
                    desc += mLines.Count.ToString() + " lines, ";

                if (mElements.Count > 0)
                    desc += mElements.Count.ToString() + " elements";

                // With 2 nodes, 3 lines and no elements the text is "Delete 2 nodes, 3 lines, ",
                // which trims to "Delete 2 nodes, 3 lines". With nothing collected it becomes just
                // "Delete".
                desc = desc.TrimEnd(new char[] { ' ', ',' });

                return desc;
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            // Map is used without a null check, so the manager must have a map here. SupressRedraw
            // stays true if a removal throws.
            mManager.Map.SupressRedraw = true;

            foreach (DessLine line in mLines)
                ((PowerSystem)mSystem).Lines.Remove(line.ID);

            foreach (DessNode node in mNodes)
                ((PowerSystem)mSystem).Nodes.Remove(node.ID);

            mManager.Map.SupressRedraw = false;
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            mManager.Map.SupressRedraw = true;

            // Undo adds nodes before lines, the reverse of Execute's order, and re-adds elements
            // last.
            foreach (DessNode node in mNodes)
                ((PowerSystem)mSystem).Nodes.Add(node);

            foreach (DessLine line in mLines)
                ((PowerSystem)mSystem).Lines.Add(line);

            foreach (Element elmt in mElements)
                ((PowerSystem)mSystem).Elements.Add(elmt);

            mManager.Map.SupressRedraw = false;
        }

        private ArrayList mNodes;
        private ArrayList mLines;
        private ArrayList mElements;
        private UserSystem mSystem;
        private Manager mManager;
    }
}
