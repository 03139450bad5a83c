/*
 * Undoable command that places a node in the power system and can split an existing line at the
 * node's position. When a line is given, Execute removes it and moves the node to the point
 * SplitLine returns. It then adds two new lines joined at the node, which inherit the original's
 * name, conductor, phase and type and share its length in proportion to their drawn lengths.
 * UnExecute removes whichever new lines exist, then the node, then restores the original line.
 * CommandManager.GetSplitLines reads the exposed lines of splits still on the undo stack.
 */
#region Using directives

using System;
using System.Collections.Generic;
using RENVAREN.Display;
using RENVAREN.User;

#endregion

namespace RENVAREN.UI
{
    public class AddNodeCommand : Command
    {
        /// <summary>
        /// Passing null for line adds the node alone. The new-line fields stay null until Execute
        /// actually splits a line.
        /// </summary>
        public AddNodeCommand(DessNode node, DessLine line, UserSystem system)
        {
            this.mNode = node;
            this.mOrigLine = line;
            this.mNewLine1 = null;
            this.mNewLine2 = null;
            this.mSystem = system;
        }

        public bool DoesSplitLine
        {
            get
            {
                return (mOrigLine != null);
            }
        }

        public DessLine OriginalLine
        {
            get
            {
                return mOrigLine;
            }
        }

        public DessLine NewLine1
        {
            get
            {
                return mNewLine1;
            }
        }

        public DessLine NewLine2
        {
            get
            {
                return mNewLine2;
            }
        }

        public override string Description
        {
            get
            {
                return "Add Node";
            }
        }

        protected internal override void Execute()
        {
            base.Execute();

            if (mOrigLine != null)
            {
                MapLine newMapLine1, newMapLine2;

                // Need to split line
                ((PowerSystem)mSystem).Lines.Remove(mOrigLine.ID);

                // Used only to measure drawn distances in feet for the proportional length split
                // below.
                Transform transform = new TransformCartesian(CoordinateUnit.Feet);
                // The node's point is replaced by the point SplitLine returns. The two partial map
                // lines come back through the out parameters.
                mNode.MapPoint.Point = mOrigLine.MapLine.SplitLine(mNode.MapPoint.Point, out newMapLine1, out newMapLine2);

                ((PowerSystem)mSystem).Nodes.Add(mNode);

                // Each Execute, including a redo, asks the system for two fresh lines, so NewLine1
                // and NewLine2 refer to different objects after every redo.
                mNewLine1 = ((PowerSystem)mSystem).NewLine() as DessLine;
                mNewLine2 = ((PowerSystem)mSystem).NewLine() as DessLine;

                // PointOrder tells which node sits at the first map point, as MoveNodeCommand also
                // assumes. That node starts the first new line, and the other original node ends
                // the second.
                if (mOrigLine.PointOrder)
                {
                    mNewLine1.Node1 = mOrigLine.Node1;
                    mNewLine2.Node2 = mOrigLine.Node2;
                }
                else
                {
                    mNewLine1.Node1 = mOrigLine.Node2;
                    mNewLine2.Node2 = mOrigLine.Node1;
                }
                mNewLine1.Node2 = mNode;

                mNewLine1.MapLine = newMapLine1;
                // Stored length is scaled by the drawn-length ratio. For example, a half drawn 50
                // ft long out of 200 ft, on a line stored as 1200, gets 0.25 × 1200 = 300.
                mNewLine1.Length = (float)((transform.Distance(newMapLine1.Points, CoordinateUnit.Feet) /
                    transform.Distance(mOrigLine.MapLine.Points, CoordinateUnit.Feet)) *
                    mOrigLine.Length);

                mNewLine1.Name = mOrigLine.Name;
                mNewLine1.ConductorRef = mOrigLine.ConductorRef;
                mNewLine1.PhLine = mOrigLine.PhLine;
                mNewLine1.Type = mOrigLine.Type;
                ((PowerSystem)mSystem).Lines.Add(mNewLine1);

                mNewLine2.Node1 = mNode;

                mNewLine2.MapLine = newMapLine2;
                mNewLine2.Length = (float)((transform.Distance(newMapLine2.Points, CoordinateUnit.Feet) /
                    transform.Distance(mOrigLine.MapLine.Points, CoordinateUnit.Feet)) *
                    mOrigLine.Length);

                mNewLine2.Name = mOrigLine.Name;
                mNewLine2.ConductorRef = mOrigLine.ConductorRef;
                mNewLine2.PhLine = mOrigLine.PhLine;
                mNewLine2.Type = mOrigLine.Type;
                ((PowerSystem)mSystem).Lines.Add(mNewLine2);
            }
            else
            {
                ((PowerSystem)mSystem).Nodes.Add(mNode);
            }
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();

            // The null checks cover a command built without a line. Undo runs Execute's steps in
            // reverse: lines first, then the node, and the original line last.
            if (mNewLine1 != null)
                ((PowerSystem)mSystem).Lines.Remove(mNewLine1.ID);
            if (mNewLine2 != null)
                ((PowerSystem)mSystem).Lines.Remove(mNewLine2.ID);

            ((PowerSystem)mSystem).Nodes.Remove(mNode.ID);

            if (mOrigLine != null)
                ((PowerSystem)mSystem).Lines.Add(mOrigLine);
        }

        private DessNode mNode;
        private DessLine mOrigLine;
        private DessLine mNewLine1;
        private DessLine mNewLine2;
        private UserSystem mSystem;
    }
}
