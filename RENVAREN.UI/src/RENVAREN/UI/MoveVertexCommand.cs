#region Using directives

using RENVAREN.Display;
using RENVAREN.User;

#endregion

namespace RENVAREN.UI
{
    public class MoveVertexCommand : Command
    {
		/// <summary>
		/// Creates a new instance of the MoveVertexCommand class
		/// </summary>
		/// <param name="line">The line of the vertex</param>
		/// <param name="vertex">The index of the vertex</param>
		/// <param name="oldPt">The original position</param>
		/// <param name="newPt">The new position</param>
        public MoveVertexCommand(DessLine line, int vertex, DPoint oldPt, DPoint newPt)
        {
            mLine = line;
            mVertex = vertex;
            mOldPt = oldPt;
            mNewPt = newPt;
        }

        public override string Description
        {
            get
            {
                return "Move Vertex on Line: " + mLine.Label;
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
            // mVertex must be a valid index into this line's points.
            bool schematic = mLine.IsSchematic;
            mLine.MapLine.Points[mVertex] = newPt;

            // If it's not schematic, we want to update the length to the
            // newest euclidean distance.  This is so underground line feet is not changed.
            if (!schematic)
                mLine.Length = mLine.MeasuredLength;
        }

        private DessLine mLine;
        private int mVertex;
        private DPoint mOldPt;
        private DPoint mNewPt;
    }
}
