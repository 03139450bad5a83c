#region Using directives

using RENVAREN.Display;
using RENVAREN.User;

#endregion

namespace RENVAREN.UI
{
    /// <summary>
    /// Command that allows the UI to move a node.
    /// </summary>
    public class MoveNodeCommand : Command
    {
		/// <summary>
		/// Creates a new instance of the MoveNodeCommand class
		/// </summary>
		/// <param name="node">The node being moved</param>
		/// <param name="oldPt">The original position</param>
		/// <param name="newPt">The new position</param>
        public MoveNodeCommand(DessNode node, DPoint oldPt, DPoint newPt)
        {
            mNode = node;
            mOldPt = oldPt;
            mNewPt = newPt;
        }

        public override string Description
        {
            get
            {
                return "Move Node: " + mNode.Label;
            }
        }

        protected internal override void Execute()
        {
            base.Execute();
            Move(mOldPt, mNewPt);
        }

        protected internal override void UnExecute()
        {
            base.UnExecute();
            Move(mNewPt, mOldPt);
        }

        private void Move(DPoint oldPt, DPoint newPt)
        {
            // The node moves before its lines so each line's end vertex matches the new position.
            mNode.MapPoint.Point = newPt;
            int index;

			foreach (DessLine line in mNode.Lines)
			{
				// Don't want to do line stuff on unattached nodes
				if (line.MapLine == null)
					continue;

				bool pointOrder = line.PointOrder;
				// With PointOrder true Node1 sits at the first vertex, otherwise at the last; the
				// node's own vertex is the one that moves.
				if( pointOrder && line.Node1 == mNode ||
					!pointOrder && line.Node2 == mNode )
                    index = 0;
                else
					index = line.MapLine.Points.Count - 1;

				bool schematic = line.IsSchematic;
				line.MapLine.Points[index] = newPt;

                // If it's not schematic, we want to update the length to the
                // newest euclidean distance.  This is so underground line feet is not changed.
                if (!schematic)
                    line.Length = line.MeasuredLength;
			}
        }

        private DessNode mNode;
        private DPoint mOldPt;
        private DPoint mNewPt;
    }
}
